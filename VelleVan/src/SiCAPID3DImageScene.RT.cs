using System;
using VelleVan.Types;

namespace VelleVan
{
    /// <summary>
    /// SiCAPID3DImageScene: the scene's view in the RT's renderer
    /// </summary>
    public partial class SiCAPID3DImageScene
    {
        /// <summary>
        /// Asks the renderer for a view in the host window; returns its window handle, zero when
        /// the renderer refuses.
        /// </summary>
        public unsafe IntPtr Create(IntPtr hwndWPFFrame, String sWndHostName, Int32 nInitClientWidth, Int32 nInitClientHeight)
        {
            m_hWndDirect3D = (HWND__*)SiCRTRenderer.CreateView(hwndWPFFrame, sWndHostName, nInitClientWidth, nInitClientHeight);
            return (IntPtr)m_hWndDirect3D;
        }

        public unsafe void Destroy()
        {
            if (m_hWndDirect3D != null)
            {
                SiCRTRenderer.DestroyView((IntPtr)m_hWndDirect3D);
                m_hWndDirect3D = null;
            }
        }

        public unsafe void DispatchPostMessage(Int32 message, IntPtr wParam, IntPtr lParam)
        {
            SiCRTRenderer.PostMessage((IntPtr)m_hWndDirect3D, message, wParam, lParam);
        }

        public unsafe IntPtr DispatchSendMessage(Int32 message, IntPtr wParam, IntPtr lParam)
        {
            return SiCRTRenderer.SendMessage((IntPtr)m_hWndDirect3D, message, wParam, lParam);
        }

        public unsafe Boolean IsSpaceballActive()
        {
            return SiCRTRenderer.IsSpaceballActive((IntPtr)m_hWndDirect3D);
        }

        public unsafe Boolean ActivateSpaceball(Boolean bActivate)
        {
            return SiCRTRenderer.SetSpaceballActive((IntPtr)m_hWndDirect3D, bActivate);
        }
    }//class
}//ns
