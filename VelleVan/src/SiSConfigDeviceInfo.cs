/*
 * Serializable list item describing a configured device by identity (serial number, name, type and
 * interface) and by current status (icon, status value and info text).
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSConfigDeviceInfo : SiSListItemInfoBase
    {
        public UInt32 m_uiDeviceSerialNo;
        public String m_sDeviceName;
        public SiEDeviceType m_eDeviceType;
        public String m_sInterface;
        public SiEDeviceStatusIcon m_eStatusIcon;
        public SiEDeviceStatus m_eDeviceStatus;
        public String m_sInfoText;
    }
}
