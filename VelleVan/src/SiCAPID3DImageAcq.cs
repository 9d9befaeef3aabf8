/*
 * Holds a Direct3D acquisition mode chosen at construction and, on disposal, calls Destroy before
 * letting the base class finish, using the same path for explicit disposal and for cleanup without
 * disposing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace VelleVan
{
    public partial class SiCAPID3DImageAcq : ZenviNiaAcqBase
    {
        /// <summary>
        /// Signature for a native render notification; the bool is marshalled as a one-byte value.
        /// </summary>
        public delegate void RenderNotifyDelegate(
            [MarshalAs(UnmanagedType.U1)] bool bForceRender);

        protected GCHandle gchRenderNotifyDelegate;
        protected RenderNotifyDelegate   renderNotifyeDelegate;

        protected Consts.ED3DImageAcq D3DAcqMode;
        protected IntPtr m_hWndDirect3D;
        public unsafe SiCAPID3DImageAcq(
            Consts.ED3DImageAcq eD3DAcq)
        {
            renderNotifyeDelegate = null;

            D3DAcqMode = eD3DAcq;
            m_hWndDirect3D = IntPtr.Zero;
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally makes base.Dispose receive the same flag even if Destroy throws; the
                // two branches differ only in that flag.
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
