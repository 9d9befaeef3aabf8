/*
 * Serializable list item for one bridge element, with its restoration type, design mode, string
 * element ID and tooth number.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSBridgeElementInfo : SiSListItemInfoBase
    {
        public EInterfaceRestorationType m_eRestorationType;
        public EInterfaceRestorationDesignMode m_eDesignMode;
        public String m_sRestorationElementID;
        public Int32 m_nToothNumber;
    }
}
