/*
 * Serializable settings item for the BlueCam configuration. It holds a description, an acquisition
 * mode as a range and two optional flags.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSConfigBlueCamInfo : SiSListItemInfoBase
    {
        public string m_sDescription;
        public SiSRangeInfo m_AcquisitionMode;
        public Nullable<bool> m_deleteAutomatically;
        public Nullable<bool> m_registerWithAll;
    }
}
