using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VelleVan
{
	public partial class ZenviNiaMessageGUIEnableWindowCAILevel2 : ZenviNiaMessageHandlerImpl
	{
		// delegate
		[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
		public delegate void MsgDelegate(VelleVan.Consts.EWorkflowMessageMapLevel2Acquisition eElement, [param: MarshalAsAttribute(UnmanagedType.U1)] bool bEnableWindow);

		// delegate proxy pro volani callback funkci z DLL
		[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
		public delegate void MsgProxy(EWorkflowMessageMapLevel2Acquisition eElement, [param: MarshalAsAttribute(UnmanagedType.U1)] bool bEnableWindow);

		/// <summary>
		/// The check is exact, so a value boxed as int or as the CAD or Mill enum throws
		/// ArgumentException. A null obj fails at GetType.
		/// </summary>
		public override void Post(object obj) {
			if(typeof(Consts.EWorkflowMessageMapLevel2Acquisition) == obj.GetType())
				Post((Consts.EWorkflowMessageMapLevel2Acquisition)obj);
			else
				throw new ArgumentException();
		}

		/// Vrati element, ktery se ma vymenit
		public unsafe Consts.EWorkflowMessageMapLevel2Acquisition GetElement() {
			// m_pMessage is read as the native CAI level 2 message, and the value is cast to the
			// acquisition enum.
			return (Consts.EWorkflowMessageMapLevel2Acquisition)GetEMapCAI((SiCRTMessageGUIEnableWindowCAILevel2*)m_pMessage);
		}

		/// <summary>
		/// Obali delegate smyckou try-catch
		/// </summary>
		/// <returns>Vraci proxy</returns>
		protected override Delegate CreateProxy() {
			return new MsgProxy(proxy);
		}

		/// <summary>
		/// vola delegatu
		/// </summary>
		/// <param name="eElement">Element, ktery se ma vymenit</param>
		/// <param name="bEnableWindow">True = povolit okno, False = zablokovat okno</param>
		protected virtual void proxy(EWorkflowMessageMapLevel2Acquisition eElement, [param: MarshalAsAttribute(UnmanagedType.U1)] bool bEnableWindow) {
			try {
				// With no delegate registered, the message is ignored without error.
				if(GetDelegate() != null) { // je zaregistrovany nejaky delegat ?
					((MsgDelegate)GetDelegate())(eElement, bEnableWindow);
				}
			} catch(Exception obj) {
				Debug.WriteLine(obj);
				// Errors are reported through OnError instead of propagating to the native side.
				OnError(obj);
			}
		}
	}
}
