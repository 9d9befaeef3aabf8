/*
 * Serializable list item holding one thumbnail filter value.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSThumbnailFilterInfo : SiSListItemInfoBase
    {
        public ECAIThumbnailFilter m_eThumbnailFilter;
    }
}
