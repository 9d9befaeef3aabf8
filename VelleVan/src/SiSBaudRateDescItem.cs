/*
 * Serializable list item holding one baud rate as an unsigned 32-bit value.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSBaudRateDescItem : SiSListItemInfoBase
    {
        public UInt32 m_uiBaudRate;
    }
}
