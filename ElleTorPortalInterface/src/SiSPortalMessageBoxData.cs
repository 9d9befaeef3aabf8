namespace ElleTorPortalInterface
{
    /// <summary>
    /// These are public fields, so a new instance has null strings, zero numbers and zero-valued
    /// enums until set. eResult therefore starts at 0, which matches none of the named results, not
    /// at eMBR_Timeout.
    /// </summary>
    public class SiSPortalMessageBoxData
    {
        public string sText;
        public string sCaption;
        public EPortalMessageBoxResult eResult;
        public EPortalMessageBoxType eType;
        public EPortalMessageBoxFlags eFlags;

        // others
        public uint uiThreadID;
        /// <summary>
        /// The exception fields describe where an error came from, so the box can show details.
        /// eMBF_HideSendTo suppresses the file name.
        /// </summary>
        public uint uiExcCodeLine;
        public string sExcFileName;
        public string sExcClassName;
        public string sExcHistoryTrace;
        /// <summary>
        /// The timeout is read only when eMBF_AutoClose is set, or together with eMBF_HideButtons.
        /// Its unit is not fixed here.
        /// </summary>
        public uint uiAutoCloseTimeout;
        public string sErrorCode;

        /// <summary>
        /// The values are distinct single bits, so flags can be combined with bitwise OR. The enum
        /// has no [Flags] attribute, so ToString on a combination prints a number instead of flag
        /// names.
        /// </summary>
        public enum EPortalMessageBoxFlags
        {
            /// <summary>
            /// If you set this flag (combined with system value WIN32_MB_SERVICE_NOTIFICATION), the system will save the 
            /// users?answer until they log off and there after us it as the answer to every message that has this flag 
            /// set.
            /// </summary>
            eMBF_RememberAnswer = 0x00000001,

            /// <summary>
            /// If you set this flag the system will close the message box automatically if the user doesn?t answers the 
            /// message within <see cref="uiAutoCloseTimeout"/>. If the messagebox is closed automatically the system will give 
            /// the result as if the message box would be closed by using system value WIN32_MB_TIMEDOUT.
            /// </summary>
            eMBF_AutoClose = 0x00000002,

            /// <summary>
            /// If you set this flag and also set the system value WIN32_MB_SERVICE_NOTIFICATION the message will be send to 
            /// all logged in users. All others are treated the same as above. But it is not possible to see the last 
            /// error, because the system is outside the normal Windows® user context.
            /// </summary>
            eMBF_HideErrorCode = 0x00000004,

            /// <summary>
            /// If you set this flag and also set the system value WIN32_MB_SERVICE_NOTIFICATION the message will be send to 
            /// all logged in users. Additionally no filename or other are shown in the message.
            /// </summary>
            eMBF_HideSendTo = 0x00000008,

            /// <summary>
            /// If you set this flag only a response to a critical and fatal error message can used. All other messages 
            /// block until the message is read or <see cref="uiAutoCloseTimeout"/> is reached with value 
            /// <see cref="eMBR_Timeout"/>, <see cref="uiAutoCloseTimeout"/> must be used with eMBF_HideButtons,
            /// otherwise the MessageBox blocked indefinitely.
            /// </summary>
            eMBF_HideButtons = 0x00000010,

            /// <summary>
            /// If you set this flag then the notification channel is flushed before the message is shown.
            /// </summary>
            eMBF_Flush = 0x00000020
        }
        /// <summary>
        /// The values 1 to 11 follow the order of the button results listed here. Keep them fixed,
        /// because callers compare the numbers.
        /// </summary>
        public enum EPortalMessageBoxResult
        {
            /// <summary>
            /// OK button was selected.
            /// </summary>
            eMBR_Ok = 1,
            /// <summary>
            /// Cancel button was selected.
            /// </summary>
            eMBR_Cancel = 2,
            /// <summary>
            /// Abort button was selected.
            /// </summary> 
            eMBR_Abort = 3,
            /// <summary>
            /// Retry button was selected.
            /// </summary>
            eMBR_Retry = 4,
            /// <summary>
            /// Ignore button was selected.
            /// </summary>
            eMBR_Ignore = 5,
            /// <summary>
            /// Yes button was selected.
            /// </summary>
            eMBR_Yes = 6,
            /// <summary>
            /// No button was selected.
            /// </summary>
            eMBR_No = 7,
            /// <summary>
            /// Close button was selected.
            /// </summary>
            eMBR_Close = 8,
            /// <summary>
            /// Help button was selected.
            /// </summary>
            eMBR_Help = 9,
            /// <summary>
            /// Try Again button was selected.
            /// </summary>
            eMBR_TryAgain = 10,
            /// <summary>
            /// Continue button was selected.
            /// </summary> 
            eMBR_Continue = 11,
            /// <summary>
            /// Message was closed because of timeout. This value can returned if you use flag WIN32_MB_TIMEDOUT.
            /// </summary>
            eMBR_Timeout = 32000    /* Default */
        }

        /// <summary>
        /// Specify the buttons(s) and icon you want displayed in the message box. You may specify one set from each group
        /// below. For example, MessageBox(MB_OK, MB_ICONSTOP); will get you an OK button and the Stop icon. If you specify more 
        /// than one per group, only the last one specified will be used.
        /// </summary>
        public enum EPortalMessageBoxType
        {
            // Group of buttons
            // ================

            /// <summary>
            /// The message box contains one pushbutton: OK. This is the default.
            /// </summary>
            eMBT_Ok = 0x00000000,   /* Default */

            //Same - use new eMBT_Ok
            eMBT_DefaultButton1 = 0x00000000,

            /// <summary>
            /// The message box contains two pushbuttons: OK and Cancel.
            /// </summary>
            eMBT_OkCancel = 0x00000001,

            /// <summary>
            /// The message box contains three pushbuttons: Abort, Retry, and Ignore.
            /// </summary>
            eMBT_AbortRetryIgnore = 0x00000002,

            /// <summary>
            /// The message box contains three pushbuttons: Yes, No, and Cancel.
            /// </summary> 
            eMBT_YesNoCancel = 0x00000003,

            /// <summary>
            /// The message box contains two pushbuttons: Yes and No.
            /// </summary>
            eMBT_YesNo = 0x00000004,

            /// <summary>
            /// The message box contains two pushbuttons: Retry and Cancel.
            /// </summary>
            eMBT_RetryCancel = 0x00000005,

            /// <summary>
            /// The message box contains three pushbuttons: Cancel, Retry, and Continue. 
            /// </summary> 
            eMBT_CancelRetryContinue = 0x00000006,

            // Group of icon
            // =============

            /// <summary>
            /// A stop-sign icon appears in the message box.
            /// </summary>
            eMBT_IconStop = 0x00000010,             /* Deprecated */

            //Same - use new eMBT_IconErrorOk
            eMBT_IconHand = 0x00000010,             /* Deprecated */

            /// <summary>
            /// A stop-sign icon appears in the message box.
            /// </summary>
            eMBT_IconErrorOk = 0x00000010,          /* Default Stop sign for notifications and popups of critical errors */

            //Same - use new eMBT_IconErrorOk
            eMBT_IconError = 0x00000010,          /* Default Stop sign for notifications and popups */

            /// <summary>
            /// A question-mark icon appears in the message box.
            /// </summary>
            eMBT_IconQuestion = 0x00000020,         /* Default */

            /// <summary>
            /// A question-mark icon appears in the message box .
            /// </summary>
            eMBT_IconQuestionYesNo = 0x00000024,    /* Default for notifications and popups */          

            /// <summary>
            /// An exclamation-point icon appears in the message box.
            /// </summary>
            eMBT_IconExclamation = 0x00000030,      /* Deprecated */

            //Same - use new eMBT_IconWarningOk
            eMBT_IconWarning = 0x00000030,      /* Deprecated */

            /// <summary>
            /// An exclamation-point icon appears in the message box.
            /// </summary>
            eMBT_IconWarningOk = 0x00000030,      /* Warning for notifications and popups, QA messages only */

            /// <summary>
            /// An icon consisting of a lowercase letter i in a circle appears in the message box.
            /// </summary>
            eMBT_IconAsterisk = 0x00000040,         /* Deprecated */

            /// <summary>
            /// Several names here share a value, 0x10, 0x30 or 0x40. Enum.ToString and a switch
            /// cannot tell such aliases apart, and listing the same value twice as case labels does
            /// not compile.
            /// </summary>
            eMBT_IconInformationOk = 0x00000040,  /* Information in  Ok messages  */

            /// <summary>
            /// Button, icon and default-button values sit in separate bit ranges. The low nibble
            /// holds the buttons, 0x10 to 0x40 the icons and 0x100 to 0x300 the default button, so
            /// one of each can be ORed together. For example, eMBT_YesNo | eMBT_IconQuestion |
            /// eMBT_DefaultButton2 gives 0x124.
            /// </summary>
            eMBT_IconInformation = 0x00000040,  /* Default for notifications and popups */

            // Extra types of messages
            // =======================

            /// <summary>
            /// The second button is the default button.
            /// </summary> 
            eMBT_DefaultButton2 = 0x00000100,

            /// <summary>
            /// The third button is the default button.
            /// </summary> 
            eMBT_DefaultButton3 = 0x00000200,

            /// <summary>
            /// The fourth button is the default button.
            /// </summary> 
            eMBT_DefaultButton4 = 0x00000300
        }
    }
}
