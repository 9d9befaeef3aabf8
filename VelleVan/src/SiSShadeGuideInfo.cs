/*
 * Serializable list item for a shade guide, holding the enum value, a display name and a separate
 * integer ID.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSShadeGuideInfo : SiSListItemInfoBase
    {
        public SiEShadeGuide m_eShadeGuide;
        public String m_sShadeGuideName;
        public Int32 m_nID;
    }
}
