/*
 * Abstract base class that gives subclasses the standard dispose pattern and overridable queries
 * for the assembly version and the calling thread's UI culture.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Reflection;


namespace VelleVan
{
    public abstract class SiICommonAPIHandler : IDisposable
    {
        protected SiICommonAPIHandler()
        {
        }


        ~SiICommonAPIHandler()
        {
            // Passes false so an override can tell a finalizer call apart from an explicit
            // Dispose.
            Dispose(false);
        }


        protected virtual String GetAssemblyVersion()
        {
            // Reports the version of the assembly that holds this base class, not a subclass's
            // assembly, unless the method is overridden.
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        protected virtual String GetCulture()
        {
            // The culture is read per thread, so the result depends on which thread calls, for
            // example "en-US".
            return Thread.CurrentThread.CurrentUICulture.ToString();
        }

        protected virtual Int32 GetCultureLCID()
        {
            return Thread.CurrentThread.CurrentUICulture.LCID;
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }



        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
