/*
 * Base class for scenes that implements the dispose pattern with a finalizer; derived classes put
 * their teardown in an override of Dispose(bool).
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace VelleVan
{
    /// <summary>
    /// ZenviNiaSceneBase class
    ///  abstract base class
    /// </summary>
    public class ZenviNiaSceneBase : IDisposable
    {
        public ZenviNiaSceneBase()
            : base()
        {
        }

        ///-------------------------------
        /// Dispose pattern implementation
        ///-------------------------------
        ~ZenviNiaSceneBase()
        {
            // Dispose is virtual, so a call made by the finalizer reaches the derived override,
            // such as Destroy in SiCAPID3DImageScene.
            Dispose(false);
        }

        private void DisposeManaged()
        {
        }

        // IDisposable implementation
        [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", MessageId = "bDisposed")]
        protected virtual void Dispose(Boolean bManaged)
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

        [SuppressMessage("Microsoft.Performance", "CA1816:CallGCSuppressFinalizeCorrectly")]
        public void Dispose()
        {
            // Suppressing finalization after Dispose(true) keeps the override from running a
            // second time on the finalizer thread.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion //IDisposable Members
    }
}//ns
