/*
 * Models one portal order as a tree of plain data objects with no behaviour beyond construction.
 * The constructor allocates the configuration, product, file and patient parts and an empty
 * restoration list. It also allocates the configuration's dongle list, camera and system parts, so
 * a new order has no null member at those two levels. Everything below a restoration (material,
 * shades, element list) starts null and must be built by the caller. The nested types share names
 * with those in SiCPortalControlData but are separate types, so values move between the two only
 * by copying each property.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElleTorPortalInterface.PortalOrder
{
    public class SiCPortalOrder
    {
        /// <summary>
        /// m_infoConfig must be created before the last three statements, which set properties on
        /// it; putting those first would throw a NullReferenceException.
        /// </summary>
        public SiCPortalOrder()
        {
            m_infoConfig = new SiSPortalComConfigurationInfo();
            m_infoProduct = new SiSPortalComProductInfo();
            m_infoFile = new SiSPortalComFileInfo();
            m_infoPatient = new SiSPortalComPatientInfo();
            // Starts empty, and the class itself never checks the count, so a caller must add the
            // required restoration before the order is sent.
            m_lstRestorations = new List<SiSPortalComRestorationInfo>();
            m_infoConfig.m_lstInfoDongle = new List<SiCPortalOrder.SiSPortalComDongleInfo>();
            m_infoConfig.m_infoCamera = new SiCPortalOrder.SiSPortalComCameraInfo();
            m_infoConfig.m_infoSystem = new SiCPortalOrder.SiSPortalComSystemInfo();
        }

        /// <summary>
        /// GUI <b>configuration</b> information from Portal Client.
        /// </summary>
        public SiSPortalComConfigurationInfo m_infoConfig { get; set; }

        /// <summary>
        /// Contains information about the product the Portal DLL is integrated in and its version number.
        /// </summary>
        public SiSPortalComProductInfo m_infoProduct { get; set; }

        /// <summary>
        /// Contains <b>file</b> information, required to download the order to LCR. <b>GUID</b> provided by Order 
        /// Manager is mandatory.
        /// </summary>
        public SiSPortalComFileInfo m_infoFile { get; set; }

        /// <summary>
        /// Contains information about the patient the order belongs. 
        /// <para><b>Patient first and last name</b> are mandatory.</para>
        /// </summary>
        public SiSPortalComPatientInfo m_infoPatient { get; set; }

        /// <summary>
        /// Array containing restoration information. At least one element is required.
        /// </summary>
        public List<SiSPortalComRestorationInfo> m_lstRestorations { get; set; }


        // lower data classes
        // ===================


        public class SiSPortalComDongleInfo
        {
            /// <summary>
            /// The GUID is kept as a string, so no format is checked on assignment.
            /// </summary>
            public string m_sGUID { get; set; }
        }

        public class SiSPortalComCameraInfo
        {
            public string m_sCamera { get; set; }
            public string m_sSerialNumber { get; set; }
        }
        /// <summary>
        /// The two int members default to 0 until set, so 0 cannot be told apart from a value that
        /// was never filled in.
        /// </summary>
        public class SiSPortalComSystemInfo
        {
            public string m_sMachineName { get; set; }
            public string m_sVendorName { get; set; }
            public string m_sModelName { get; set; }
            public int m_iCPUCount { get; set; }
            public int m_iCPUSpeed { get; set; }
            public string m_sFeature { get; set; }
            public string m_sOperatingSystem { get; set; }
        }

        /// <summary>
        /// A configuration created elsewhere with new starts with all three members null; only the
        /// SiCPortalOrder constructor fills them.
        /// </summary>
        public class SiSPortalComConfigurationInfo
        {
            public List<SiSPortalComDongleInfo> m_lstInfoDongle { get; set; }
            public SiSPortalComCameraInfo m_infoCamera { get; set; }
            public SiSPortalComSystemInfo m_infoSystem { get; set; }
        }
        public class SiSPortalComProductInfo
        {
            public string m_sProduct { get; set; }
            public string m_sVersion { get; set; }
        }

        public class SiSPortalComFileInfo
        {
            public string m_sFileName { get; set; }
            public string m_sGUID { get; set; }
        }

        public class SiSPortalComPatientInfo
        {
            public string m_sFirstName { get; set; }
            public string m_sLastName { get; set; }
            public string m_sExtId { get; set; }
            public string m_sDateOfBirth { get; set; }      // format as defined with "tagSiESSPortalConfigDateFormat"
            public string m_sUniqueID { get; set; }
            public string m_sDentist { get; set; }
            public string m_sPictureGUID { get; set; }
        }

        public class SiSPortalComMaterialInfo
        {
            public string m_sMaterialType { get; set; }
            public string m_sCompany { get; set; }
            public string m_sMaterial { get; set; }
        }
        public class SiSPortalComShadeInfo
        {
            public string m_sShadeGuide { get; set; }
            public string m_sShadeColor { get; set; }
        }

        /// <summary>
        /// Nothing here allocates these four members, so a new restoration has null material, null
        /// shades and a null element list until the caller assigns them.
        /// </summary>
        public class SiSPortalComRestorationInfo
        {
            public SiCPortalOrder.SiSPortalComMaterialInfo m_material { get; set; }
            public SiCPortalOrder.SiSPortalComShadeInfo m_shadeFinal { get; set; }
            public SiCPortalOrder.SiSPortalComShadeInfo m_shadeStump { get; set; }
            public List<SiCPortalOrder.SiSPortalComRestorationElement> m_lstElements { get; set; }
       }

        public class SiSPortalComRestorationElement
        {
            public string m_sRestorationType { get; set; }
            public string m_sDesignMode { get; set; }
            /// <summary>
            /// No range is checked on the tooth number; any int is accepted.
            /// </summary>
            public int m_iToothNumber { get; set; }
        }
    }
}
