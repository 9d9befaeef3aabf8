/*
 * Serializable list item for a patient. First and last name, external ID, birth date and dentist
 * each come as a value string paired with an error string. It also holds a UUID, a display type
 * and a picture GUID.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSPatient : SiSListItemInfoBase
    {
        public string m_FirstName;
        public string m_FirstNameError;
        public string m_LastName;
        public string m_LastNameError;
        public string m_ExtId;
        public string m_ExtIdError;
        /// <summary>
        /// The birth date is kept as a string, so no date type or check applies in this class.
        /// </summary>
        public string m_DateOfBirth;
        public string m_DateOfBirthError;
        public string m_sUUID;
        public SiEDisplayType m_eDisplayType;
        public string m_Dentist;
        public string m_DentistError;
        public string m_PictureGUID;
    }
}
