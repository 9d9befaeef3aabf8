/*
 * Declares what a portal client implements. It raises five events: step-menu actions, login
 * completion with a Guid, message boxes with a Delegate, close requests and login status changes.
 * Callers use its methods to log in, send control data and orders, drive downloads and step-menu
 * functions, and fetch the GUI control and WPF resources.
 */
using System;

using ElleTorPortalInterface.PortalOrder;

namespace ElleTorPortalInterface
{
    public interface SiIPortalInterface
    {
        event Action<SiCPortalStepMenuItem> OnStepMenuAction;
        event Action<Guid> WorkstationLoginCompleted;
        event Action<SiSPortalMessageBoxData, Delegate> WorkstationMessage;
        event Action ClosePortal;
        event Action<bool> UserLoginChangeStatus;

        object DoDownloadAction(SiEPortalDownloadAction Action, object Content);
        void DoStepMenuItemFunction(SiEPortalStepMenuItemFunction ItemFunction);
        object GetGUIMainControl();
        System.Windows.ResourceDictionary GetPortalClientResources();
        bool DoSendOrder(SiCPortalOrder OrderToSend);
        void DoSendControlData(SiCPortalControlData ControlData, SiCPortalEnvironmentData EnvironmentData);
        bool DoWorkstationLogin();
        bool IsClientAbleToQuit();
    }
}
