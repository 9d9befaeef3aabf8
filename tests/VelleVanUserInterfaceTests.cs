/*
 * xUnit tests that drive the shared user interface manager through creating, looking up, messaging
 * and destroying scene and acquisition views, moving spaceball focus between scenes, and runtime
 * callbacks that reach registered delegates. Every test reads the same singleton, so state left by
 * one test is visible to the next. Dispose runs after each test and destroys the main scene, the
 * preview scene and the main acquisition view.
 */
using System;
using VelleVan;
using VelleVan.Consts;
using Xunit;

namespace Tests
{
    public unsafe class VelleVanUserInterfaceTests : IDisposable
    {
        /// <summary>
        /// Win32 message id for a resize; its lParam carries width in the low word and height in
        /// the high word.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        /// <summary>
        /// Instance is shared by all tests, which is why Dispose must clear the views each test
        /// creates.
        /// </summary>
        private readonly ZenviNiaUserInterfaceManager ui = ZenviNiaUserInterfaceManager.Instance;
        /// <summary>
        /// Any nonzero handle serves as the host window, since a zero handle makes creation return
        /// null.
        /// </summary>
        private static readonly IntPtr Host = new IntPtr(0x4242);

        public void Dispose()
        {
            // Destroys whatever views the finished test left, so the next test starts with no
            // tracked views.
            ui.DestroyD3DImageScene(ED3DImageScenes.eD3DIS_Main);
            ui.DestroyD3DImageScene(ED3DImageScenes.eD3DIS_3DPreview);
            ui.DestroyD3DImageAcq(ED3DImageAcq.eD3DIA_Main);
        }

        [Fact]
        public void ViewsAreCreatedTrackedDispatchedToAndDestroyed()
        {
            SiCAPID3DImageScene scene = ui.CreateD3DImageScene(ED3DImageScenes.eD3DIS_Main, Host, "Main", 640, 480);
            SiCAPID3DImageAcq acq = ui.CreateD3DImageAcq(ED3DImageAcq.eD3DIA_Main, Host, "Acq", 320, 240);
            Assert.NotNull(scene);
            Assert.Same(scene, ui.GetD3DImageScene(ED3DImageScenes.eD3DIS_Main));
            Assert.Same(acq, ui.GetD3DImageAcq(ED3DImageAcq.eD3DIA_Main));

            // lParam packs width 800 into the low 16 bits and height 300 into the high 16 bits:
            // (300 << 16) | 800 = 19661600.
            ui.DispatchPostMessage(ED3DImageScenes.eD3DIS_Main, WM_SIZE, IntPtr.Zero, new IntPtr((300 << 16) | 800));
            // the renderer answers with the number of messages its view has been given
            Assert.Equal(new IntPtr(2), ui.DispatchSendMessage(ED3DImageScenes.eD3DIS_Main, 0x0100, IntPtr.Zero, IntPtr.Zero));

            // After destroy, lookups return null while the test still holds the old scene object.
            ui.DestroyD3DImageScene(ED3DImageScenes.eD3DIS_Main);
            ui.DestroyD3DImageAcq(ED3DImageAcq.eD3DIA_Main);
            Assert.Null(ui.GetD3DImageScene(ED3DImageScenes.eD3DIS_Main));
            Assert.Null(ui.GetD3DImageAcq(ED3DImageAcq.eD3DIA_Main));
            // the destroyed view is gone from the renderer too
            Assert.Equal(IntPtr.Zero, scene.DispatchSendMessage(0x0100, IntPtr.Zero, IntPtr.Zero));
        }

        [Fact]
        public void RefusedViewIsNotTrackedAndSecondCreateReturnsTheSameView()
        {
            // A zero host handle refuses creation, and the refused view is not tracked afterwards.
            Assert.Null(ui.CreateD3DImageScene(ED3DImageScenes.eD3DIS_Main, IntPtr.Zero, "Main", 640, 480));
            Assert.Null(ui.GetD3DImageScene(ED3DImageScenes.eD3DIS_Main));
            Assert.Null(ui.CreateD3DImageAcq(ED3DImageAcq.eD3DIA_Main, IntPtr.Zero, "Acq", 640, 480));

            SiCAPID3DImageScene first = ui.CreateD3DImageScene(ED3DImageScenes.eD3DIS_Main, Host, "Main", 640, 480);
            // A second create for the same id returns the existing view; the new handle, name and
            // size are ignored.
            Assert.Same(first, ui.CreateD3DImageScene(ED3DImageScenes.eD3DIS_Main, new IntPtr(7), "Other", 1, 1));
        }

        [Fact]
        public void DispatchToAnUntrackedSceneDoesNothing()
        {
            // Nothing is created for the preview scene, so the post is dropped, the send yields
            // zero and no spaceball is active.
            ui.DispatchPostMessage(ED3DImageScenes.eD3DIS_3DPreview, WM_SIZE, IntPtr.Zero, IntPtr.Zero);
            Assert.Equal(IntPtr.Zero, ui.DispatchSendMessage(ED3DImageScenes.eD3DIS_3DPreview, WM_SIZE, IntPtr.Zero, IntPtr.Zero));
            Assert.False(ui.IsSpaceballActive(ED3DImageScenes.eD3DIS_3DPreview));
        }

