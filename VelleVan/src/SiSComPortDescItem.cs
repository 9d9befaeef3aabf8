/*
 * Serializable list item holding one COM port name as a string.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSComPortDescItem : SiSListItemInfoBase
    {
        public string m_sComPort;
    }
}
