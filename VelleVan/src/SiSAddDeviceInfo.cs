/*
 * Serializable list item describing a device to add. It holds lists of interfaces, COM ports and
 * baud rates to choose from, plus a network port number.
 */
using System;
using System.Collections.Generic;

namespace VelleVan
{
    [Serializable]
    public class SiSAddDeviceInfo : SiSListItemInfoBase
    {
        public List<SiSInterfaceDescItem> m_InterfacesList;
        public List<SiSComPortDescItem> m_ComPortsList;
        public List<SiSBaudRateDescItem> m_BaudRatesList;
        public uint m_uiNetworkPort;
    }
}
