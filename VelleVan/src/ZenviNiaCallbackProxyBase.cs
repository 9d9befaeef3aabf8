/*
 * Wraps a managed delegate as a native callback. Register stores the caller's delegate, and
 * RegisterImpl builds a proxy through CreateProxy, keeps it alive with a GCHandle, takes its
 * function pointer and lets the subclass pass that pointer on in RegisterProxyCallback. Unregister
 * reverses this through UnregisterImpl. One delegate is held at a time, and Dispose only
 * unregisters. Exceptions can be routed to a process-wide handler set with SetErrorCallback.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Security;
using System.IO;

namespace VelleVan
{
    public abstract class ZenviNiaCallbackProxyBase : IDisposable
    {
        /// <summary>
        /// Shared by every instance; while null, OnError writes the exception to Trace instead.
        /// </summary>
        private static ErrorEventHandler errorHandler = null;

        protected Delegate  _proxy;
        protected IntPtr    _ipProxy;
        protected GCHandle  _gchProxy;

        protected Delegate  _delegate;

        protected abstract Delegate CreateProxy();
        protected abstract bool RegisterProxyCallback();
        protected abstract void UnregisterProxyCallback();

        public ZenviNiaCallbackProxyBase()
        {
            _proxy = null;
            _ipProxy = IntPtr.Zero;
            _delegate = null;
        }
        public virtual bool Register(Delegate theDelegate)
        {
            // A second Register fails without replacing the held delegate; Unregister must come
            // first.
            if (_delegate != null)
                return false;
            _delegate = theDelegate;
            if (RegisterImpl())
                return true;
            // A failed registration keeps neither the delegate nor the proxy.
            Unregister();
            return false;
        }
        public virtual void Unregister()
        {
            if (_delegate != null)
            {
                UnregisterImpl();
                _delegate = null;
            }
        }
        public virtual Delegate GetDelegate()
        {
            return _delegate;
        }

        #region -- Custom Error Handler -----------------------------------------
        public static void SetErrorCallback(ErrorEventHandler handler)
        {
            errorHandler = handler;
        }
        /// <summary>
        /// Static, so any proxy can report an exception whether or not a handler was set.
        /// </summary>
        public static void OnError(object sender, Exception ex)
        {
            if (errorHandler != null)
            {
                errorHandler(sender, new ErrorEventArgs(ex));
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        protected virtual bool RegisterImpl()
        {
            // An existing proxy counts as success and is not registered again.
            if (_proxy == null)
            {
                Delegate proxy = CreateProxy();
                _proxy = proxy;
                if (proxy != null)
                {
                    // The handle keeps the proxy from being collected while native code may still
                    // call through _ipProxy.
                    _gchProxy = GCHandle.Alloc(proxy);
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

        protected virtual void UnregisterImpl()
        {
            if (_proxy != null)
            {
                // The subclass is asked to unregister only when a function pointer was obtained;
                // the handle is freed after that.
                if (_ipProxy != IntPtr.Zero)
                {
                    UnregisterProxyCallback();
                    _ipProxy = IntPtr.Zero;
                }
                _proxy = null;
                _gchProxy.Free();
            }
        }
        #endregion
        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // With either flag, cleanup is Unregister, which does nothing when no delegate is
            // held.
            Unregister();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
