/*
 * Serializable list item for a material, giving its material class, its name and an integer ID.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSMaterialClassInfo : SiSListItemInfoBase
    {
        public SiEMaterialClass m_eMaterialClass;
        public String m_sMaterialName;
        public Int32 m_nID;
    }
}
