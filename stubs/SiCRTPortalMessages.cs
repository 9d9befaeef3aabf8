// Stand-in for the native runtime's portal messages: the native structs of the portal control
// data and the portal order, and the runtime's side that builds them from the data its caller
// gives, sends them through SiCRTMessageDispatcher and releases them afterwards.
using System.Collections.Generic;
using ElleTorPortalInterface;
using ElleTorPortalInterface.PortalOrder;

/// <summary>
/// Builds the native portal control and portal order messages from the managed control data or
/// order, sends each through SiCRTMessageDispatcher.Send and frees what it built. NewConfig and
/// NewProduct fill the configuration and product parts that both messages share, reading either
/// caller type by member name through dynamic. Alloc and Str take every array and string from
/// Module1 and record each block in one list per send. SendAndFree frees that list in a finally
/// block once Send returns, so a handler can read the strings and arrays only during its callback
/// and must copy what it keeps. A null part leaves its fields zero or null, and an empty list still
/// asks for one byte.
/// </summary>
public unsafe struct SiCRTPortalComDongleInfo { public char* m_sGUID; }

public unsafe struct SiCRTPortalComConfigurationInfo
{
    public SiCRTPortalComDongleInfo* m_pDongles;
    public int m_nDongles;
    public char* m_sCamera;
    public char* m_sSerialNumber;
    public char* m_sMachineName;
    public char* m_sVendorName;
    public char* m_sModelName;
    public int m_iCPUCount;
    public int m_iCPUSpeed;
    public char* m_sFeature;
    public char* m_sOperatingSystem;
}

public unsafe struct SiCRTPortalComProductInfo { public char* m_sProduct; public char* m_sVersion; }

public unsafe struct SiCRTPortalGuiConfigurationInfo
{
    public char* m_sDownloadFolderAssembly;
    public char* m_sDownloadFolderRestoration;
    public char* m_sWebServiceURL;
}

public unsafe struct SiCRTMessageGUIPortalControlLevel3
{
    public const int MessageType = 5;
    public SiCRTMessageBase m_base;
    public SiCRTPortalComConfigurationInfo m_infoConfig;
    public SiCRTPortalComProductInfo m_infoProduct;
    /// <summary>Null when the control data carries no GUI configuration.</summary>
    public SiCRTPortalGuiConfigurationInfo* m_pInfoConfigGui;
}

public unsafe struct SiCRTPortalComRestorationElement
{
    public char* m_sRestorationType;
    public char* m_sDesignMode;
    public int m_iToothNumber;
}

public unsafe struct SiCRTPortalComRestorationInfo
{
    public char* m_sMaterialType;
    public char* m_sCompany;
    public char* m_sMaterial;
    public char* m_sShadeFinalGuide;
    public char* m_sShadeFinalColor;
    public char* m_sShadeStumpGuide;
    public char* m_sShadeStumpColor;
    public SiCRTPortalComRestorationElement* m_pElements;
    public int m_nElements;
}

public unsafe struct SiCRTMessageGUIPortalOrderLevel3
{
    public const int MessageType = 6;
    public SiCRTMessageBase m_base;
    public SiCRTPortalComConfigurationInfo m_infoConfig;
    public SiCRTPortalComProductInfo m_infoProduct;
    public char* m_sFileName;
    public char* m_sFileGUID;
    public char* m_sFirstName;
    public char* m_sLastName;
    public char* m_sExtId;
    public char* m_sDateOfBirth;
    public char* m_sUniqueID;
    public char* m_sDentist;
    public char* m_sPictureGUID;
    public SiCRTPortalComRestorationInfo* m_pRestorations;
    public int m_nRestorations;
}

public static unsafe class SiCRTPortal
{
    /// <summary>Sends the portal control data to every registered handler.</summary>
    public static void SendControl(SiCPortalControlData data)
    {
        var blocks = new List<System.IntPtr>();
        var msg = new SiCRTMessageGUIPortalControlLevel3();
        msg.m_base.m_nType = SiCRTMessageGUIPortalControlLevel3.MessageType;
        msg.m_infoConfig = NewConfig(blocks, data.m_infoConfig);
        msg.m_infoProduct = NewProduct(blocks, data.m_infoProduct);
        if (data.m_infoConfigGui != null)
        {
            var gui = (SiCRTPortalGuiConfigurationInfo*)Alloc(blocks, sizeof(SiCRTPortalGuiConfigurationInfo));
            gui->m_sDownloadFolderAssembly = Str(blocks, data.m_infoConfigGui.m_sDownloadFolderAssembly);
            gui->m_sDownloadFolderRestoration = Str(blocks, data.m_infoConfigGui.m_sDownloadFolderRestoration);
            gui->m_sWebServiceURL = Str(blocks, data.m_infoConfigGui.m_sWebServiceURL);
            msg.m_pInfoConfigGui = gui;
        }
        SendAndFree(&msg.m_base, blocks);
    }

