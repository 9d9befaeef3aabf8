/*
 * Serializable list item pairing a restoration type with a tooth number.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSRestorationTypeInfo : SiSListItemInfoBase
    {
        public EInterfaceRestorationType eType;
        public Int32 m_nToothNumber;
    }
}
