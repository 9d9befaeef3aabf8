/*
 * Holds one device's configuration as public fields on a serializable list item: network
 * addressing, port, serial number, device type and a set of feature switches.
 */
#region USING DIRECTVES

using System;

using System.Windows.Forms;

#endregion

namespace VelleVan.Consts
{
    #region SiConfiguration

    [Serializable]
    public class SiSDeviceConfigurationMCXL : SiSListItemInfoBase
    {
        public string m_sDescription;
        /// <summary>
        /// Nullable flags like this one give null as a third state, separate from true and false.
        /// </summary>
        public bool? m_isIpSettingsAutomatically;
        public string m_sIpAdress;
        public string m_sSubnetMask;
        public string m_sDefaultGateway;
        /// <summary>
        /// Unsigned, so the port can never be negative.
        /// </summary>
        public uint m_uiPort;
        public bool? m_isManualBlockFixation;
        public bool? m_isTwoBursets;
        public bool? m_isBurSet1Enabled;
        public bool? m_isBurSet2Enabled;
        public bool? m_isScanner;
        public bool? m_isBarCodeReader;
        public SiEDeviceType m_eMCXLType;
        public string m_sSerialNumber;
    }

    #endregion
}
