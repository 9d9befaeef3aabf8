/*
 * Serializable settings item for the InEosBlue configuration. It holds a description and
 * acquisition mode, and a chosen COM port and baud rate next to lists of COM ports and baud rates.
 */
using System;
using System.Collections.Generic;

namespace VelleVan
{
    [Serializable]
    public class SiSConfigInEosBlueInfo : SiSListItemInfoBase
    {
        public string m_sDescription;
        public SiSRangeInfo m_AcquisitionMode;
        public string m_sCOMPort;
        public uint m_uBaudrate;
        public List<string> m_aCOMPortList;
        public List<uint> m_aBaudrateList;
    }
}
