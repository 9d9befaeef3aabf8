/*
 * Serializable list item for a block company, with a name and a numeric ID.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSBlockCompanyInfo : SiSListItemInfoBase
    {
        public string m_Name;
        public uint m_uiID;
    }
}
