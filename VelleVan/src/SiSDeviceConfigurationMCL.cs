/*
 * Serializable settings item for an MCL device configuration. It holds a description, COM port and
 * baud rate choices, three optional hardware flags, the MCL device type and a serial number stored
 * as a string. Each Nullable flag can be true, false or null.
 */
using System;
using System.Collections.Generic;

namespace VelleVan
{
    [Serializable]
    public class SiSDeviceConfigurationMCL : SiSListItemInfoBase
    {
        public string m_sDescription;
        public List<SiSComPortDescItem> m_ComPortsList;
        public List<SiSBaudRateDescItem> m_BaudRatesList;
        public Nullable<bool> m_isGearhead;
        public Nullable<bool> m_isLargeWatertank;
        public Nullable<bool> m_isScanner;
        public SiEDeviceType m_eMCLType;
        public string m_sSerialNumber;
    }
}
