/*
 * Serializable item that selects one restoration element by bridge ID, tooth number and element
 * ID. It also holds the element's type, its design mode and an optional active flag.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSRestorationElementSelectionInfo : SiSItemInfoBase
    {
        public string sBridgeID;
        public Int32 nToothNumber;
        public string sRestorationElementID;
        public EInterfaceRestorationType eType;
        public EInterfaceRestorationDesignMode eDesignMode;
        public Nullable<bool> isActive;
    }
}
