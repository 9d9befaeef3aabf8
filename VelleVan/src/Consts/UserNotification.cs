using System;

namespace VelleVan.Consts
{
     #region UserNotification

    #region EUserNotificationSubsystem

    /// <summary>
    /// Defines the destination source for a user notification
    /// </summary>
    public enum EUserNotificationSubsystem
    {
        /// <summary>
        /// Zero means the subsystem is not known.
        /// </summary>
        eUNS_Unknown            = 0,
        eUNS_Administration     = 1,
        eUNS_Configuration      = 2, //Includes Mill
        eUNS_Acquisition        = 3, //Includes ACDI, SimpleReg, IOI and DigiIOI
        eUNS_Margin             = 4,
        eUNS_Restoration        = 5,
        eUNS_Mill               = 6,
        eUNS_Portal             = 7
    }

    #endregion

    #region EUserNotificationTargetArea

    /// <summary>
    /// Defines the target area within a subsystem if the EUserNotificationSubsystem is 'not sufficient'
    /// </summary>
    public enum EUserNotificationTargetArea
    {
        /// <summary>
        /// This only adds detail within a subsystem; zero means no particular area.
        /// </summary>
        eUNTA_Unknown                   = 0,
        eUNTA_AcquisitionDeviceController = 1,
        eUNTA_RestorationController     = 2
    }

    #endregion

    #region EUserNotificationAction

    /// <summary>
    /// Defines the display presentation of the notification
    /// </summary>
    public enum EUserNotificationAction
    {
        /// <summary>
        /// Zero makes the synchronous presentation the default.
        /// </summary>
        eUNA_Synchron           = 0,
        eUNA_Asynchron          = 1,
        eUNA_AsynchronContinue  = 2
    }

    #endregion

    #region EUserNotificationType

    /// <summary>
    /// Defines the icon type of the notification
    /// </summary>
    public enum EUserNotificationType
    {
        /// <summary>
        /// Zero resets a notification rather than choosing an icon.
        /// </summary>
        eUNT_ResetNotification = 0,
        /// <summary>
        /// Pairs of names share one value (Error and Stop are 0x10, Warning and Exclamation are
        /// 0x30, Asterisk and Information are 0x40), so turning a value back into a name can give
        /// either name of the pair.
        /// </summary>
        eUNT_IconError = 0x00000010,       /* MB_ICONERROR */
        eUNT_IconStop = 0x00000010,        /* MB_ICONSTOP */
        eUNT_IconQuestion = 0x00000020,    /* MB_ICONQUESTION */
        eUNT_IconWarning = 0x00000030,     /* MB_ICONWARNING */
        eUNT_IconExclamation = 0x00000030, /* MB_ICONEXCLAMATION */
        eUNT_IconAsterisk = 0x00000040,    /* MB_ICONASTERISK */
        eUNT_IconInformation = 0x00000040  /* MB_ICONINFORMATION */
    }

    #endregion

    #region EUserNotificationFlags

    /// <summary>
    /// Defines flags of the notification
    /// </summary>
    public enum EUserNotificationFlags
    {
        /// <summary>
        /// Each flag is a separate bit, so flags can be combined with | even though the enum has no
        /// Flags attribute; for example NoSound | AutoConfirmTimeout is 0x22.
        /// </summary>
        eUNF_NoSubSystemSwitchAfterConfirm      = 0x0001, //BIT 0
        eUNF_AutoConfirmTimeout                 = 0x0002, //BIT 1
        eUNF_KeepFlushing                       = 0x0004, //BIT 2
        eUNF_NoProcessingBeforeSubSystemSwitch  = 0x0008, //BIT 3
        eUNF_NoProcessingAfterSubSystemSwitch   = 0x0010, //BIT 4
        eUNF_NoSound                            = 0x0020, //BIT 5
        //All others are handled as reserved flags

    }

    #endregion

    #region EUserNotificationResult

    public enum EUserNotificationResult
    {
        /// <summary>
        /// The values are not in sequence: 2 and 4 to 10 are not used, so a result should not be
        /// checked against a range.
        /// </summary>
        eUNR_Failed = 0,                // Failure Only, Additional Message within Exception??
        eUNR_Confirmed = 1,             // Success Only, 
        eUNR_Aborted = 3,               // Success Only, User has selected Abort
        eUNR_WaitContinue = 11,         // Success Only
        /// <summary>
        /// 32000 stands apart from the other results and is listed as what comes back when the
        /// notification is not for the current subsystem.
        /// </summary>
        eUNR_Timeout = 32000            // Returned actually when not the current sub system
    }

    #endregion

    #endregion
}
