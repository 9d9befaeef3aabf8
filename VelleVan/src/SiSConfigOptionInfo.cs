/*
 * Serializable list item for a configuration option. It holds the option, a detail view flag, an
 * optional bool value, custom data and a default path.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSConfigOptionInfo : SiSListItemInfoBase
    {
        public SiEConfigOptions m_eOption;
        public bool m_bIsDetailView;
        public System.Nullable<bool> m_boolValue;
        public string m_sCustomData;
        public string m_sDefaultPath;
    }
}
