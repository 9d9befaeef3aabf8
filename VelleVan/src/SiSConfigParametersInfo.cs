/*
 * Serializable list item describing one configuration parameter: which parameter it is, how it is
 * shown and grouped, its range and checked state, and its help text and description.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSConfigParametersInfo : SiSListItemInfoBase
    {
        public SiEConfigParameters m_eParameters;
        public SiEParameterControlType m_eControlType;
        public SiEParameterGroup m_eParamterGroup;
        public SiEParameterVisualValue m_eParameterVisualValue;
        public SiSRangeInfo m_rangeInfo;
        /// <summary>
        /// Declared as SiSItemInfoBase, so it accepts an instance of that type or of any class
        /// derived from it.
        /// </summary>
        public SiSItemInfoBase m_checkedInfo;
        public string m_sHelpText;
        public string m_sDescription;
        public bool m_bNewParameterMode;
    }
}
