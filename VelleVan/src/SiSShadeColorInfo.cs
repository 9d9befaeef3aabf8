/*
 * Serializable list item for a shade color, holding the enum value, a display name and a separate
 * integer ID.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSShadeColorInfo : SiSListItemInfoBase
    {
        public SiEShadeColor m_eShadeColor;
        public String m_sShadeColorName;
        public Int32 m_nID;
    }
}
