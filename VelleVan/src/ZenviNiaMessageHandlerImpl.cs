using System;
using System.Runtime.InteropServices;

namespace VelleVan
{
    /// <summary>
    /// ZenviNiaMessageHandlerImpl class
    ///  base of the handlers whose proxy the RT calls for one message type; keeps the registered
    ///  delegates and the proxy's registration with the RT
    /// </summary>
    public abstract class ZenviNiaMessageHandlerImpl : ZenviNiaMessageHandlerBase
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate SiCRTMessageBase* SetMessageProxy(SiCRTMessageBase* pMessage);

        private Delegate m_delegate;
        // rooted while the RT holds its pointer; the RT hands it each message before the proxy
        // runs, and the message it answers (the one held before) after
        private SetMessageProxy m_setMessageProxy;

        /// <summary>
        /// The RT message type the proxy is registered for.
        /// </summary>
        protected abstract int MessageType { get; }

        public override Boolean Register(Delegate theDelegate)
        {
            m_delegate = Delegate.Combine(m_delegate, theDelegate);
            return RegisterImpl();
        }

        public override void Unregister(Delegate theDelegate)
        {
            m_delegate = Delegate.Remove(m_delegate, theDelegate);
            if (m_delegate == null)
                UnregisterImpl();
        }

        public override void UnregisterAll()
        {
            m_delegate = null;
            UnregisterImpl();
        }

        public override Delegate GetDelegate()
        {
            return m_delegate;
        }

        protected override unsafe Boolean RegisterProxyCallback()
        {
            m_setMessageProxy = SwapMessage;
            return SiCRTMessageDispatcher.RegisterCallback(MessageType, _ipProxy, Marshal.GetFunctionPointerForDelegate(m_setMessageProxy));
        }

        protected override void UnregisterProxyCallback()
        {
            SiCRTMessageDispatcher.UnregisterCallback(MessageType, _ipProxy);
            m_setMessageProxy = null;
        }

        private unsafe SiCRTMessageBase* SwapMessage(SiCRTMessageBase* pMessage)
        {
            SiCRTMessageBase* pHeld = GetMessage();
            SetMessage(pMessage);
            return pHeld;
        }

        /// <summary>
        /// Posts a native message of this handler's type; it is held only while it is posted.
        /// </summary>
        protected unsafe void PostMessage(SiCRTMessageBase* pMessage)
        {
            SetMessage(pMessage);
            try
            {
                Post();
            }
            finally
            {
                SetMessage(null);
            }
        }
    }//class
}//ns
