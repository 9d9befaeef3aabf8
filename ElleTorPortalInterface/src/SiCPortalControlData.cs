/*
 * Bundles configuration, product and optional GUI settings, which DoSendControlData receives
 * alongside SiCPortalEnvironmentData. The constructor allocates the configuration and product
 * parts plus the configuration's dongle list, camera and system parts, but leaves m_infoConfigGui
 * null. Its nested types copy the shapes of those in SiCPortalOrder yet are distinct types, so an
 * instance of one cannot be assigned where the other is expected.
 */
using System.Collections.Generic;
using System.Linq;

namespace ElleTorPortalInterface
{
    public class SiCPortalControlData
    {
        public SiCPortalControlData()
        {
            // Must run before the next three lines, which write into m_infoConfig.
            m_infoConfig = new SiSPortalComConfigurationInfo();
            m_infoProduct = new SiSPortalComProductInfo();
            // The dongle list starts empty rather than null, so readers can enumerate it without a
            // null check.
            m_infoConfig.m_lstInfoDongle = new List<SiCPortalControlData.SiSPortalComDongleInfo>();
            m_infoConfig.m_infoCamera = new SiCPortalControlData.SiSPortalComCameraInfo();
            m_infoConfig.m_infoSystem = new SiCPortalControlData.SiSPortalComSystemInfo();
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
        /// Null until a caller assigns it, so code reading its folders or web service URL must
        /// check for null first.
        /// </summary>
        public SiSPortalGuiConfigurationInfo m_infoConfigGui { get; set; }


        public class SiSPortalComDongleInfo
        {
            public string m_sGUID { get; set; }
        }

        public class SiSPortalComCameraInfo
        {
            public string m_sCamera { get; set; }
            public string m_sSerialNumber { get; set; }
        }
        /// <summary>
        /// CPU count and speed default to 0 when not filled in.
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
        /// Only the instance built by the SiCPortalControlData constructor gets its three members
        /// allocated; one created elsewhere starts with all of them null.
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

        /// <summary>
        /// Additional GUI configuration informations. All items are optional.
        /// </summary>
        public class SiSPortalGuiConfigurationInfo
        {
            /// <summary>
            /// Assembly download folder.
            /// </summary>
            public string m_sDownloadFolderAssembly { get; set; }
            /// <summary>
            /// Restoration download folder.
            /// </summary>
            public string m_sDownloadFolderRestoration { get; set; }
            /// <summary>
            /// Webservice URL.
            /// </summary>
            public string m_sWebServiceURL { get; set; }
        }


    }
}
