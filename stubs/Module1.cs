// Stand-in for the native runtime's memory functions and the native structs that VelleVan's
// msclr/interop handles point to. Native types live in the global namespace, as C++ types do.
using System;
using System.Runtime.InteropServices;

public unsafe struct NativeBuffer { public void* m_pData; public int m_nSize; }
public struct NativeRecord { public int m_nId; }
public struct NativeSession { public int m_nId; }
public struct NativeDevice { public int m_nId; }
public struct NativeSettings { public int m_nId; }
public struct NativeList { public int m_nId; }
public struct NativeChannel { public int m_nId; }
public struct NativeProfile { public int m_nId; }
public struct NativeToken { public int m_nId; }
public struct NativeProperty { public int m_nId; }
public struct NativeQueue { public int m_nId; }
public struct NativeTable { public int m_nId; }
public struct NativeStream { public int m_nId; }
public struct NativeRegion { public int m_nId; }
public struct NativeVector { public int m_nId; }
public struct NativeBufferList { public int m_nId; }
public struct SiSInterfaceDescItem { public int m_nId; }
public struct SiSComPortDescItem { public int m_nId; }
public struct SiSBaudRateDescItem { public int m_nId; }
public struct SiSAddDeviceInfo { public int m_nId; }
public struct SiSDeviceConfigurationMCL { public int m_nId; }
public struct SiSDeviceConfigurationMCXL { public int m_nId; }
public struct SiSViewOptionsItemInfo { public int m_nId; }
public struct SiSParameterGroupItemInfo { public int m_nId; }
public struct SiSTiBaseCompanyInfo { public int m_nId; }
public struct SiSTiBase { public int m_nId; }
public struct SiSThumbnailFilterInfo { public int m_nId; }
public struct SiSThumbnailModifyInfo { public int m_nId; }
public struct SiSThumbnailOptionsInfo { public int m_nId; }
public struct SiSAcqAddAreaInfo { public int m_nId; }
public struct SiSThumbnailSelectInfo { public int m_nId; }
public struct SiSMaterialClassInfo { public int m_nId; }

public static unsafe class Module1
{
    /// <summary>Allocates a block as the runtime does; delete releases it.</summary>
    public static void* @new(int nSize) { return (void*)Marshal.AllocHGlobal(nSize); }

    public static void delete(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    // Destructors: a struct releases what it owns; only NativeBuffer owns a block.
    public static void _Dest_T_SiGLFree(NativeBuffer* p) { delete(p->m_pData); p->m_pData = null; p->m_nSize = 0; }
    public static void _Dest_T_SiInitDev(NativeRecord* p) { }
    public static void _Dest_T_SiSetCurComPort(NativeSession* p) { }
    public static void _Dest_T_SiSetBaudRate(NativeDevice* p) { }
    public static void _Dest_T_SiSAddDevice(SiSAddDeviceInfo* p) { }
    public static void _Dest_T_SiSCheckDeviceConnection(NativeSettings* p) { }
    public static void _Dest_T_PrepareDoubleLineBuffer(NativeList* p) { }
    public static void _Dest_T_SiSGetDeviceConfigurationMCL(SiSDeviceConfigurationMCL* p) { }
    public static void _Dest_T_SiGetLastError(NativeChannel* p) { }
    public static void _Dest_T_SiSGetDeviceConfigurationMCXL(SiSDeviceConfigurationMCXL* p) { }
    public static void _Dest_T_SiSSetSensorTemperatureParams(NativeProfile* p) { }
    public static void _Dest_T_SiSGetSensorTemperatureParams(NativeToken* p) { }
    public static void _Dest_T_SiSGetBaseCompanyInfo(NativeProperty* p) { }
    public static void _Dest_T_SiS_EVT_DestroyCam2(NativeQueue* p) { }
    public static void _Dest_T_SiSReadThumbnailImage(NativeTable* p) { }
    public static void _Dest_T_SiSDefaultThumbnailImage(NativeStream* p) { }
    public static void _Dest_T_SiS_CNV_SetSleepMode2(NativeRegion* p) { }
    public static void _Dest_T_SiSThumbnailImage(NativeVector* p) { }
    public static void _Dest_T_SiS_CNV_ExecSyncCroppingOption(NativeBufferList* p) { }

    /// <summary>Copies a string into a runtime-allocated UTF-16 block (null stays null).</summary>
    public static char* NewString(string s) { return s == null ? null : (char*)Marshal.StringToHGlobalUni(s); }

    public static string ToManaged(char* s) { return s == null ? null : new string(s); }
}
