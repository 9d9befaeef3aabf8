/*
 * Serializable list item for one thumbnail. It holds a GUID, a number, a date and a time as
 * strings, the acquisition area, thumbnail area, status and type, and optional reference and
 * drag-and-drop flags.
 */
using System;
using VelleVan.Consts;

namespace VelleVan
{
    [Serializable]
    public class SiSThumbnailInfo : SiSListItemInfoBase
    {
        public string m_sGUID;
        /// <summary>
        /// The number, date and time are strings, so no numeric or date parsing happens in this
        /// class.
        /// </summary>
        public string m_sThumbnailNumber;
        public string m_sThumbnailDate;
        public string m_sThumbnailTime;
        public ECAIAreaType m_eAcqArea;
        public ECAIThumbnailArea m_eThumbnailArea;
        public ECAIThumbnailStatus m_eThumbnailStatus;
        public ECAIThumbnailType m_eThumbnailType;
        public Nullable<bool> m_isReference;
        public Nullable<bool> m_isDragDropEnabled;
    }
}
