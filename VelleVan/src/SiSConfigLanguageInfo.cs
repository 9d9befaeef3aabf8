/*
 * Serializable list item for a language, with its name and its native name.
 */
using System;

namespace VelleVan
{
    [Serializable]
    public class SiSConfigLanguageInfo : SiSListItemInfoBase
    {
        public string m_sLanguage;
        public string m_sLanguageNativeName;
    }
}
