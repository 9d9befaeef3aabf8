/*
 * Serializable side panel entry. It holds an item type, optional slider and toggle flags, a range,
 * and an optional toggle value.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSSidePanelItemInfo : SiSListItemInfoBase
    {
        public SiESidePanelItemType m_eSidePanelItemType;
        public Nullable<bool> m_hasSlider;
        public Nullable<bool> m_hasToggle;
        public SiSRangeInfo m_rangeInfo;
        public Nullable<bool> m_toggleValue;
    }
}
