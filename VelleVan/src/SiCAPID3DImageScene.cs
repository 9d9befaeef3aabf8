/*
 * Wraps one Direct3D image scene, identified by an ED3DImageScenes value, for native code that
 * calls back into managed code. Each callback has a delegate type, a protected field holding the
 * delegate instance, and a GCHandle field that can keep that instance reachable while native code
 * may still call it. Boolean results marked UnmanagedType.U1 cross the boundary as one byte.
 * Disposal, whether explicit or started by the base finalizer, ends in Destroy, and the base
 * class's own disposal runs afterwards even when Destroy throws.
 */
using System;
using System.Runtime.InteropServices;
using VelleVan.Types;
using VelleVan.Consts;


namespace VelleVan
{
    /// <summary>
    /// SiCAPID3DImageScene class
    /// </summary>
    public partial class SiCAPID3DImageScene : ZenviNiaSceneBase
    {
        ///----------------------------
        /// marshalling, delegate memory
        ///----------------------------
        // delegate type
        [return: MarshalAs(UnmanagedType.U1)]
        public
            delegate Boolean GetClientRectDelegate(IntPtr wParam, ref RECT rc);
        // pin
        protected System.Runtime.InteropServices.GCHandle gchGetClientRectDelegate;
        // delegate for 'proxy lambda'
        protected GetClientRectDelegate getClientRectDelegate;

        // delegate type
        [return: MarshalAs(UnmanagedType.U1)]
        public
            delegate Boolean Get3DImageSceneLocationDelegate(ED3DImageSceneLocations imageSceneLocation, ref RECT rc);
        // pin
        protected System.Runtime.InteropServices.GCHandle gchGet3DImageSceneLocationDelegate;
        // delegate for 'proxy lambda'
        protected Get3DImageSceneLocationDelegate get3DImageSceneLocationDelegate;

        // delegate type
        public
        delegate IntPtr SetFocusDelegate(IntPtr wParam);
        // pin
        protected System.Runtime.InteropServices.GCHandle gchSetFocusDelegate;
        // delegate for 'proxy lambda'
        protected SetFocusDelegate setFocusDelegate;

        // delegate type
        public
            delegate IntPtr SetCurorShapeDelegate(SiEAdvancedCursorShapes cursorShape);
        // pin
        protected System.Runtime.InteropServices.GCHandle gchSetCursorShapeDelegate;
        // delegate for 'proxy lambda'
        protected SetCurorShapeDelegate setCursorShapeDelegate;

        // delegate type
        public
        delegate void RenderNotifyDelegate([MarshalAs(UnmanagedType.U1)]Boolean bForceRender);
        // pin
        protected System.Runtime.InteropServices.GCHandle gchRenderNotifyDelegate;
        // delegate for 'proxy lambda'
        protected RenderNotifyDelegate renderNotifyeDelegate;

        // delegate type
        public
        delegate IntPtr SetCaptureDelegate(IntPtr wParam);
        // pin
        protected System.Runtime.InteropServices.GCHandle gchSetCaptureDelegate;
        // delegate for 'proxy lambda'
        protected SetCaptureDelegate setCaptureDelegate;

        // delegate type
        public
        delegate IntPtr GetCaptureDelegate();
        // pin
        protected System.Runtime.InteropServices.GCHandle gchGetCaptureDelegate;
        // delegate for 'proxy lambda'
        protected GetCaptureDelegate getCaptureDelegate;

        // delegate type
        [return: MarshalAs(UnmanagedType.U1)]
        public
            delegate Boolean GetCursorPositionDelegate(out int x, out int y);
        // pin
        protected System.Runtime.InteropServices.GCHandle gchGetCursorPositionDelegate;
        // delegate for 'proxy lambda'
        protected GetCursorPositionDelegate getCursorPositionDelegate;

        // delegate type
        public
            delegate IntPtr GetFocusDelegate();
        // pin
        protected System.Runtime.InteropServices.GCHandle gchGetFocusDelegate;
        // delegate for 'proxy lambda'
        protected GetFocusDelegate getFocusDelegate;

        // delegate type
        public
            delegate void TrackMouseEventOnLeaveDelegate();
        // pin
        protected System.Runtime.InteropServices.GCHandle gchTrackMouseEventOnLeaveDelegate;
        // delegate for 'proxy lambda'
        protected TrackMouseEventOnLeaveDelegate trackMouseEventOnLeaveDelegate;

        // delegate type
        [return: MarshalAs(UnmanagedType.U1)] 
            public
            delegate Boolean SetCursorPositionDelegate(int x, int y);
        // pin
        protected System.Runtime.InteropServices.GCHandle gchSetCursorPositionDelegate;
        // delegate for 'proxy lambda'
        protected SetCursorPositionDelegate setCursorPositionDelegate;

        ///---------
        /// members
        ///---------
        protected ED3DImageScenes m_eD3DScene;
        /// <summary>
        /// Raw pointer to a native window handle; it starts null and can only be used from unsafe
        /// code.
        /// </summary>
        unsafe protected HWND__* m_hWndDirect3D;

        /// <summary>
        /// Sets only the scene identity and nulled fields; the constructor creates and pins no
        /// callback.
        /// </summary>
        public unsafe SiCAPID3DImageScene(ED3DImageScenes eD3DScene)
        {
            // Delegate fields already default to null, so the delegates not listed here also start
            // null.
            setCursorShapeDelegate = null;
            renderNotifyeDelegate = null;
            setCaptureDelegate = null;
            getCaptureDelegate = null;
            getClientRectDelegate = null;
            get3DImageSceneLocationDelegate = null;
            setFocusDelegate = null;
            getFocusDelegate = null;

            m_eD3DScene = eD3DScene;
            m_hWndDirect3D = null;
        }
        ///-------------------------------
        /// Dispose pattern implementation
        ///-------------------------------
        private void __Dispose()
        {
            // Forwards to DisposeManaged, so the managed and unmanaged paths of Dispose do the
            // same work.
            DisposeManaged();
        }

        private void DisposeManaged()
        {
            Destroy();
        }

        // IDisposable implementation
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", MessageId = "bDisposed")]
        protected override void Dispose(Boolean bManaged)
        {
            // Both branches call Destroy, and the finally blocks make sure the base Dispose runs
            // with the matching flag even when Destroy throws.
            if (bManaged)
            {
                try
                {
                    __Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // This branch is reached from the ZenviNiaSceneBase finalizer, so Destroy also
                // runs on the finalizer thread when the object was never disposed.
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }//class
}//ns
