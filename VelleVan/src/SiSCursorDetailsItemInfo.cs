/*
 * Serializable list item pairing one cursor detail kind with its value as text.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSCursorDetailsItemInfo : SiSListItemInfoBase
    {
        public SiECursorDetail m_eCursorDetail;
        public string m_sValue;
    }
}
