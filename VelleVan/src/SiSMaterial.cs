/*
 * Serializable list item for a material, with a numeric ID and a name.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSMaterial : SiSListItemInfoBase
    {
        public uint m_uiMaterialID;
        public string m_MaterialName;
    }
}
