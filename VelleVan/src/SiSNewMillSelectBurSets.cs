/*
 * Serializable list item for one bur set in the new mill selection. It holds a message action, the
 * set kind and name, the left and right bur names, and milled units for each side.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSNewMillSelectBurSets : SiSListItemInfoBase
    {
        public SiEMessageAction m_eMsgAction;
        public SiENewMillBurSet m_eBurSet;
        public string m_sBurSetName;
        public string m_sLeftBur;
        public string m_sRightBur;
        public uint m_uiMilledUnitsLeft;
        public uint m_uiMilledUnitsRight;
    }
}
