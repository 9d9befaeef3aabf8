/*
 * Serializable list item describing a case. It holds identifying strings and jaw GUIDs, state such
 * as tab, product type and load permission, and the case's list of restorations.
 */
using System;
using System.Collections.Generic;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSCaseInfo : SiSListItemInfoBase
    {
        public string m_sCasename;
        public string m_sCaseID;
        public string m_sGUID_UpperJaw;
        public string m_sGUID_LowerJaw;
        /// <summary>
        /// The time is held as a string, so no date parsing or checking happens in this class.
        /// </summary>
        public string m_sTime;
        public bool m_bPayed;
        public SiETabName m_eTab;
        public SiEProductType m_eProductType;
        public SiECaseLoadPermission m_eLoadPermission;
        /// <summary>
        /// Null in a new instance until a list is assigned.
        /// </summary>
        public List<SiSCaseRestorationInfo> m_aRestorationList;
    }
}
