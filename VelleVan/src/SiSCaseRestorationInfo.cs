/*
 * Serializable list item for one restoration of a case. It names the block company, color,
 * material and device, and lists the bridge elements.
 */
using System;
using System.Collections.Generic;

namespace VelleVan
{
    [Serializable]
    public class SiSCaseRestorationInfo : SiSListItemInfoBase
    {
        public string m_sBlockCompanyName;
        public string m_sBlockColorName;
        public string m_sMaterialName;
        public string m_sDeviceName;
        public List<SiSBridgeElementInfo> m_aRestorationElementList;
    }
}
