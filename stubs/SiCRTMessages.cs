// Stand-in for the native runtime's message system: the RT's message structs and its dispatcher,
// which keeps the callback pointers registered per message type and delivers every posted or sent
// message to them with the data it carries. The stand-in has no message loop of its own, so a
// posted message is delivered at once, as a sent one is.
using System;
using System.Collections.Generic;

/// <summary>Header of every RT message.</summary>
public struct SiCRTMessageBase { public int m_nType; }

public struct SiCRTMessageGUIEnableWindowCADLevel2
{
    public const int MessageType = 1;
    public SiCRTMessageBase m_base;
    public int m_eElement;
    public byte m_bEnableWindow;
    public SiCRTMessageGUIEnableWindowCADLevel2(int eElement, bool bEnableWindow)
    { m_base.m_nType = MessageType; m_eElement = eElement; m_bEnableWindow = (byte)(bEnableWindow ? 1 : 0); }
}

public struct SiCRTMessageGUIEnableWindowCAILevel2
{
    public const int MessageType = 2;
    public SiCRTMessageBase m_base;
    public int m_eElement;
    public byte m_bEnableWindow;
    public SiCRTMessageGUIEnableWindowCAILevel2(int eElement, bool bEnableWindow)
    { m_base.m_nType = MessageType; m_eElement = eElement; m_bEnableWindow = (byte)(bEnableWindow ? 1 : 0); }
}

public struct SiCRTMessageGUIEnableWindowCAMLevel2
{
    public const int MessageType = 3;
    public SiCRTMessageBase m_base;
    public int m_eElement;
    public byte m_bEnableWindow;
    public SiCRTMessageGUIEnableWindowCAMLevel2(int eElement, bool bEnableWindow)
    { m_base.m_nType = MessageType; m_eElement = eElement; m_bEnableWindow = (byte)(bEnableWindow ? 1 : 0); }
}

/// <summary>The administration message keeps its element as a 64-bit value.</summary>
public struct DrameTecMessageGUIEnableWindowAdministrationLevel2
{
    public const int MessageType = 4;
    public SiCRTMessageBase m_base;
    public long m_eElement;
    public byte m_bEnableWindow;
    public DrameTecMessageGUIEnableWindowAdministrationLevel2(long eElement, bool bEnableWindow)
    { m_base.m_nType = MessageType; m_eElement = eElement; m_bEnableWindow = (byte)(bEnableWindow ? 1 : 0); }
}

public static unsafe class NativeMessageAccess
{
    public static void* GetElement(DrameTecMessageGUIEnableWindowAdministrationLevel2* pMessage)
    {
        return &pMessage->m_eElement;
    }
}

public static class NativeTypeConvert
{
    public static int ToManagedElement(long eElement) { return checked((int)eElement); }
}

public static unsafe class SiCRTMessageDispatcher
{
    private struct Registration { public int nType; public IntPtr pfnCallback; public IntPtr pfnSetMessage; }

    private static readonly List<Registration> s_registrations = new List<Registration>();

    /// <summary>
    /// Keeps pfnCallback for messages of nType. pfnSetMessage, where given, is handed each message
    /// before the callback runs and answers the message it held; that one is handed back after.
    /// </summary>
    public static bool RegisterCallback(int nType, IntPtr pfnCallback, IntPtr pfnSetMessage)
    {
        lock (s_registrations)
        {
            if (pfnCallback == IntPtr.Zero || s_registrations.Exists(r => r.nType == nType && r.pfnCallback == pfnCallback))
                return false;
            s_registrations.Add(new Registration { nType = nType, pfnCallback = pfnCallback, pfnSetMessage = pfnSetMessage });
            return true;
        }
    }

    public static void UnregisterCallback(int nType, IntPtr pfnCallback)
    {
        lock (s_registrations)
            s_registrations.RemoveAll(r => r.nType == nType && r.pfnCallback == pfnCallback);
    }

    public static void Post(SiCRTMessageBase* pMessage) { Deliver(pMessage); }

    public static void Send(SiCRTMessageBase* pMessage) { Deliver(pMessage); }

    private static void Deliver(SiCRTMessageBase* pMessage)
    {
        if (pMessage == null)
            return;
        Registration[] targets;
        lock (s_registrations)
            targets = s_registrations.FindAll(r => r.nType == pMessage->m_nType).ToArray();
        foreach (Registration r in targets)
        {
            var setMessage = (delegate* unmanaged[Cdecl]<SiCRTMessageBase*, SiCRTMessageBase*>)r.pfnSetMessage;
            SiCRTMessageBase* pHeld = setMessage != null ? setMessage(pMessage) : null;
            switch (pMessage->m_nType)
            {
                case SiCRTMessageGUIEnableWindowCADLevel2.MessageType:
                case SiCRTMessageGUIEnableWindowCAILevel2.MessageType:
                case SiCRTMessageGUIEnableWindowCAMLevel2.MessageType:
                    var pEnable = (SiCRTMessageGUIEnableWindowCADLevel2*)pMessage;
                    ((delegate* unmanaged[Cdecl]<int, byte, void>)r.pfnCallback)(pEnable->m_eElement, pEnable->m_bEnableWindow);
                    break;
                case DrameTecMessageGUIEnableWindowAdministrationLevel2.MessageType:
                    var pAdmin = (DrameTecMessageGUIEnableWindowAdministrationLevel2*)pMessage;
                    ((delegate* unmanaged[Cdecl]<int, byte, void>)r.pfnCallback)(NativeTypeConvert.ToManagedElement(pAdmin->m_eElement), pAdmin->m_bEnableWindow);
                    break;
                default:
                    ((delegate* unmanaged[Cdecl]<SiCRTMessageBase*, void>)r.pfnCallback)(pMessage);
                    break;
            }
            if (setMessage != null)
                setMessage(pHeld);
        }
    }
}
