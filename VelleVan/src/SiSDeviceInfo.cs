/*
 * Serializable list item describing a device by serial number, name, interface and type, along
 * with its status icon, status and info text.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSDeviceInfo : SiSListItemInfoBase
    {
        public UInt32 uiSerialNumber;
        public String sName;
        public String sInterface;
        public SiEDeviceType eDeviceType;
        public SiEDeviceStatusIcon eStatusIcon;
        public SiEDeviceStatus eStatus;
        public String sInfoText;
    }
}
