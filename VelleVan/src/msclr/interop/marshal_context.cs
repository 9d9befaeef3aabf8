/*
 * Collects objects in _clean_up_list and, on Dispose, calls Dispose on each entry that implements
 * IDisposable, in list order; other entries are skipped.
 */
using System;
using System.Collections.Generic;

namespace msclr.interop
{
	internal class marshal_context : IDisposable
	{
		// A list of managed objects to perform cleanup on
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

		public marshal_context()
		{
		}

		private void _free_alls()
		{
			foreach (object o in _clean_up_list)
			{
				IDisposable disp = o as IDisposable;
				if (disp != null)
					disp.Dispose();
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				_free_alls();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
