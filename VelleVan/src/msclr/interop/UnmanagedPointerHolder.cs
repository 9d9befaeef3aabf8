/*
 * Implements the dispose pattern: explicit disposal calls context_destroy and then disposes the
 * marshal_context, while the non-disposing path only calls context_destroy.
 */
namespace msclr.interop
{
	internal unsafe partial class UnmanagedPointerHolder : context_node_base, System.IDisposable
	{
		private SiSTiBase* toPtr;

		private readonly marshal_context context;

		private void FinalizeContext()
		{
			context_destroy();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Called from destructor
				try
				{
					context_destroy();
				}
				finally
				{
					// In finally so the marshal_context is disposed even if context_destroy
					// throws.
					context.Dispose();
				}
				return;
			}

			// Called from finalizer
			context_destroy();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
