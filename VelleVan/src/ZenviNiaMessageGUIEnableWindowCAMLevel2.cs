using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VelleVan
{
	public partial class ZenviNiaMessageGUIEnableWindowCAMLevel2 : ZenviNiaMessageHandlerImpl
	{
		// delegate
		[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
		public delegate void MsgDelegate(VelleVan.Consts.EWorkflowMessageMapLevel2Mill eElement, [param: MarshalAsAttribute(UnmanagedType.U1)] bool bEnableWindow);

		// delegate proxy pro volani callback funkci z DLL
		[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
		public delegate void MsgProxy(EWorkflowMessageMapLevel2Mill eElement, [param: MarshalAsAttribute(UnmanagedType.U1)] bool bEnableWindow);

		/// <summary>
		/// An exact type match is required, and anything else throws ArgumentException.
		/// </summary>
		public override void Post(object obj) {
			if(typeof(Consts.EWorkflowMessageMapLevel2Mill) == obj.GetType())
				Post((Consts.EWorkflowMessageMapLevel2Mill)obj);
			else
				throw new ArgumentException();
		}

		/// Vrati element, ktery se ma vymenit
		public unsafe Consts.EWorkflowMessageMapLevel2Mill GetElement() {
			return (Consts.EWorkflowMessageMapLevel2Mill)GetEMapCAM((SiCRTMessageGUIEnableWindowCAMLevel2*)m_pMessage);
		}

		/// <summary>
		/// Obali delegate smyckou try-catch
		/// </summary>
		/// <returns>Vraci proxy</returns>
		protected override Delegate CreateProxy() {
			// A new MsgProxy over proxy is made on each call. Its Cdecl convention and one-byte
			// bool define how the callback is marshalled.
			return new MsgProxy(proxy);
		}

		/// <summary>
		/// vola delegatu
		/// </summary>
		/// <param name="eElement">Element, ktery se ma vymenit</param>
		/// <param name="bEnableWindow">True = povolit okno, False = zablokovat okno</param>
		protected virtual void proxy(EWorkflowMessageMapLevel2Mill eElement, [param: MarshalAsAttribute(UnmanagedType.U1)] bool bEnableWindow) {
			// The catch keeps any exception from leaving this callback into native code.
			try {
				if(GetDelegate() != null) { // je zaregistrovany nejaky delegat ?
					((MsgDelegate)GetDelegate())(eElement, bEnableWindow);
				}
			} catch(Exception obj) {
				// Logging happens only in debug builds, while OnError reports in all of them.
				Debug.WriteLine(obj);
				OnError(obj);
			}
		}
	}
}
