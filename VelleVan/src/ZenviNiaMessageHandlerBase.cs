/*
 * Base for handlers that expose a managed delegate to native code as a callback. RegisterImpl gets
 * a proxy delegate from CreateProxy and holds it with a GCHandle so it is not collected. It then
 * turns the proxy into a function pointer and hands control to RegisterProxyCallback, and
 * UnregisterImpl reverses these steps. A static error handler, shared by all handler instances,
 * receives exceptions through OnError.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualC;
using VelleVan.Types;
using System.IO;


namespace VelleVan
{
    /// <summary>
    /// ZenviNiaMessageHandlerBase class
    ///  abstract base class
    /// </summary>
    public abstract class ZenviNiaMessageHandlerBase : ZenviNiaMessageBase
    {
        ///---------------
        /// constructor
        ///---------------
        public ZenviNiaMessageHandlerBase()
        {
            // If anything in the try block throws, the flag stays false and the finally block
            // disposes the base before the exception leaves the constructor.
            Boolean bInstanceCreated = false;

            try
            {
                _proxy = null;
                _ipProxy = System.IntPtr.Zero;

                bInstanceCreated = true;
            }
            finally
            {
                // either the instance is fully initialized or the instance is going to be dispose immediately
                if (!bInstanceCreated)
                {
                    base.Dispose(true);
                }
            }
        }

        ///-------------
        /// attributes
        ///-------------
        ///---------
        /// members
        ///---------
        protected Delegate _proxy;
        protected IntPtr _ipProxy;
        protected GCHandle _gchProxy;

        /// <summary>
        /// Static, so the last handler passed to SetErrorCallback applies to every handler
        /// instance.
        /// </summary>
        private static ErrorEventHandler errorHandler;

        ///-------------------------------
        /// Dispose pattern implementation
        ///-------------------------------
        private void __Dispose()
        {
            DisposeManaged();
        }

        private void DisposeManaged()
        { 
        }

        public static void SetErrorCallback(ErrorEventHandler handler)
        {
            errorHandler = handler;
        }

        public abstract void UnregisterAll();

        /// <summary>
        /// Register - this method has to be called only once.
        /// </summary>
        /// <returns>always true</returns>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public abstract Boolean Register(Delegate theDelegate);

        public abstract void Unregister(Delegate theDelegate);

        public abstract Delegate GetDelegate();

        protected abstract Delegate CreateProxy();

        protected abstract Boolean RegisterProxyCallback();
        protected abstract void UnregisterProxyCallback();

        /// <summary>
        /// RegisterImpl - this method has to be called only once.
        /// </summary>
        /// <returns>always true</returns>
        protected virtual Boolean RegisterImpl()
        {
            // When a proxy is already set, a second call returns true without creating or
            // registering anything again.
            if (_proxy == null)
            {
               Delegate delProxy = CreateProxy();

               _proxy = delProxy;

                // If CreateProxy returned null, _proxy stays null and the method returns false, so
                // a later call tries again.
                if (_proxy != null)
                {
                    // The handle keeps the delegate reachable, because the function pointer alone
                    // does not stop the garbage collector from collecting it.
                    _gchProxy = GCHandle.Alloc(delProxy);

                    _ipProxy = Marshal.GetFunctionPointerForDelegate(_proxy);

                    if (_ipProxy != IntPtr.Zero)
                    {
                        return RegisterProxyCallback();
                    }
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Native registration is removed before the handle is freed, so the delegate stays alive
        /// for as long as native code can call it.
        /// </summary>
        protected virtual void UnregisterImpl()
        {
            if (_proxy != null)
            {
                if (_ipProxy != IntPtr.Zero)
                {
                    UnregisterProxyCallback();
                    _ipProxy = IntPtr.Zero;
                }

                _proxy = null;
                _gchProxy.Free();
            }
        }

        /// <summary>
        /// Without a registered error handler, the exception text is copied into unmanaged memory
        /// with StringToHGlobalUni and released immediately.
        /// </summary>
        protected virtual void OnError(Exception ex)
        {
            if(null != errorHandler)
                errorHandler(this, new ErrorEventArgs(ex));
            else            
                Marshal.FreeHGlobal(Marshal.StringToHGlobalUni(ex.ToString()));
        }
        
        // IDisposable implementation
            [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", MessageId = "bDisposed")]
            protected override void Dispose(Boolean bManaged)
            {
                // Both branches end in the base Dispose through a finally block, so base cleanup
                // runs even if this class's cleanup throws.
                if (bManaged)
                {
                    try
                    {
                        __Dispose();
                    }
                    finally
                    {
                        // call base dispose
                        base.Dispose(true);
                    }
                }
                else
                {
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
