/*
 * Wraps native objects held through raw pointers in disposable managed handles, one class per
 * native type, all following the same dispose pattern. Each class derives from context_node_base,
 * implements IDisposable, and holds a pointer toPtr plus a readonly marshal_context. Dispose()
 * runs Dispose(true), which releases the native side and then, in a finally, disposes the context;
 * only after that does it suppress finalization. The finalizer runs Dispose(false), which releases
 * only the native side and leaves the context alone. Classes with ReleaseOnDispose and
 * ReleaseOnFinalize pass toPtr to a type-specific Module1._Dest_T_ call and then to
 * Module1.delete, clearing it afterwards, while the partial classes call FreeItem on both paths.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace msclr.interop
{
	/// <summary>
	/// Handle for a NativeBuffer pointer whose native release runs Module1._Dest_T_SiGLFree and
	/// then Module1.delete on toPtr, with the same steps serving explicit disposal and
	/// finalization.
	/// </summary>
	internal class NativeBufferHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// Explicit-dispose release: does nothing when toPtr is null, otherwise passes the pointer
		/// first to Module1._Dest_T_SiGLFree, then to Module1.delete, and finally clears toPtr.
		/// </summary>
		private unsafe void ReleaseOnDispose()
		{
			// Reads the field once into a local so the null test and both native calls use the
			// same pointer value.
			NativeBuffer* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiGLFree(ptr);
				// Module1.delete receives the same pointer right after the _Dest_T_ call; the
				// field still holds it until the next line.
				Module1.delete(ptr);
				// Clearing the field turns a repeated release into a no-op, because a later
				// ReleaseOnDispose or ReleaseOnFinalize sees null and skips both native calls. If
				// either native call throws, this line is not reached and toPtr keeps its old
				// value.
				toPtr = null;
			}
		}

		/// <summary>
		/// Finalizer-path release with the same steps as ReleaseOnDispose; it touches only toPtr
		/// and no other managed object.
		/// </summary>
		private unsafe void ReleaseOnFinalize()
		{
			NativeBuffer* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiGLFree(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		/// <summary>
		/// Shared dispose logic for both paths. HandleProcessCorruptedStateExceptions marks the
		/// method as one that handles corrupted-state exceptions raised by native code, and
		/// MarshalAs U1 gives the flag a one-byte boolean layout.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// true means a caller invoked Dispose(); false means the finalizer is running.
			if (disposing)
			{
				try
				{
					// Native release runs first; the finally below disposes context even if this
					// throws, and the exception then continues on to the caller.
					ReleaseOnDispose();
				}
				finally
				{
					// context is disposed only on the explicit path, because during finalization
					// the object it refers to may already have been finalized.
					context.Dispose();
				}
			}
			else
			{
				// Finalizer path: native release only, with context left untouched.
				ReleaseOnFinalize();
			}
		}

		/// <summary>
		/// Runs only when Dispose() did not complete, since a completed Dispose() suppresses
		/// finalization.
		/// </summary>
		~NativeBufferHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// Finalization is suppressed only after Dispose(true) returns. If it throws, this line
			// is skipped and the finalizer still runs ReleaseOnFinalize later, which repeats the
			// native calls whenever toPtr was not cleared.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Raw pointer to the owned NativeBuffer; null means there is nothing left to release.
		/// </summary>
		private unsafe NativeBuffer* toPtr;

		/// <summary>
		/// Disposed along with the handle, but only on the explicit Dispose() path.
		/// </summary>
		private readonly marshal_context context;
	}
	internal partial class InterfaceDescItemHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// Calls FreeItem on both branches, so explicit disposal and finalization reach the same
		/// release. Only the explicit branch also disposes context, inside a finally so that it
		/// runs even when FreeItem throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~InterfaceDescItemHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSInterfaceDescItem this handle holds.
		/// </summary>
		private unsafe SiSInterfaceDescItem* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeRecord pointer that follows the NativeBufferHandle pattern; its release
	/// calls Module1._Dest_T_SiInitDev and then Module1.delete.
	/// </summary>
	internal class NativeRecordHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeRecord* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiInitDev(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeRecord* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiInitDev(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeRecordHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Cleared to null after each successful release, so a second Dispose() skips the native
		/// calls and only disposes context again.
		/// </summary>
		private unsafe NativeRecord* toPtr;

		private readonly marshal_context context;
	}
	internal partial class ComPortDescItemHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem runs whether disposing is true or false; context.Dispose is reached only when
		/// it is true.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~ComPortDescItemHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSComPortDescItem this handle holds.
		/// </summary>
		private unsafe SiSComPortDescItem* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeSession pointer, released through Module1._Dest_T_SiSetCurComPort
	/// followed by Module1.delete, with toPtr cleared afterwards.
	/// </summary>
	internal class NativeSessionHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeSession* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSetCurComPort(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeSession* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSetCurComPort(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeSessionHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			// Explicit disposal releases the session pointer and context before the finalizer is
			// suppressed.
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeSession* toPtr;

		private readonly marshal_context context;
	}
	internal partial class BaudRateDescItemHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// Same two-branch dispose as the other partial handles: FreeItem always runs, and context
		/// is disposed only on the explicit path.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~BaudRateDescItemHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSBaudRateDescItem this handle holds.
		/// </summary>
		private unsafe SiSBaudRateDescItem* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeDevice pointer, released through Module1._Dest_T_SiSetBaudRate and then
	/// Module1.delete.
	/// </summary>
	internal class NativeDeviceHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeDevice* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSetBaudRate(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeDevice* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSetBaudRate(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				// A finalized NativeDeviceHandle still releases its pointer here, but never
				// disposes context.
				ReleaseOnFinalize();
			}
		}

		~NativeDeviceHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeDevice* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a SiSAddDeviceInfo pointer, released through Module1._Dest_T_SiSAddDevice and
	/// then Module1.delete.
	/// </summary>
	internal class AddDeviceInfoHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			SiSAddDeviceInfo* ptr = toPtr;
			if (ptr != null)
			{
				// The _Dest_T_ call comes before Module1.delete, and both use the pointer read
				// into the local above.
				Module1._Dest_T_SiSAddDevice(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			SiSAddDeviceInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSAddDevice(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~AddDeviceInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe SiSAddDeviceInfo* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeSettings pointer, released through
	/// Module1._Dest_T_SiSCheckDeviceConnection and then Module1.delete.
	/// </summary>
	internal class NativeSettingsHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeSettings* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSCheckDeviceConnection(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeSettings* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSCheckDeviceConnection(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// If this throws, context is still disposed by the finally block, but toPtr
					// stays set and the finalizer remains registered.
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeSettingsHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeSettings* toPtr;

		private readonly marshal_context context;
	}
	internal partial class ViewOptionsItemInfoHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem on both branches; the try/finally keeps context disposal tied to the explicit
		/// path even when FreeItem fails.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~ViewOptionsItemInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSViewOptionsItemInfo this handle holds.
		/// </summary>
		private unsafe SiSViewOptionsItemInfo* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeList pointer, released through Module1._Dest_T_PrepareDoubleLineBuffer
	/// and then Module1.delete.
	/// </summary>
	internal class NativeListHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeList* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_PrepareDoubleLineBuffer(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeList* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_PrepareDoubleLineBuffer(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeListHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Null before any object is attached and after release; both release methods test for it
		/// first.
		/// </summary>
		private unsafe NativeList* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a SiSDeviceConfigurationMCL pointer, released through
	/// Module1._Dest_T_SiSGetDeviceConfigurationMCL and then Module1.delete.
	/// </summary>
	internal class DeviceConfigMclHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			SiSDeviceConfigurationMCL* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSGetDeviceConfigurationMCL(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			SiSDeviceConfigurationMCL* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSGetDeviceConfigurationMCL(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				// Finalizer path for the MCL configuration: the same native steps as explicit
				// disposal, with no context disposal.
				ReleaseOnFinalize();
			}
		}

		~DeviceConfigMclHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe SiSDeviceConfigurationMCL* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeChannel pointer, released through Module1._Dest_T_SiGetLastError and then
	/// Module1.delete.
	/// </summary>
	internal class NativeChannelHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeChannel* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiGetLastError(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeChannel* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiGetLastError(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeChannelHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// Suppressing here stops ~NativeChannelHandle from repeating the release once
			// Dispose(true) has finished.
			GC.SuppressFinalize(this);
		}

		private unsafe NativeChannel* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a SiSDeviceConfigurationMCXL pointer, released through
	/// Module1._Dest_T_SiSGetDeviceConfigurationMCXL and then Module1.delete.
	/// </summary>
	internal class DeviceConfigMcxlHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			SiSDeviceConfigurationMCXL* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSGetDeviceConfigurationMCXL(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			SiSDeviceConfigurationMCXL* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSGetDeviceConfigurationMCXL(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~DeviceConfigMcxlHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the owned MCXL configuration; it is reset to null once both native calls have
		/// returned.
		/// </summary>
		private unsafe SiSDeviceConfigurationMCXL* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeProfile pointer, released through
	/// Module1._Dest_T_SiSSetSensorTemperatureParams and then Module1.delete.
	/// </summary>
	internal class NativeProfileHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeProfile* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSSetSensorTemperatureParams(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeProfile* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSSetSensorTemperatureParams(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				// Only the native profile is released here; context belongs to the explicit path.
				ReleaseOnFinalize();
			}
		}

		~NativeProfileHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeProfile* toPtr;

		private readonly marshal_context context;
	}
	internal partial class ParameterGroupItemInfoHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem runs on both the dispose and finalize branches; context is disposed only when
		/// disposing is true.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~ParameterGroupItemInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSParameterGroupItemInfo this handle holds.
		/// </summary>
		private unsafe SiSParameterGroupItemInfo* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeToken pointer, released through
	/// Module1._Dest_T_SiSGetSensorTemperatureParams and then Module1.delete.
	/// </summary>
	internal class NativeTokenHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeToken* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSGetSensorTemperatureParams(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeToken* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSGetSensorTemperatureParams(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Native release comes before context disposal; the finally keeps that order
					// even on an exception.
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeTokenHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeToken* toPtr;

		private readonly marshal_context context;
	}
	internal partial class TiBaseCompanyInfoHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem on both branches, with context disposal reserved for explicit Dispose().
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~TiBaseCompanyInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSTiBaseCompanyInfo this handle holds.
		/// </summary>
		private unsafe SiSTiBaseCompanyInfo* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeProperty pointer, released through Module1._Dest_T_SiSGetBaseCompanyInfo
	/// and then Module1.delete.
	/// </summary>
	internal class NativePropertyHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeProperty* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSGetBaseCompanyInfo(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeProperty* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSGetBaseCompanyInfo(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		/// <summary>
		/// Reached only if Dispose() never completed, and it delegates to the native-only branch.
		/// </summary>
		~NativePropertyHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeProperty* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeQueue pointer, released through Module1._Dest_T_SiS_EVT_DestroyCam2 and
	/// then Module1.delete.
	/// </summary>
	internal class NativeQueueHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeQueue* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiS_EVT_DestroyCam2(ptr);
				Module1.delete(ptr);
				// After this, both release methods find null, so repeated disposal performs no
				// further native calls.
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeQueue* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiS_EVT_DestroyCam2(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeQueueHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeQueue* toPtr;

		private readonly marshal_context context;
	}
	internal partial class ThumbnailFilterInfoHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem always runs; context is disposed only on the explicit path, inside a finally
		/// block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~ThumbnailFilterInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSThumbnailFilterInfo this handle holds.
		/// </summary>
		private unsafe SiSThumbnailFilterInfo* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeTable pointer, released through Module1._Dest_T_SiSReadThumbnailImage and
	/// then Module1.delete.
	/// </summary>
	internal class NativeTableHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeTable* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSReadThumbnailImage(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeTable* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSReadThumbnailImage(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeTableHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// Suppression happens last, so a throw inside Dispose(true) leaves the finalizer able
			// to retry the release.
			GC.SuppressFinalize(this);
		}

		private unsafe NativeTable* toPtr;

		private readonly marshal_context context;
	}
	internal partial class ThumbnailModifyInfoHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem on both branches; context.Dispose is reached only when disposing is true.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~ThumbnailModifyInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSThumbnailModifyInfo this handle holds.
		/// </summary>
		private unsafe SiSThumbnailModifyInfo* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeStream pointer, released through Module1._Dest_T_SiSDefaultThumbnailImage
	/// and then Module1.delete.
	/// </summary>
	internal class NativeStreamHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeStream* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSDefaultThumbnailImage(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeStream* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSDefaultThumbnailImage(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				// Finalizer branch: only the native stream release runs.
				ReleaseOnFinalize();
			}
		}

		~NativeStreamHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeStream* toPtr;

		private readonly marshal_context context;
	}
	internal partial class ThumbnailOptionsInfoHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem runs in both cases, and context disposal stays on the explicit branch.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~ThumbnailOptionsInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSThumbnailOptionsInfo this handle holds.
		/// </summary>
		private unsafe SiSThumbnailOptionsInfo* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeRegion pointer, released through Module1._Dest_T_SiS_CNV_SetSleepMode2
	/// and then Module1.delete.
	/// </summary>
	internal class NativeRegionHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeRegion* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiS_CNV_SetSleepMode2(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeRegion* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiS_CNV_SetSleepMode2(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				// Native-only release, because managed references must not be touched during
				// finalization.
				ReleaseOnFinalize();
			}
		}

		~NativeRegionHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeRegion* toPtr;

		private readonly marshal_context context;
	}
	internal partial class AcqAddAreaInfoHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem on both branches, with context disposed only on explicit Dispose() and guarded
		/// by a finally.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~AcqAddAreaInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSAcqAddAreaInfo this handle holds.
		/// </summary>
		private unsafe SiSAcqAddAreaInfo* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeVector pointer, released through Module1._Dest_T_SiSThumbnailImage and
	/// then Module1.delete.
	/// </summary>
	internal class NativeVectorHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeVector* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSThumbnailImage(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeVector* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiSThumbnailImage(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Releases the vector first; context.Dispose in the finally block runs
					// afterwards whatever the outcome.
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeVectorHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private unsafe NativeVector* toPtr;

		private readonly marshal_context context;
	}
	internal partial class ThumbnailSelectInfoHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem always runs; context is disposed only when disposing is true.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~ThumbnailSelectInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSThumbnailSelectInfo this handle holds.
		/// </summary>
		private unsafe SiSThumbnailSelectInfo* toPtr;

		private readonly marshal_context context;
	}
	/// <summary>
	/// Handle for a NativeBufferList pointer, released through
	/// Module1._Dest_T_SiS_CNV_ExecSyncCroppingOption and then Module1.delete.
	/// </summary>
	internal class NativeBufferListHandle : context_node_base, IDisposable
	{
		private unsafe void ReleaseOnDispose()
		{
			NativeBufferList* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiS_CNV_ExecSyncCroppingOption(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		private unsafe void ReleaseOnFinalize()
		{
			NativeBufferList* ptr = toPtr;
			if (ptr != null)
			{
				Module1._Dest_T_SiS_CNV_ExecSyncCroppingOption(ptr);
				Module1.delete(ptr);
				toPtr = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				ReleaseOnFinalize();
			}
		}

		~NativeBufferListHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Null once released; both ReleaseOnDispose and ReleaseOnFinalize check it before making
		/// any native call.
		/// </summary>
		private unsafe NativeBufferList* toPtr;

		private readonly marshal_context context;
	}
	internal partial class MaterialClassInfoHandle : context_node_base, IDisposable
	{
		/// <summary>
		/// FreeItem on both branches; the explicit branch additionally disposes context in a
		/// finally block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					FreeItem();
				}
				finally
				{
					context.Dispose();
				}
			}
			else
			{
				FreeItem();
			}
		}

		~MaterialClassInfoHandle()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pointer to the SiSMaterialClassInfo this handle holds.
		/// </summary>
		private unsafe SiSMaterialClassInfo* toPtr;

		private readonly marshal_context context;
	}
}
