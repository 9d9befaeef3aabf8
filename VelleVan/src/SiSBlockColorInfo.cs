/*
 * Serializable list item for a block color: its ID, its group ID and its name.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSBlockColorInfo : SiSListItemInfoBase
    {
        public uint m_uiBlockColorID;
        public uint m_uiBlockColorGroupID;
        public string m_sBlockColorName;
    }
}
