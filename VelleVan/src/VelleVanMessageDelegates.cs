using System;
using System.Windows;
using VelleVan.Types;
using VelleVan.Consts;


namespace VelleVan
{
    #region callback signatures
    //------------callbacks------------


    //---------------------------
    public partial class ZenviNiaShowUserNotificationCallback :
        ZenviNiaCallbackProxyBase
    {
        ///--------------------
        /// delagate ShowUserNotification
        ///--------------------
        public delegate void Delegate(VelleVan.Consts.SiSUserNotificationData rData);
        
        /// <summary>
        /// Native signature; the pointer is valid only during the callback and must be copied into
        /// the managed Delegate form.
        /// </summary>
        unsafe public delegate void Proxy(SiSUserNotificationData* rData);

        // instantiates a new instance of the delegate instance of 'Proxy', does not allocate unmanaged memory, can be uses as delegate variable
        protected override unsafe System.Delegate CreateProxy()
        {
            // Binds to the proxy method; it must stay rooted (through the GCHandle in
            // RegisterImpl) while native code holds the pointer.
            return new Proxy(proxy);
        }
    }

    //---------------------------
    public partial class ZenviNiaGetSystemInformationManagerValueCallback :
        ZenviNiaCallbackProxyBase
    {
        ///--------------------
        /// delagate GetSystemInformationManagerValue
        ///--------------------
        public delegate void Delegate(VelleVan.Consts.SiSSystemInformationManagerData rData);
        
        /// <summary>
        /// Pointer form received from native code, copied into SiSSystemInformationManagerData
        /// before managed code sees it.
        /// </summary>
        unsafe public delegate void Proxy(SiSSystemInformationManagerData* rData);
            
        // instantiates a new instance of the delegate instance of 'Proxy', does not allocate unmanaged memory, can be uses as delegate variable
        protected override unsafe System.Delegate CreateProxy()
        {
            // A new delegate each call; RegisterImpl calls it only once per registration.
            return new Proxy(proxy);
        }
    }
    #endregion //callback signatures
}//ns
