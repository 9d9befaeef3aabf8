/*
 * Serializable list item holding one EMillMode value.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSMillModeInfo : SiSListItemInfoBase
    {
        public EMillMode eMillMode;
    }
}
