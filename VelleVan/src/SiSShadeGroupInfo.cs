/*
 * Serializable list item for a shade group, holding the enum value, a display name and a separate
 * integer ID.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSShadeGroupInfo : SiSListItemInfoBase
    {
        public SiEShadeGroup m_eShadeGroup;
        public String m_sShadeGroupName;
        public Int32 m_nID;
    }
}
