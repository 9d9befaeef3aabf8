/*
 * Serializable message data that carries portal GUI configuration, communication configuration and
 * product info. These types are imported as nested members of SiCPortalControlData through using
 * static.
 */
using System;
using static ElleTorPortalInterface.SiCPortalControlData;

namespace VelleVan
{   
     [Serializable]
    public class SiSMessageGUIPortalControlData : SiSItemInfoBase
    {    
        public SiSPortalGuiConfigurationInfo m_infoConfigGui;    
        public SiSPortalComConfigurationInfo m_infoConfig;    
        public SiSPortalComProductInfo m_infoProduct;    
    }
}
