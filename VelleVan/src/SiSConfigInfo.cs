/*
 * Serializable list item naming one configuration entry by its SiEConfig value.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSConfigInfo : SiSListItemInfoBase
    {
        public SiEConfig m_eConfig;
    }
}
