/*
 * Translates two native RT messages into managed objects and raises MessageArrived with them,
 * using one partial class per message type. Each proxy reads through the pointer the RT passes. It
 * copies the configuration block (dongles, camera, system) and the product info; for the order
 * message it also copies the file, the patient, and a list of restorations with their elements.
 * RegisterProxyCallback ties _ipProxy to the message's MessageType in SiCRTMessageDispatcher, and
 * UnregisterProxyCallback removes it. Exceptions are caught, written to debug output and passed to
 * OnError.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ElleTorPortalInterface;
using ElleTorPortalInterface.PortalOrder;

namespace VelleVan
{
    public partial class ZenviNiaMessageGUIPortalControlLevel3
    {
        /// <summary>
        /// Converts the RT's portal control message and raises MessageArrived with it.
        /// </summary>
        unsafe protected virtual void proxy(SiCRTMessageGUIPortalControlLevel3 *rMessage)
        {
            // The whole conversion is inside the try, so a failure in any copy step means
            // MessageArrived is not raised with a partly filled object.
            try
            {
                SiSMessageGUIPortalControlData data = new SiSMessageGUIPortalControlData();
                // Points into the message itself, not into a copy, so every read below sees the
                // RT's data, which must stay valid until proxy returns.
                SiCRTPortalComConfigurationInfo* pConfig = &rMessage->m_infoConfig;
                data.m_infoConfig = new SiCPortalControlData.SiSPortalComConfigurationInfo();
                data.m_infoConfig.m_lstInfoDongle = new List<SiCPortalControlData.SiSPortalComDongleInfo>();
                // m_nDongles is the number of entries in m_pDongles; with zero the list is still
                // created and stays empty, so consumers get an empty list rather than null.
                for (int i = 0; i < pConfig->m_nDongles; i++)
                    data.m_infoConfig.m_lstInfoDongle.Add(new SiCPortalControlData.SiSPortalComDongleInfo { m_sGUID = Module1.ToManaged(pConfig->m_pDongles[i].m_sGUID) });
                data.m_infoConfig.m_infoCamera = new SiCPortalControlData.SiSPortalComCameraInfo
                {
                    m_sCamera = Module1.ToManaged(pConfig->m_sCamera),
                    m_sSerialNumber = Module1.ToManaged(pConfig->m_sSerialNumber)
                };
                data.m_infoConfig.m_infoSystem = new SiCPortalControlData.SiSPortalComSystemInfo
                {
                    m_sMachineName = Module1.ToManaged(pConfig->m_sMachineName),
                    m_sVendorName = Module1.ToManaged(pConfig->m_sVendorName),
                    m_sModelName = Module1.ToManaged(pConfig->m_sModelName),
                    m_iCPUCount = pConfig->m_iCPUCount,
                    m_iCPUSpeed = pConfig->m_iCPUSpeed,
                    m_sFeature = Module1.ToManaged(pConfig->m_sFeature),
                    m_sOperatingSystem = Module1.ToManaged(pConfig->m_sOperatingSystem)
                };
                data.m_infoProduct = new SiCPortalControlData.SiSPortalComProductInfo
                {
                    m_sProduct = Module1.ToManaged(rMessage->m_infoProduct.m_sProduct),
                    m_sVersion = Module1.ToManaged(rMessage->m_infoProduct.m_sVersion)
                };
                // The GUI configuration sits behind a pointer that may be null; in that case
                // m_infoConfigGui keeps whatever the new SiSMessageGUIPortalControlData gave it.
                if (rMessage->m_pInfoConfigGui != null)
                {
                    data.m_infoConfigGui = new SiCPortalControlData.SiSPortalGuiConfigurationInfo
                    {
                        m_sDownloadFolderAssembly = Module1.ToManaged(rMessage->m_pInfoConfigGui->m_sDownloadFolderAssembly),
                        m_sDownloadFolderRestoration = Module1.ToManaged(rMessage->m_pInfoConfigGui->m_sDownloadFolderRestoration),
                        m_sWebServiceURL = Module1.ToManaged(rMessage->m_pInfoConfigGui->m_sWebServiceURL)
                    };
                }
                // Raised only after every field is copied, so handlers get a complete object.
                raise_MessageArrived(data);
            }
            catch (Exception obj)
            {
                Debug.WriteLine(obj);
                OnError(obj);
            }
        }

        protected override Boolean RegisterProxyCallback()
        {
            // Registers _ipProxy for this message type and passes IntPtr.Zero as the third
            // argument; the result tells whether the dispatcher accepted it.
            return SiCRTMessageDispatcher.RegisterCallback(SiCRTMessageGUIPortalControlLevel3.MessageType, _ipProxy, IntPtr.Zero);
        }

        protected override void UnregisterProxyCallback()
        {
            // Names the same message type and _ipProxy as RegisterProxyCallback.
            SiCRTMessageDispatcher.UnregisterCallback(SiCRTMessageGUIPortalControlLevel3.MessageType, _ipProxy);
        }
    }

    public partial class ZenviNiaMessageGUIPortalOrderLevel3
    {
        /// <summary>
        /// Converts the RT's portal order message and raises MessageArrived with it.
        /// </summary>
        unsafe protected virtual void proxy(SiCRTMessageGUIPortalOrderLevel3 *rMessage)
        {
            try
            {
                // Unlike the control proxy, this proxy writes into sub-objects it never creates
                // (m_infoConfig with its lists and camera, product, file, patient,
                // m_lstRestorations). They must be non-null after construction, or the first write
                // throws into the catch.
                SiCPortalOrder order = new SiCPortalOrder();
                SiCRTPortalComConfigurationInfo* pConfig = &rMessage->m_infoConfig;
                for (int i = 0; i < pConfig->m_nDongles; i++)
                    order.m_infoConfig.m_lstInfoDongle.Add(new SiCPortalOrder.SiSPortalComDongleInfo { m_sGUID = Module1.ToManaged(pConfig->m_pDongles[i].m_sGUID) });
                order.m_infoConfig.m_infoCamera.m_sCamera = Module1.ToManaged(pConfig->m_sCamera);
                order.m_infoConfig.m_infoCamera.m_sSerialNumber = Module1.ToManaged(pConfig->m_sSerialNumber);
                SiCPortalOrder.SiSPortalComSystemInfo system = order.m_infoConfig.m_infoSystem;
                system.m_sMachineName = Module1.ToManaged(pConfig->m_sMachineName);
                system.m_sVendorName = Module1.ToManaged(pConfig->m_sVendorName);
                system.m_sModelName = Module1.ToManaged(pConfig->m_sModelName);
                system.m_iCPUCount = pConfig->m_iCPUCount;
                system.m_iCPUSpeed = pConfig->m_iCPUSpeed;
                system.m_sFeature = Module1.ToManaged(pConfig->m_sFeature);
                system.m_sOperatingSystem = Module1.ToManaged(pConfig->m_sOperatingSystem);
                order.m_infoProduct.m_sProduct = Module1.ToManaged(rMessage->m_infoProduct.m_sProduct);
                order.m_infoProduct.m_sVersion = Module1.ToManaged(rMessage->m_infoProduct.m_sVersion);
                order.m_infoFile.m_sFileName = Module1.ToManaged(rMessage->m_sFileName);
                order.m_infoFile.m_sGUID = Module1.ToManaged(rMessage->m_sFileGUID);
                // Patient fields are copied as converted strings; the date of birth stays text and
                // is not parsed here.
                order.m_infoPatient.m_sFirstName = Module1.ToManaged(rMessage->m_sFirstName);
                order.m_infoPatient.m_sLastName = Module1.ToManaged(rMessage->m_sLastName);
                order.m_infoPatient.m_sExtId = Module1.ToManaged(rMessage->m_sExtId);
                order.m_infoPatient.m_sDateOfBirth = Module1.ToManaged(rMessage->m_sDateOfBirth);
                order.m_infoPatient.m_sUniqueID = Module1.ToManaged(rMessage->m_sUniqueID);
                order.m_infoPatient.m_sDentist = Module1.ToManaged(rMessage->m_sDentist);
                order.m_infoPatient.m_sPictureGUID = Module1.ToManaged(rMessage->m_sPictureGUID);
                // m_nRestorations counts the entries of m_pRestorations. Each entry becomes a new
                // SiSPortalComRestorationInfo appended in the same order, so index i in the list
                // matches index i in the native array.
                for (int i = 0; i < rMessage->m_nRestorations; i++)
                {
                    SiCRTPortalComRestorationInfo* pRestoration = &rMessage->m_pRestorations[i];
                    SiCPortalOrder.SiSPortalComRestorationInfo restoration = new SiCPortalOrder.SiSPortalComRestorationInfo();
                    restoration.m_material = new SiCPortalOrder.SiSPortalComMaterialInfo
                    {
                        m_sMaterialType = Module1.ToManaged(pRestoration->m_sMaterialType),
                        m_sCompany = Module1.ToManaged(pRestoration->m_sCompany),
                        m_sMaterial = Module1.ToManaged(pRestoration->m_sMaterial)
                    };
                    // Final and stump shades share SiSPortalComShadeInfo but come from separate
                    // guide and colour fields of the native restoration.
                    restoration.m_shadeFinal = new SiCPortalOrder.SiSPortalComShadeInfo
                    {
                        m_sShadeGuide = Module1.ToManaged(pRestoration->m_sShadeFinalGuide),
                        m_sShadeColor = Module1.ToManaged(pRestoration->m_sShadeFinalColor)
                    };
                    restoration.m_shadeStump = new SiCPortalOrder.SiSPortalComShadeInfo
                    {
                        m_sShadeGuide = Module1.ToManaged(pRestoration->m_sShadeStumpGuide),
                        m_sShadeColor = Module1.ToManaged(pRestoration->m_sShadeStumpColor)
                    };
                    restoration.m_lstElements = new List<SiCPortalOrder.SiSPortalComRestorationElement>();
                    // Loops over this restoration's m_nElements; for example, a restoration with 3
                    // elements yields 3 list entries, each carrying its tooth number as an int
                    // with no conversion.
                    for (int e = 0; e < pRestoration->m_nElements; e++)
                    {
                        restoration.m_lstElements.Add(new SiCPortalOrder.SiSPortalComRestorationElement
                        {
                            m_sRestorationType = Module1.ToManaged(pRestoration->m_pElements[e].m_sRestorationType),
                            m_sDesignMode = Module1.ToManaged(pRestoration->m_pElements[e].m_sDesignMode),
                            m_iToothNumber = pRestoration->m_pElements[e].m_iToothNumber
                        });
                    }
                    order.m_lstRestorations.Add(restoration);
                }
                raise_MessageArrived(order);
            }
            catch (Exception obj)
            {
                Debug.WriteLine(obj);
                OnError(obj);
            }
        }

        protected override Boolean RegisterProxyCallback()
        {
            // Same scheme as the control message, under the order message's type.
            return SiCRTMessageDispatcher.RegisterCallback(SiCRTMessageGUIPortalOrderLevel3.MessageType, _ipProxy, IntPtr.Zero);
        }

        protected override void UnregisterProxyCallback()
        {
            SiCRTMessageDispatcher.UnregisterCallback(SiCRTMessageGUIPortalOrderLevel3.MessageType, _ipProxy);
        }
    }
}
