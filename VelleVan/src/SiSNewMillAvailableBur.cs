/*
 * Serializable list item for a bur available to the new mill. It holds a message action, the bur
 * type and name, and an optional compatibility flag.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSNewMillAvailableBur : SiSListItemInfoBase
    {
        public SiEMessageAction m_eMsgAction;
        public SiEBurType m_eBurType;
        public string m_sBurName;
        public Nullable<bool> isCompatible;
    }
}
