/*
 * Serializable list item that can form a tree. An item has a type and a range, and may hold child
 * items of its own class.
 */
using System;
using System.Collections.Generic;

namespace VelleVan
{
    [Serializable]
    public class SiSBagelItemInfo : SiSListItemInfoBase
    {
        public SiEBagelItemType m_eBagelItemType;
        public SiSRangeInfo m_rangeInfo;
        public List<SiSBagelItemInfo> m_aBagelItemList;
    }
}
