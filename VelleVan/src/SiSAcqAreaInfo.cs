/*
 * Serializable list item for an acquisition area, carrying its area type, its thumbnails and
 * whether it is obligatory.
 */
using System;
using System.Collections.Generic;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSAcqAreaInfo : SiSListItemInfoBase
    {
        public ECAIAreaType m_eAreaType;
        /// <summary>
        /// Null in a new instance until a list is assigned.
        /// </summary>
        public List<SiSThumbnailInfo> m_thumbnailList;
        public Nullable<bool> m_isObligatory;
    }
}
