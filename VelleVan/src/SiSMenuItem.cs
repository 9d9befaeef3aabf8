/*
 * Serializable menu entry. It holds the item's function, optional flags for being optional, for
 * confirm visibility, for confirm button enabling and for done state, the state bar visibility,
 * and free string and double data.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSMenuItem : SiSListItemInfoBase
    {
        public SiEMenuItemFunction eMenuItemFunction;
        /// <summary>
        /// Each Nullable flag can be true, false or null, a third state a plain bool lacks.
        /// </summary>
        public Nullable<bool> isOptional;
        public Nullable<bool> isConfirmVisible;
        public Nullable<bool> isConfirmOkEnabled;
        public Nullable<bool> isConfirmCancelEnabled;
        public Nullable<bool> isDone;
        public SiEMenuItemStatebarVisibility eStatebarVisibility;
        public string sData;
        public double dData;
    }
}
