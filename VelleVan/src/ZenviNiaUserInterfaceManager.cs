/*
 * Keeps one shared manager that creates, caches and destroys D3D image scenes and acquisition
 * views, each keyed by an enum value so that at most one object exists per key. Callers create a
 * view through a Create method, then reach it by key for message dispatch and spaceball control,
 * and remove it with a Destroy method, which also disposes it. Creating the main scene moves
 * spaceball focus to it. Two callback objects take delegates matched by exact delegate type and
 * are disposed with the manager.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using VelleVan.Consts;

namespace VelleVan
{
    public sealed class ZenviNiaUserInterfaceManager : IDisposable
    {
        /// <summary>
        /// Returns the instance built during type initialization; the public constructor can still
        /// make separate instances that do not share its maps.
        /// </summary>
        public static ZenviNiaUserInterfaceManager Instance
        {
            get
            {
                return instance;
            }
        }


        public ZenviNiaUserInterfaceManager()
        {
            m_dictScenes = new Dictionary<ED3DImageScenes, SiCAPID3DImageScene>();
            m_dictAcq = new Dictionary<ED3DImageAcq, SiCAPID3DImageAcq>();
            m_showUserNotificationCallback = new ZenviNiaShowUserNotificationCallback();
            m_getSystemInformationManagerValueCallback = new ZenviNiaGetSystemInformationManagerValueCallback();
        }



        ~ZenviNiaUserInterfaceManager()
        {
            Dispose(false);
        }



        /// <summary>
        /// Returns true only on the first call; later calls return false and change nothing.
        /// </summary>
        public bool InitInstance()
        {
            if(m_bInited)
                return false;

            m_bInited = true;

            return true;
        }



        public bool IsInited()
        {
            return m_bInited;
        }


        public SiCAPID3DImageScene CreateD3DImageScene(ED3DImageScenes eD3DScene, IntPtr hwndWPFFrame, String sWndHostName, Int32 nInitClientWidth, Int32 nInitClientHeight)
        {
            // An existing scene for the key is returned as it is, so on repeat calls the window
            // and size arguments are ignored.
            SiCAPID3DImageScene pCAPID3DScene = GetD3DImageScene(eD3DScene);

            if(pCAPID3DScene != null)
                return pCAPID3DScene;

            pCAPID3DScene = new SiCAPID3DImageScene(eD3DScene);

            // The handle returned by Create decides success: a zero handle keeps the new scene out
            // of the map and returns null, so a later call for the same key tries again.
            if(pCAPID3DScene.Create(hwndWPFFrame, sWndHostName, nInitClientWidth, nInitClientHeight) != IntPtr.Zero)
            {
                m_dictScenes.Add(eD3DScene, pCAPID3DScene);

                // Only the main scene takes spaceball focus on creation, which first turns off the
                // preview scene's spaceball.
                if(eD3DScene == ED3DImageScenes.eD3DIS_Main)
                    ActivateSpaceball(ED3DImageScenes.eD3DIS_Main);

                return pCAPID3DScene;
            }

            return null;
        }


        public SiCAPID3DImageAcq CreateD3DImageAcq(ED3DImageAcq eD3DAcq, IntPtr hwndWPFFrame, String sWndHostName, Int32 nInitClientWidth, Int32 nInitClientHeight)
        {
            SiCAPID3DImageAcq pCAPID3DAcq = GetD3DImageAcq(eD3DAcq);

            if(pCAPID3DAcq != null)
                return pCAPID3DAcq;

            pCAPID3DAcq = new SiCAPID3DImageAcq(eD3DAcq);

            // Same rule as for scenes, a nonzero handle means the view is stored, but acquisition
            // views get no spaceball step.
            if(pCAPID3DAcq.Create(hwndWPFFrame, sWndHostName, nInitClientWidth, nInitClientHeight) != IntPtr.Zero)
            {
                m_dictAcq.Add(eD3DAcq, pCAPID3DAcq);

                return pCAPID3DAcq;
            }

            return null;
        }


        public SiCAPID3DImageScene GetD3DImageScene(ED3DImageScenes eD3DScene)
        {
            SiCAPID3DImageScene pCAPID3DScene = null;

            // An absent key yields null, so callers test for null rather than catching
            // KeyNotFoundException.
            if(m_dictScenes.ContainsKey(eD3DScene) == false)
                return null;

            if(m_dictScenes.TryGetValue(eD3DScene, out pCAPID3DScene) == true)
                return pCAPID3DScene;

            return null;
        }


        public SiCAPID3DImageAcq GetD3DImageAcq(ED3DImageAcq eD3DAcq)
        {
            SiCAPID3DImageAcq pCAPID3DAcq = null;

            if(m_dictAcq.ContainsKey(eD3DAcq) == false)
                return null;

            if(m_dictAcq.TryGetValue(eD3DAcq, out pCAPID3DAcq) == true)
                return pCAPID3DAcq;

            return null;
        }


        public void DestroyD3DImageScene(ED3DImageScenes eD3DScene)
        {
            SiCAPID3DImageScene pCAPID3DScene = GetD3DImageScene(eD3DScene);

            // The entry is removed before Dispose, so the key is free for a new Create even if
            // disposal throws; Remove on an absent key does nothing.
            m_dictScenes.Remove(eD3DScene);

            if(pCAPID3DScene != null)
                pCAPID3DScene.Dispose();
        }


        public void DestroyD3DImageAcq(ED3DImageAcq eD3DAcq)
        {
            SiCAPID3DImageAcq pCAPID3DAcq = GetD3DImageAcq(eD3DAcq);

            m_dictAcq.Remove(eD3DAcq);

            if(pCAPID3DAcq != null)
                pCAPID3DAcq.Dispose();
        }


        public void DispatchPostMessage(ED3DImageAcq eD3DAcq, Int32 message, IntPtr wParam, IntPtr lParam)
        {
            SiCAPID3DImageAcq pCAPID3DAcq = GetD3DImageAcq(eD3DAcq);

            if(pCAPID3DAcq == null)
                return;
        }


        public void DispatchPostMessage(ED3DImageScenes eD3DScene, Int32 message, IntPtr wParam, IntPtr lParam)
        {
            SiCAPID3DImageScene pCAPID3DScene = GetD3DImageScene(eD3DScene);

            if(pCAPID3DScene == null)
                return;

            // The message is forwarded unchanged; an unknown key drops it without any signal.
            pCAPID3DScene.DispatchPostMessage(message, wParam, lParam);
        }


        public IntPtr DispatchSendMessage(ED3DImageAcq eD3DAcq, Int32 message, IntPtr wParam, IntPtr lParam)
        {
            SiCAPID3DImageAcq pCAPID3DAcq = GetD3DImageAcq(eD3DAcq);

            if(pCAPID3DAcq == null)
                return IntPtr.Zero;

            return IntPtr.Zero;
        }


        public IntPtr DispatchSendMessage(ED3DImageScenes eD3DScene, Int32 message, IntPtr wParam, IntPtr lParam)
        {
            SiCAPID3DImageScene pCAPID3DScene = GetD3DImageScene(eD3DScene);

            if(pCAPID3DScene == null)
                return IntPtr.Zero;

            // An unknown key returns IntPtr.Zero, which a caller cannot tell apart from a zero
            // result returned by the scene itself.
            return pCAPID3DScene.DispatchSendMessage(message, wParam, lParam);
        }



        public bool IsSpaceballActive(ED3DImageScenes eD3DScene)
        {
            SiCAPID3DImageScene pCAPID3DScene = GetD3DImageScene(eD3DScene);

            if(pCAPID3DScene == null)
                return false;

            return pCAPID3DScene.IsSpaceballActive();
        }



        /// <summary>
        /// Example: requesting eD3DIS_3DPreview turns off the preview scene, then the main scene,
        /// then turns the preview back on and returns its result. If no scene exists for the
        /// requested key, both are still turned off and false is returned; scenes under other keys
        /// are not touched.
        /// </summary>
        public bool ActivateSpaceball(ED3DImageScenes eD3DScene)
        {
            SiCAPID3DImageScene pCAPID3DScene3DPreview = null, pCAPID3DSceneMain = null, pCAPID3DScene = null;

            pCAPID3DScene3DPreview = null;
            
            if(m_dictScenes.ContainsKey(ED3DImageScenes.eD3DIS_3DPreview) == true)
            {
                if(m_dictScenes.TryGetValue(ED3DImageScenes.eD3DIS_3DPreview, out pCAPID3DScene3DPreview) == false)
                    pCAPID3DScene3DPreview = null;
            }

            if(pCAPID3DScene3DPreview != null)
                pCAPID3DScene3DPreview.ActivateSpaceball(false);


            pCAPID3DSceneMain = null;

            if(m_dictScenes.ContainsKey(ED3DImageScenes.eD3DIS_Main) == true)
            {
                if(m_dictScenes.TryGetValue(ED3DImageScenes.eD3DIS_Main, out pCAPID3DSceneMain) == false)
                    pCAPID3DSceneMain = null;
            }

            if(pCAPID3DSceneMain != null)
                pCAPID3DSceneMain.ActivateSpaceball(false);


            pCAPID3DScene = GetD3DImageScene(eD3DScene);

            if(pCAPID3DScene == null)
                return false;

            return pCAPID3DScene.ActivateSpaceball(true);
        }



        public bool RegisterDelegate(Delegate theDelegate)
        {
            // Matches the exact runtime delegate type; any other delegate type returns false, and
            // a null argument throws at GetType.
            if(theDelegate.GetType() == typeof(ZenviNiaShowUserNotificationCallback.Delegate))
                return m_showUserNotificationCallback.Register(theDelegate);
            else if(theDelegate.GetType() == typeof(ZenviNiaGetSystemInformationManagerValueCallback.Delegate))
                return m_getSystemInformationManagerValueCallback.Register(theDelegate);

            return false;
        }

        public void UnregisterDelegate(Delegate theDelegate)
        {
            // The passed delegate only selects the callback by its type; Unregister takes no
            // argument, so whatever was registered for that type is cleared.
            if(theDelegate.GetType() == typeof(ZenviNiaShowUserNotificationCallback.Delegate))
                m_showUserNotificationCallback.Unregister();
            else if(theDelegate.GetType() == typeof(ZenviNiaGetSystemInformationManagerValueCallback.Delegate))
                m_getSystemInformationManagerValueCallback.Unregister();
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The callbacks are released only on an explicit Dispose; the finalizer passes false
            // and nothing runs here.
            if(disposing)
            {
                try
                {
                }
                finally
                {
                    // Nested finally blocks make the notification callback dispose even if
                    // disposing the system-information callback throws.
                    try
                    {
                        if(m_getSystemInformationManagerValueCallback != null)
                            m_getSystemInformationManagerValueCallback.Dispose();
                    }
                    finally
                    {
                        if(m_showUserNotificationCallback != null)
                            m_showUserNotificationCallback.Dispose();
                    }
                }
            }
        }



        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }



        /// <summary>
        /// Set once by InitInstance; nothing shown resets it.
        /// </summary>
        protected bool m_bInited;
        /// <summary>
        /// Holds one scene per enum key, added by CreateD3DImageScene and removed by
        /// DestroyD3DImageScene.
        /// </summary>
        protected readonly Dictionary<ED3DImageScenes, SiCAPID3DImageScene> m_dictScenes;
        protected readonly Dictionary<ED3DImageAcq, SiCAPID3DImageAcq> m_dictAcq;
        protected readonly ZenviNiaShowUserNotificationCallback m_showUserNotificationCallback;
        protected readonly ZenviNiaGetSystemInformationManagerValueCallback m_getSystemInformationManagerValueCallback;

        private static readonly ZenviNiaUserInterfaceManager instance = new ZenviNiaUserInterfaceManager();
    }
}
