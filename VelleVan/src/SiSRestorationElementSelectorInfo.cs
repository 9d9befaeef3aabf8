/*
 * Serializable list item for an entry in the restoration element selector. It holds element and
 * bridge IDs, a tooth number and the last bridge tooth number, a status, type and design mode, a
 * milling device serial number and an optional bridge selection flag.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSRestorationElementSelectorInfo : SiSListItemInfoBase
    {
        public String m_sRestorationElementID;
        public String m_sBridgeID;
        public Int32 m_nToothNumber;
        public Int32 m_nLastBridgeToothNumber;
        public EDockBarElementStatus m_eElementStatus;
        public EInterfaceRestorationType m_eType;
        public EInterfaceRestorationDesignMode m_eDesignMode;
        /// <summary>
        /// Unsigned, like the UInt32 serial numbers in SiSDeviceInfo and SiSConfigDeviceInfo.
        /// </summary>
        public UInt32 m_uiMillingDeviceSerialNumber;
        public Nullable<bool> m_isBridgeSelected;
    }
}
