/*
 * Serializable item for a used bur, giving its type and name, with milled units and milled time as
 * unsigned values.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSNewMillUsedBur : SiSItemInfoBase
    {
        public SiEBurType m_eBurType;
        public string m_sBurName;
        public uint m_uiMilledUnits;
        public uint m_uiMilledTime;
    }
}
