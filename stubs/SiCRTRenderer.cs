// Stand-in for the native runtime's renderer: it draws nothing. It creates view handles inside a
// host window, keeps one record per view (host, name, size, the window messages it was given and
// the 3D-mouse state) and releases views again.
using System;
using System.Collections.Generic;

public class SiCRTRendererView
{
    public IntPtr m_hWndHost;
    public string m_sName;
    public int m_nWidth;
    public int m_nHeight;
    public bool m_bSpaceballActive;
    public readonly List<int> m_lstMessages = new List<int>();
}

public static class SiCRTRenderer
{
    private const int WM_SIZE = 0x0005;
    private static readonly Dictionary<IntPtr, SiCRTRendererView> s_views = new Dictionary<IntPtr, SiCRTRendererView>();
    private static long s_nextHandle = 0x10000;

    /// <summary>Creates a view in the host window; returns its window handle, zero for no host window.</summary>
    public static IntPtr CreateView(IntPtr hWndHost, string sName, int nWidth, int nHeight)
    {
        if (hWndHost == IntPtr.Zero)
            return IntPtr.Zero;
        lock (s_views)
        {
            var hWnd = new IntPtr(s_nextHandle += 0x10);
            s_views.Add(hWnd, new SiCRTRendererView { m_hWndHost = hWndHost, m_sName = sName, m_nWidth = nWidth, m_nHeight = nHeight });
            return hWnd;
        }
    }

    public static bool DestroyView(IntPtr hWnd)
    {
        lock (s_views)
            return s_views.Remove(hWnd);
    }

    public static SiCRTRendererView GetView(IntPtr hWnd)
    {
        lock (s_views)
            return s_views.TryGetValue(hWnd, out SiCRTRendererView view) ? view : null;
    }

    /// <summary>Records a window message for the view; WM_SIZE also resizes it.</summary>
    public static bool PostMessage(IntPtr hWnd, int nMessage, IntPtr wParam, IntPtr lParam)
    {
        return SendMessage(hWnd, nMessage, wParam, lParam) != IntPtr.Zero;
    }

    /// <summary>Answers with the number of messages the view has been given so far, zero for an unknown view.</summary>
    public static IntPtr SendMessage(IntPtr hWnd, int nMessage, IntPtr wParam, IntPtr lParam)
    {
        SiCRTRendererView view = GetView(hWnd);
        if (view == null)
            return IntPtr.Zero;
        lock (view.m_lstMessages)
        {
            view.m_lstMessages.Add(nMessage);
            if (nMessage == WM_SIZE)
            {
                view.m_nWidth = (int)((long)lParam & 0xFFFF);
                view.m_nHeight = (int)(((long)lParam >> 16) & 0xFFFF);
            }
            return new IntPtr(view.m_lstMessages.Count);
        }
    }

    public static bool SetSpaceballActive(IntPtr hWnd, bool bActive)
    {
        SiCRTRendererView view = GetView(hWnd);
        if (view == null)
            return false;
        view.m_bSpaceballActive = bActive;
        return true;
    }

    public static bool IsSpaceballActive(IntPtr hWnd)
    {
        SiCRTRendererView view = GetView(hWnd);
        return view != null && view.m_bSpaceballActive;
    }
}
