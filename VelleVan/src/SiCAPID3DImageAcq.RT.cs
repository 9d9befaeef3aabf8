using System;

namespace VelleVan
{
    public partial class SiCAPID3DImageAcq
    {
        /// <summary>
        /// Asks the renderer for an acquisition view in the host window; zero when it refuses.
        /// </summary>
        public IntPtr Create(IntPtr hwndWPFFrame, String sWndHostName, Int32 nInitClientWidth, Int32 nInitClientHeight)
        {
            m_hWndDirect3D = SiCRTRenderer.CreateView(hwndWPFFrame, sWndHostName, nInitClientWidth, nInitClientHeight);
            return m_hWndDirect3D;
        }

        public void Destroy()
        {
            if (m_hWndDirect3D != IntPtr.Zero)
            {
                SiCRTRenderer.DestroyView(m_hWndDirect3D);
                m_hWndDirect3D = IntPtr.Zero;
            }
        }
    }
}
