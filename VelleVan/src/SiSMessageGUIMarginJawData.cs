/*
 * Serializable message data carrying one margin jaw type. It derives from SiSItemInfoBase, not
 * from the list item base.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSMessageGUIMarginJawData : SiSItemInfoBase
    {
        public SiEMarginJawType m_eMarginJawType;
    }
}
