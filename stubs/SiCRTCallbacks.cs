// Stand-in for the native runtime's user-notification and system-information callbacks: the
// native data structs, the registration of one callback pointer each, and raising them with the
// data the caller gives.
using System;

public unsafe struct SiSUserNotificationData
{
    public int eSubsystem;
    public int eType;
    public int eAction;
    public int eFlags;
    public int eTargetArea;
    public char* sTargetID;
    public char* sCallGUID;
    public char* sConfirmTooltip;
    public uint uiAutoConfirmTimeout;
    public int eResult;
    public uint uiThreadID;
}

/// <summary>sValue is set by the callee, in a block from Module1.NewString that the runtime deletes.</summary>
public unsafe struct SiSSystemInformationManagerData
{
    public char* sProperty;
    public char* sValue;
    public byte bUpdateFirst;
}

public static unsafe class SiCRTCallbacks
{
    private static IntPtr s_pfnShowUserNotification;
    private static IntPtr s_pfnGetSystemInformationManagerValue;

    public static bool SetShowUserNotificationCallback(IntPtr pfn) { s_pfnShowUserNotification = pfn; return true; }

    public static bool SetGetSystemInformationManagerValueCallback(IntPtr pfn) { s_pfnGetSystemInformationManagerValue = pfn; return true; }

    /// <summary>Raises a user notification; false when no callback is registered.</summary>
    public static bool ShowUserNotification(SiSUserNotificationData data)
    {
        IntPtr pfn = s_pfnShowUserNotification;
        if (pfn == IntPtr.Zero)
            return false;
        ((delegate* unmanaged[Cdecl]<SiSUserNotificationData*, void>)pfn)(&data);
        return true;
    }

    /// <summary>Asks for a system-information value; null when no callback is registered or none was set.</summary>
    public static string GetSystemInformationManagerValue(string sProperty, bool bUpdateFirst)
    {
        IntPtr pfn = s_pfnGetSystemInformationManagerValue;
        if (pfn == IntPtr.Zero)
            return null;
        var data = new SiSSystemInformationManagerData { sProperty = Module1.NewString(sProperty), bUpdateFirst = (byte)(bUpdateFirst ? 1 : 0) };
        try
        {
            ((delegate* unmanaged[Cdecl]<SiSSystemInformationManagerData*, void>)pfn)(&data);
            return Module1.ToManaged(data.sValue);
        }
        finally
        {
            Module1.delete(data.sProperty);
            Module1.delete(data.sValue);
        }
    }
}
