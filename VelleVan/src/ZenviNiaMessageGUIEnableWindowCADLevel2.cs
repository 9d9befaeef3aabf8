using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VelleVan
{
	public partial class ZenviNiaMessageGUIEnableWindowCADLevel2 : ZenviNiaMessageHandlerImpl
	{
		// delegate
		[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
		public delegate void MsgDelegate(VelleVan.Consts.EWorkflowMessageMapCAD eElement, [param: MarshalAsAttribute(UnmanagedType.U1)] bool bEnableWindow);

		// delegate proxy pro volani callback funkci z DLL
		[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
		public delegate void MsgProxy(EWorkflowMessageMapCAD eElement, [param: MarshalAsAttribute(UnmanagedType.U1)] bool bEnableWindow);

		/// <summary>
		/// Only this exact enum type is accepted; a boxed int or another enum throws
		/// ArgumentException, and a null obj fails at GetType.
		/// </summary>
		public override void Post(object obj) {
			if(typeof(Consts.EWorkflowMessageMapCAD) == obj.GetType())
				Post((Consts.EWorkflowMessageMapCAD)obj);
			else
				throw new ArgumentException();
		}

		/// Vrati element, ktery se ma vymenit
		public unsafe Consts.EWorkflowMessageMapCAD GetElement() {
			return (Consts.EWorkflowMessageMapCAD)GetEMapCAD((SiCRTMessageGUIEnableWindowCADLevel2*)m_pMessage);
		}

		/// <summary>
		/// Obali delegate smyckou try-catch
		/// </summary>
		/// <returns>Vraci proxy</returns>
		protected override Delegate CreateProxy() {
			// The proxy, not the registered delegate, is handed out, with Cdecl convention and a
			// one-byte bool.
			return new MsgProxy(proxy);
		}

		/// <summary>
		/// vola delegatu
		/// </summary>
		/// <param name="eElement">Element, ktery se ma vymenit</param>
		/// <param name="bEnableWindow">True = povolit okno, False = zablokovat okno</param>
		protected virtual void proxy(EWorkflowMessageMapCAD eElement, [param: MarshalAsAttribute(UnmanagedType.U1)] bool bEnableWindow) {
			// Catching everything keeps exceptions from crossing back into the native caller.
			try {
				if(GetDelegate() != null) { // je zaregistrovany nejaky delegat ?
					((MsgDelegate)GetDelegate())(eElement, bEnableWindow);
				}
			} catch(Exception obj) {
				// Debug.WriteLine writes only in debug builds, while OnError runs in every build.
				Debug.WriteLine(obj);
				OnError(obj);
			}
		}
	}
}
