/*
 * Carries a level-2 administration element and an enable flag from a native message to managed
 * handlers. Post accepts only the element enum, GetElement reads the element from the native
 * message, and the proxy from CreateProxy forwards calls to any registered MsgDelegate. Defining
 * DEBUG makes Debug.WriteLine below compile even in release builds.
 */
#define DEBUG

namespace VelleVan
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using VelleVan.Consts;
    
    public partial class ZenviNiaMessageGUIEnableWindowAdministrationLevel2 : ZenviNiaMessageHandlerImpl
    {
        public delegate void MsgProxy(EWorkflowMessageMapLevel2Administration eElement, [MarshalAs(UnmanagedType.U1)] bool bEnableWindow);

        public delegate void MsgDelegate(EWorkflowMessageMapLevel2Administration eElement, [MarshalAs(UnmanagedType.U1)] bool bEnableWindow);

        public override void Post(object obj)
        {
            // The exact-type check rejects a boxed integer even when its value matches an element,
            // and a null obj throws before reaching ArgumentException.
            if (obj.GetType() == typeof(EWorkflowMessageMapLevel2Administration))
            {
                this.Post((EWorkflowMessageMapLevel2Administration)obj);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        public unsafe EWorkflowMessageMapLevel2Administration GetElement()
        {
            // Reads the element as a 64-bit value, so m_pMessage must point to a live native
            // message.
            return (EWorkflowMessageMapLevel2Administration)NativeTypeConvert.ToManagedElement(
                *(long*)NativeMessageAccess.GetElement((DrameTecMessageGUIEnableWindowAdministrationLevel2*)this.m_pMessage));
        }

        protected override Delegate CreateProxy()
        {
            return new MsgProxy(this.proxy);
        }

        protected virtual void proxy(
            EWorkflowMessageMapLevel2Administration eElement,
            [MarshalAs(UnmanagedType.U1)] bool bEnableWindow)
        {
            try
            {
                // With no delegate registered, the call does nothing.
                if (this.GetDelegate() != null)
                {
                    ((MsgDelegate)this.GetDelegate()).Invoke(eElement, bEnableWindow);
                }
            }
            catch(Exception exception)
            {
                // Exceptions stop here instead of propagating to the caller of the proxy.
                Debug.WriteLine(exception);
                this.OnError(exception);
            }
        }
    }
}
