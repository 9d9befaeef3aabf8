/*
 * Bridges two RT callbacks. One passes a user notification on to a managed delegate; the other
 * lets a managed delegate answer a system-information lookup and writes the answer back into the
 * RT's struct. Each class installs its _ipProxy through SiCRTCallbacks and uninstalls it by
 * setting IntPtr.Zero. When GetDelegate returns null, nothing is called and the RT data is left
 * untouched, and exceptions go to debug output and OnError.
 */
using System;
using System.Diagnostics;

namespace VelleVan
{
    public partial class ZenviNiaShowUserNotificationCallback
    {
        /// <summary>
        /// Copies the RT's notification into the managed form and hands it to the delegate.
        /// </summary>
        unsafe protected virtual void proxy(SiSUserNotificationData* rData)
        {
            try
            {
                Delegate theDelegate = (Delegate)GetDelegate();
                if (theDelegate != null)
                {
                    // Enum fields are cast numerically from the RT's values, so the managed enums
                    // must keep the same numbering as the native ones.
                    theDelegate(new VelleVan.Consts.SiSUserNotificationData
                    {
                        eSubsystem = (EUserNotificationSubsystem)rData->eSubsystem,
                        eType = (EUserNotificationType)rData->eType,
                        eAction = (EUserNotificationAction)rData->eAction,
                        eFlags = (EUserNotificationFlags)rData->eFlags,
                        eTargetArea = (EUserNotificationTargetArea)rData->eTargetArea,
                        sTargetID = Module1.ToManaged(rData->sTargetID),
                        sCallGUID = Module1.ToManaged(rData->sCallGUID),
                        sConfirmTooltip = Module1.ToManaged(rData->sConfirmTooltip),
                        uiAutoConfirmTimeout = rData->uiAutoConfirmTimeout,
                        eResult = (EUserNotificationResult)rData->eResult,
                        uiThreadID = rData->uiThreadID
                    });
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                OnError(this, ex);
            }
        }

        protected override bool RegisterProxyCallback()
        {
            return SiCRTCallbacks.SetShowUserNotificationCallback(_ipProxy);
        }

        protected override void UnregisterProxyCallback()
        {
            // Unregistering passes IntPtr.Zero to the same setter that registration used.
            SiCRTCallbacks.SetShowUserNotificationCallback(IntPtr.Zero);
        }
    }

    public partial class ZenviNiaGetSystemInformationManagerValueCallback
    {
        /// <summary>
        /// Hands the RT's request to the delegate and gives the value it set back to the RT.
        /// </summary>
        unsafe protected virtual void proxy(SiSSystemInformationManagerData* rData)
        {
            try
            {
                Delegate theDelegate = (Delegate)GetDelegate();
                if (theDelegate != null)
                {
                    // bUpdateFirst arrives as a number, and any non-zero value counts as true.
                    VelleVan.Consts.SiSSystemInformationManagerData data = new VelleVan.Consts.SiSSystemInformationManagerData
                    {
                        sProperty = Module1.ToManaged(rData->sProperty),
                        sValue = Module1.ToManaged(rData->sValue),
                        bUpdateFirst = rData->bUpdateFirst != 0
                    };
                    theDelegate(data);
                    // The old native string is released before the new one is stored, so the
                    // struct holds a single string afterwards. If the delegate throws, this step
                    // is skipped and sValue is left as it was.
                    Module1.delete(rData->sValue);
                    // The delegate's answer travels back through data.sValue, which it may have
                    // replaced; Module1.NewString makes the native string that the RT then reads.
                    rData->sValue = Module1.NewString(data.sValue);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                OnError(this, ex);
            }
        }

        protected override bool RegisterProxyCallback()
        {
            return SiCRTCallbacks.SetGetSystemInformationManagerValueCallback(_ipProxy);
        }

        protected override void UnregisterProxyCallback()
        {
            SiCRTCallbacks.SetGetSystemInformationManagerValueCallback(IntPtr.Zero);
        }
    }
}
