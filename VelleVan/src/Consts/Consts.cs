using System;
using System.ComponentModel;

namespace VelleVan.Consts
{
    #region Consts
    //-------------------------------------------------------------
    /// <summary>
    /// SPatientData class.
    /// </summary>
    [Serializable]
    public class SPatientData
    {
        /// <summary>
        /// Plain serializable record; a new instance has nID 0 and sName null until the caller
        /// fills them.
        /// </summary>
        public Int32 nID;
        public string sName;
    }


    //-------------------------------------------------------------
    /// <summary>
    /// SWorkflowMessageMapLevel1Data class.
    /// </summary>
    [Serializable]
    public class SWorkflowMessageMapLevel1Data
    {
        /// <summary>
        /// Pairs one workflow element with whether its window is enabled.
        /// </summary>
        public EWorkflowMessageMapLevel1 eElement;
        public Boolean bEnableWindow;
    }


    //-------------------------------------------------------------
    /// <summary>
    /// SiSItemInfoBase class.
    ///   'isEnabled' to check the item for disabled.
    ///   'isSelected' not to be changed from outside.
    ///   'isVisible' to check the item for hidden.
    /// </summary>
    [Serializable]
    public class SiSItemInfoBase
    {
        public SiEMessageAction eMsgAction;
        /// <summary>
        /// DefaultValue is metadata for designers and serializers only; the field still starts as
        /// null unless the constructor with true sets it.
        /// </summary>
        [DefaultValue(true)]
        public bool? isVisible;
        [DefaultValue(true)]
        public bool? isEnabled;
        /// <summary>
        /// Nullable so null can stand for "leave unchanged" as opposed to an explicit true or
        /// false.
        /// </summary>
        public bool? isSelected;
        public Boolean m_bHighlight;

        /// <summary>
        /// Leaves every nullable flag null and eMsgAction at its default enum value.
        /// </summary>
        public SiSItemInfoBase()
        {
        }

        /// <summary>
        /// Passing false behaves like the parameterless constructor.
        /// </summary>
        public SiSItemInfoBase(bool initWithDefaults)
        {
            if (initWithDefaults)
            {
                eMsgAction = SiEMessageAction.eMA_Create;
                isEnabled = true;
                isSelected = false;
                isVisible = true;
                // Highlight starts on when defaults are used.
                m_bHighlight = true;
            }
        }

        override public string ToString()
        {
            // Null flags print as empty text, which keeps "not set" apart from False in logs.
            return string.Format("{0}, Enabled={1}, Selected={2}, Visible={3}",
                eMsgAction, isEnabled, isSelected, isVisible);
        }
    }


    /// <summary>
    /// SiSListItemInfoBase class.
    /// </summary>
    [Serializable]
    public class SiSListItemInfoBase :
        SiSItemInfoBase
    {
        // sorting options 
        public UInt64 m_uiSortIndex;
        /// <summary>
        /// Group key and mode used together with the sort index when ordering list items.
        /// </summary>
        public string m_sGroupID;
        public SiEGroupMode m_eGroupMode;

        /// <summary>
        /// The "ignore" sentinel is 0, the default UInt64, so a real sort index of 0 cannot be told
        /// apart from "ignore".
        /// </summary>
        public static UInt64 GetSortIndexIgnore()
        {
            return new UInt64() { };
        }

        public static bool IsSortindexIgnore(UInt64 lValue)
        {
            // True only for 0, e.g. IsSortindexIgnore(0) is true and IsSortindexIgnore(1) is
            // false.
            return (bool)(lValue == GetSortIndexIgnore());
        }
    }


    /// <summary>
    /// SiSAcqDeviceInfo class.
    /// </summary>
    [Serializable]
    public class SiSAcqDeviceInfo
    {
        /// <summary>
        /// Device identity and its status; the nullable flags leave visibility and start state
        /// unset until assigned.
        /// </summary>
        public ECAIAcquireDevice eAcqDevice;
        public ECAIAcquireDeviceStatus eAcqDeviceStatus;
        public bool? tsIsVisible;
        public bool? tsIsStarted;
        public string m_sDescription;
    }
    #endregion //Consts


    #region Build
    /// <summary>
    /// When compiling for release, define the preprocessor symbols as follows to enable full compiler optimization:
    ///   IsGcsDevelopmentVersion : false
    /// </summary>
    public sealed class Build
    {
        //-------------------------------------------------------------
        // Build configuration
        public const Boolean IsGcsDevelopmentVersion = false;
    }
    #endregion //Build
}