        [Fact]
        public void SpaceballStaysOnOneSceneAndMovesToANewMainScene()
        {
            ui.CreateD3DImageScene(ED3DImageScenes.eD3DIS_3DPreview, Host, "Preview", 100, 100);
            // Activation succeeds only for a scene that exists.
            Assert.True(ui.ActivateSpaceball(ED3DImageScenes.eD3DIS_3DPreview));
            Assert.True(ui.IsSpaceballActive(ED3DImageScenes.eD3DIS_3DPreview));

            // Creating the main scene moves spaceball focus to it, so only one scene holds it at a
            // time.
            ui.CreateD3DImageScene(ED3DImageScenes.eD3DIS_Main, Host, "Main", 640, 480);
            Assert.True(ui.IsSpaceballActive(ED3DImageScenes.eD3DIS_Main));
            Assert.False(ui.IsSpaceballActive(ED3DImageScenes.eD3DIS_3DPreview));

            ui.DestroyD3DImageScene(ED3DImageScenes.eD3DIS_Main);
            // Once the main scene is destroyed it cannot be activated, and focus does not return
            // to the preview.
            Assert.False(ui.ActivateSpaceball(ED3DImageScenes.eD3DIS_Main));
            Assert.False(ui.IsSpaceballActive(ED3DImageScenes.eD3DIS_3DPreview));
        }

        [Fact]
        public void RuntimeCallbacksReachTheRegisteredDelegates()
        {
            // Captures the data the runtime passes to the notification delegate, checked after the
            // delegates are removed.
            VelleVan.Consts.SiSUserNotificationData got = null;
            var notify = new ZenviNiaShowUserNotificationCallback.Delegate(d => got = d);
            // The delegate writes its answer into sValue, which the runtime call returns.
            var sysInfo = new ZenviNiaGetSystemInformationManagerValueCallback.Delegate(d => d.sValue = d.sProperty + (d.bUpdateFirst ? " (updated)" : "") + " = 4.2");
            Assert.True(ui.RegisterDelegate(notify));
            Assert.True(ui.RegisterDelegate(sysInfo));
            try
            {
                // The struct holds raw char pointers, so the strings are pinned until the call has
                // returned.
                fixed (char* target = "Margin", call = "C-1", tip = "Confirm")
                {
                    SiCRTCallbacks.ShowUserNotification(new SiSUserNotificationData
                    {
                        eSubsystem = (int)EUserNotificationSubsystem.eUNS_Margin,
                        eType = (int)EUserNotificationType.eUNT_IconWarning,
                        eAction = (int)EUserNotificationAction.eUNA_Asynchron,
                        eFlags = (int)(EUserNotificationFlags.eUNF_NoSound | EUserNotificationFlags.eUNF_KeepFlushing),
                        eTargetArea = (int)EUserNotificationTargetArea.eUNTA_RestorationController,
                        sTargetID = target,
                        sCallGUID = call,
                        sConfirmTooltip = tip,
                        uiAutoConfirmTimeout = 30,
                        eResult = (int)EUserNotificationResult.eUNR_WaitContinue,
                        uiThreadID = 77,
                    });
                }
                // "Version" with update requested traces to "Version" + " (updated)" + " = 4.2".
                Assert.Equal("Version (updated) = 4.2", SiCRTCallbacks.GetSystemInformationManagerValue("Version", true));
            }
            finally
            {
                // Unregistering in finally keeps a failing assert from leaving a delegate on the
                // singleton, which would block later registrations of the same kind.
                ui.UnregisterDelegate(notify);
                ui.UnregisterDelegate(sysInfo);
            }
            Assert.Equal(EUserNotificationSubsystem.eUNS_Margin, got.eSubsystem);
            Assert.Equal(EUserNotificationType.eUNT_IconWarning, got.eType);
            Assert.Equal(EUserNotificationAction.eUNA_Asynchron, got.eAction);
            Assert.Equal(EUserNotificationFlags.eUNF_NoSound | EUserNotificationFlags.eUNF_KeepFlushing, got.eFlags);
            Assert.Equal(EUserNotificationTargetArea.eUNTA_RestorationController, got.eTargetArea);
            Assert.Equal("Margin C-1 Confirm 30 77", got.sTargetID + " " + got.sCallGUID + " " + got.sConfirmTooltip + " " + got.uiAutoConfirmTimeout + " " + got.uiThreadID);
            Assert.Equal(EUserNotificationResult.eUNR_WaitContinue, got.eResult);
            // With no delegate registered the runtime call returns null.
            Assert.Null(SiCRTCallbacks.GetSystemInformationManagerValue("Version", false));
        }

        [Fact]
        public void SecondDelegateOfOneKindIsRefusedAndExceptionsGoToOnError()
        {
            Exception reported = null;
            // The error callback is static, so it is reset to null in finally.
            ZenviNiaCallbackProxyBase.SetErrorCallback((sender, e) => reported = e.GetException());
            var failing = new ZenviNiaGetSystemInformationManagerValueCallback.Delegate(d => throw new InvalidOperationException("no " + d.sProperty));
            Assert.True(ui.RegisterDelegate(failing));
            try
            {
                // Only one delegate per kind is accepted while the first stays registered.
                Assert.False(ui.RegisterDelegate(new ZenviNiaGetSystemInformationManagerValueCallback.Delegate(d => d.sValue = "x")));
                // The throwing delegate makes the call return null, and its exception goes to the
                // error callback.
                Assert.Null(SiCRTCallbacks.GetSystemInformationManagerValue("Serial", false));
            }
            finally
            {
                ui.UnregisterDelegate(failing);
                ZenviNiaCallbackProxyBase.SetErrorCallback(null);
            }
            Assert.Equal("no Serial", reported.Message);
        }
    }
}
