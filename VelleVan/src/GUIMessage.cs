using System;
using System.Windows;
using ElleTorPortalInterface.PortalOrder;

namespace VelleVan
{
    /// <summary>
    /// 포탈과 Logic, GUI 간 LocalEvent를 통한 메세지 중재자
    /// </summary>
    public partial class ZenviNiaMessageGUIPortalControlLevel3 : ZenviNiaMessageHandler<SiSMessageGUIPortalControlData>
    {
        unsafe protected override Delegate CreateProxy()
        {
            return new MsgProxy(proxy);
        }

		/// <summary>
		/// The handler receives a raw message pointer, so this delegate can only be declared and
		/// called in unsafe code.
		/// </summary>
		unsafe public delegate void MsgProxy(SiCRTMessageGUIPortalControlLevel3 *rMessage) ;
    }
    /// <summary>
    /// 포탈과 Logic, GUI 간 LocalEvent를 통한 메세지 중재자
    /// </summary>
    public partial class ZenviNiaMessageGUIPortalOrderLevel3 : ZenviNiaMessageHandler<SiCPortalOrder>
    {
        unsafe protected override Delegate CreateProxy()
        {
            return new MsgProxy(proxy);
        }

		/// <summary>
		/// This has the same pointer contract as the control delegate, but for order messages.
		/// </summary>
		unsafe public delegate void MsgProxy(SiCRTMessageGUIPortalOrderLevel3 *rMessage);
    }
}
