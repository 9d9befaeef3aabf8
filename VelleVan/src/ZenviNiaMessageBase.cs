/*
 * Abstract base for messages that wrap a pointer to a native SiCRTMessageBase. Post and Send throw
 * ArgumentException unless a subclass overrides them, and the pointer is stored and returned as
 * is.
 */
using System;


namespace VelleVan
{
    /// <summary>
    /// ZenviNiaMessageBase class
    ///  abstract base class
    /// </summary>
    public abstract partial class ZenviNiaMessageBase : IDisposable
    {
        ///---------
        /// members
        ///---------
        unsafe public SiCRTMessageBase* m_pMessage;

        ///---------------
        /// constructor
        ///---------------
        public unsafe ZenviNiaMessageBase()
        {
            m_pMessage = null;
        }

        /// <summary>
        /// Subclasses must override this to support Post, because the base version always throws.
        /// </summary>
        public virtual void Post(object obj)
        {
            throw new ArgumentException("Post not implemented !");
        }

        public virtual void Send(object obj)
        {
            throw new ArgumentException("Send not implemented !");
        }

        /// <summary>
        /// Only the pointer value is kept, and the pointed-to message is not read or changed here.
        /// </summary>
        public virtual unsafe void SetMessage(SiCRTMessageBase* pMessage)
        {
            m_pMessage = pMessage;
        }

        public virtual unsafe SiCRTMessageBase* GetMessage()
        {
            return m_pMessage;
        }

        // IDisposable implementation
        protected virtual void Dispose(Boolean bManaged)
        {
            // Both branches call DisposeManaged, so the flag does not change the work done.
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
    }//class
}//ns
