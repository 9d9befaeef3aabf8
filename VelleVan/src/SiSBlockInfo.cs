/*
 * Serializable list item for a block. It holds an ID, a name, company and material names, and an
 * integer attribute field.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSBlockInfo : SiSListItemInfoBase
    {
        public Int32 nID;
        public String sName;
        public String sBlockCompanyName;
        public String sBlockMaterialName;
        public Int32 nAttrs;
    }
}
