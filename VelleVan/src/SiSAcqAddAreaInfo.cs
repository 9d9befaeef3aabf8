/*
 * Serializable list item for an acquisition area to add, holding its area type and an optional
 * content flag.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSAcqAddAreaInfo : SiSListItemInfoBase
    {
        public ECAIAreaType m_eAreaType;
        public Nullable<bool> m_hasContent;
    }
}
