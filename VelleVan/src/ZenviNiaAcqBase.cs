/*
 * Root disposable type for acquisition classes: Dispose() runs the virtual Dispose(true) and
 * suppresses finalization, so subclasses override Dispose(bool) for cleanup.
 */
using System;
using System.Runtime.ExceptionServices;

namespace VelleVan
{
    public class ZenviNiaAcqBase : IDisposable
    {
        public ZenviNiaAcqBase()
        {
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
        }
        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
