/*
 * Serializable list item naming one acquisition live view option.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSAcqLiveViewOptionInfo : SiSListItemInfoBase
    {
        public SiEAcqLiveViewOption m_eOption;
    }
}