    /// <summary>Sends a portal order to every registered handler.</summary>
    public static void SendOrder(SiCPortalOrder order)
    {
        var blocks = new List<System.IntPtr>();
        var msg = new SiCRTMessageGUIPortalOrderLevel3();
        msg.m_base.m_nType = SiCRTMessageGUIPortalOrderLevel3.MessageType;
        msg.m_infoConfig = NewConfig(blocks, order.m_infoConfig);
        msg.m_infoProduct = NewProduct(blocks, order.m_infoProduct);
        msg.m_sFileName = Str(blocks, order.m_infoFile?.m_sFileName);
        msg.m_sFileGUID = Str(blocks, order.m_infoFile?.m_sGUID);
        var patient = order.m_infoPatient;
        msg.m_sFirstName = Str(blocks, patient?.m_sFirstName);
        msg.m_sLastName = Str(blocks, patient?.m_sLastName);
        msg.m_sExtId = Str(blocks, patient?.m_sExtId);
        msg.m_sDateOfBirth = Str(blocks, patient?.m_sDateOfBirth);
        msg.m_sUniqueID = Str(blocks, patient?.m_sUniqueID);
        msg.m_sDentist = Str(blocks, patient?.m_sDentist);
        msg.m_sPictureGUID = Str(blocks, patient?.m_sPictureGUID);
        var restorations = order.m_lstRestorations ?? new List<SiCPortalOrder.SiSPortalComRestorationInfo>();
        msg.m_nRestorations = restorations.Count;
        msg.m_pRestorations = (SiCRTPortalComRestorationInfo*)Alloc(blocks, restorations.Count * sizeof(SiCRTPortalComRestorationInfo));
        for (int i = 0; i < restorations.Count; i++)
        {
            var r = restorations[i];
            var p = &msg.m_pRestorations[i];
            p->m_sMaterialType = Str(blocks, r.m_material?.m_sMaterialType);
            p->m_sCompany = Str(blocks, r.m_material?.m_sCompany);
            p->m_sMaterial = Str(blocks, r.m_material?.m_sMaterial);
            p->m_sShadeFinalGuide = Str(blocks, r.m_shadeFinal?.m_sShadeGuide);
            p->m_sShadeFinalColor = Str(blocks, r.m_shadeFinal?.m_sShadeColor);
            p->m_sShadeStumpGuide = Str(blocks, r.m_shadeStump?.m_sShadeGuide);
            p->m_sShadeStumpColor = Str(blocks, r.m_shadeStump?.m_sShadeColor);
            var elements = r.m_lstElements ?? new List<SiCPortalOrder.SiSPortalComRestorationElement>();
            p->m_nElements = elements.Count;
            p->m_pElements = (SiCRTPortalComRestorationElement*)Alloc(blocks, elements.Count * sizeof(SiCRTPortalComRestorationElement));
            for (int e = 0; e < elements.Count; e++)
            {
                p->m_pElements[e].m_sRestorationType = Str(blocks, elements[e].m_sRestorationType);
                p->m_pElements[e].m_sDesignMode = Str(blocks, elements[e].m_sDesignMode);
                p->m_pElements[e].m_iToothNumber = elements[e].m_iToothNumber;
            }
        }
        SendAndFree(&msg.m_base, blocks);
    }

    /// <summary>
    /// The control data and the order carry configuration and product infos of the same shape in
    /// distinct types, so they are read by member name.
    /// </summary>
    private static SiCRTPortalComConfigurationInfo NewConfig(List<System.IntPtr> blocks, dynamic config)
    {
        var info = new SiCRTPortalComConfigurationInfo();
        if (config == null)
            return info;
        int count = config.m_lstInfoDongle != null ? config.m_lstInfoDongle.Count : 0;
        info.m_nDongles = count;
        info.m_pDongles = (SiCRTPortalComDongleInfo*)Alloc(blocks, count * sizeof(SiCRTPortalComDongleInfo));
        for (int i = 0; i < count; i++)
            info.m_pDongles[i].m_sGUID = Str(blocks, (string)config.m_lstInfoDongle[i]?.m_sGUID);
        if (config.m_infoCamera != null)
        {
            info.m_sCamera = Str(blocks, (string)config.m_infoCamera.m_sCamera);
            info.m_sSerialNumber = Str(blocks, (string)config.m_infoCamera.m_sSerialNumber);
        }
        dynamic system = config.m_infoSystem;
        if (system != null)
        {
            info.m_sMachineName = Str(blocks, (string)system.m_sMachineName);
            info.m_sVendorName = Str(blocks, (string)system.m_sVendorName);
            info.m_sModelName = Str(blocks, (string)system.m_sModelName);
            info.m_iCPUCount = system.m_iCPUCount;
            info.m_iCPUSpeed = system.m_iCPUSpeed;
            info.m_sFeature = Str(blocks, (string)system.m_sFeature);
            info.m_sOperatingSystem = Str(blocks, (string)system.m_sOperatingSystem);
        }
        return info;
    }

    private static SiCRTPortalComProductInfo NewProduct(List<System.IntPtr> blocks, dynamic product)
    {
        var info = new SiCRTPortalComProductInfo();
        if (product != null)
        {
            info.m_sProduct = Str(blocks, (string)product.m_sProduct);
            info.m_sVersion = Str(blocks, (string)product.m_sVersion);
        }
        return info;
    }

    private static void* Alloc(List<System.IntPtr> blocks, int nSize)
    {
        void* p = Module1.@new(System.Math.Max(nSize, 1));
        blocks.Add((System.IntPtr)p);
        return p;
    }

    private static char* Str(List<System.IntPtr> blocks, string s)
    {
        char* p = Module1.NewString(s);
        if (p != null)
            blocks.Add((System.IntPtr)p);
        return p;
    }

    private static void SendAndFree(SiCRTMessageBase* pMessage, List<System.IntPtr> blocks)
    {
        try
        {
            SiCRTMessageDispatcher.Send(pMessage);
        }
        finally
        {
            foreach (System.IntPtr p in blocks)
                Module1.delete((void*)p);
        }
    }
}
