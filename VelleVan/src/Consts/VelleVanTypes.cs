/*
 * Declares two serializable plain-data classes whose public fields travel together as one record.
 * One holds a property name and value with an update flag. The other describes a user notification
 * through enum fields, string identifiers, a timeout, a result and a thread id.
 */
using System;
using System.Windows;
using VelleVan.Consts;


namespace VelleVan.Consts
{
    #region logger
    /// <summary>
    /// SiSSystemInformationManagerData class.
    /// </summary>
    [Serializable]
    public class SiSSystemInformationManagerData
    {
        public string sProperty;
        public string sValue;
        public bool bUpdateFirst;
    }

    /// <summary>
    /// SiSUserNotificationData class.
    /// </summary>
    [Serializable]
    public class SiSUserNotificationData
    {
        public EUserNotificationSubsystem eSubsystem;
        public EUserNotificationType eType;
        public EUserNotificationAction eAction;
        public EUserNotificationFlags eFlags;
        public EUserNotificationTargetArea eTargetArea;
        public string sTargetID;
        public string sCallGUID;
        public string sConfirmTooltip;
        public uint uiAutoConfirmTimeout;
        public EUserNotificationResult eResult;
        public uint uiThreadID;
    }
    #endregion
}
