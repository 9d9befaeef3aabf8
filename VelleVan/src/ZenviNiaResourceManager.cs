/*
 * Process-wide singleton that holds one shared WPF ResourceDictionary and converts native GDI
 * bitmap handles into WPF BitmapSource objects. The instance and its dictionary are created on
 * first use of the type. Disposal does no cleanup beyond suppressing the finalizer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Interop;


namespace VelleVan
{
    /// <summary>
    /// ZenviNiaResourceManager class
    /// </summary>
    public sealed class ZenviNiaResourceManager : IDisposable
    {
        ///-------------------------------
        ///    instance - singleton pattern
        ///-------------------------------
        static readonly ZenviNiaResourceManager instance = new ZenviNiaResourceManager();

        ///---------------
        /// constructor
        ///---------------
        private ZenviNiaResourceManager()
            : base()
        {
            m_bInited = false;
            // Created once here and never replaced, the dictionary lives as long as the singleton.
            m_dictRes = new ResourceDictionary();
        }

        ///-------------
        /// attributes
        ///-------------
        public static ZenviNiaResourceManager Instance
        { get { return instance; } }

        ///---------
        /// members
        ///---------
        // initialized ?
        protected bool m_bInited;

        protected ResourceDictionary m_dictRes;


        ///-------------------------------
        /// Dispose pattern implementation
        ///-------------------------------
        ~ZenviNiaResourceManager()
        {
            Dispose(false);
        }

        private void DisposeManaged()
        {
        }
        // IDisposable implementation
        [SuppressMessage("Reliability", "CA2004:RemoveCallsToGCKeepAlive", MessageId = "instance")]
        protected void Dispose(Boolean bManaged)
        {
            if (bManaged)
            {
                DisposeManaged();
            }
            else
            {
                DisposeManaged();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion //IDisposable Members


        ///----------------
        /// public methods
        ///----------------
        public Boolean IsInited()
        {
            return m_bInited;
        }

        public BitmapSource CreateBitmapSource(IntPtr hBmpPtr)
        {
            // Int32Rect.Empty selects the whole bitmap, FromEmptyOptions keeps its original size,
            // and IntPtr.Zero means no palette is supplied.
            Int32Rect r = Int32Rect.Empty;
            // The call does not release hBmpPtr, so the caller still owns the GDI bitmap.
            BitmapSource src = Imaging.CreateBitmapSourceFromHBitmap(hBmpPtr, IntPtr.Zero, r, BitmapSizeOptions.FromEmptyOptions());
            return src;
        }

        public ResourceDictionary GetResourceDictionary()
        { 
            // Returns the same dictionary to every caller, so resources added through one
            // reference are visible to all of them.
            return m_dictRes; 
        }
    }
}//ns
