using System;
using System.Collections.Generic;
using System.IO;
using ElleTorPortalInterface;
using ElleTorPortalInterface.PortalOrder;
using VelleVan;
using VelleVan.Consts;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public unsafe class VelleVanMessageTests
    {
        /// <summary>
        /// InitInstance is called on every lookup because an earlier test may have run
        /// ExitInstance; once the manager is inited the call just returns false.
        /// </summary>
        private static T Handler<T>() where T : ZenviNiaMessageHandlerBase
        {
            ZenviNiaMessageManager.Instance.InitInstance();
            return (T)ZenviNiaMessageManager.Instance.GetHandler(typeof(T));
        }

        [Fact]
        public void EnableWindowMessagesReachTheDelegateOfTheirHandler()
        {
            var received = new List<string>();
            var cad = Handler<ZenviNiaMessageGUIEnableWindowCADLevel2>();
            var cai = Handler<ZenviNiaMessageGUIEnableWindowCAILevel2>();
            var cam = Handler<ZenviNiaMessageGUIEnableWindowCAMLevel2>();
            var admin = Handler<ZenviNiaMessageGUIEnableWindowAdministrationLevel2>();
            // Each delegate records the element, the flag and what GetElement answers during the
            // callback, which shows that the handler exposes the element being delivered.
            Assert.True(cad.Register(new ZenviNiaMessageGUIEnableWindowCADLevel2.MsgDelegate((e, b) => received.Add(e + " " + b + " " + cad.GetElement()))));
            Assert.True(cai.Register(new ZenviNiaMessageGUIEnableWindowCAILevel2.MsgDelegate((e, b) => received.Add(e + " " + b + " " + cai.GetElement()))));
            Assert.True(cam.Register(new ZenviNiaMessageGUIEnableWindowCAMLevel2.MsgDelegate((e, b) => received.Add(e + " " + b + " " + cam.GetElement()))));
            Assert.True(admin.Register(new ZenviNiaMessageGUIEnableWindowAdministrationLevel2.MsgDelegate((e, b) => received.Add(e + " " + b + " " + admin.GetElement()))));
            try
            {
                cad.Post((object)EWorkflowMessageMapCAD.eWMML2R_Zoom);
                cai.Post(EWorkflowMessageMapLevel2Acquisition.eWMML2A_StartAcquisition);
                cam.Post((object)EWorkflowMessageMapLevel2Mill.eWMML2M_OnStopMilling);
                // The administration message carries its element as 64 bits, which is narrowed
                // back to the enum on delivery.
                admin.Post((object)EWorkflowMessageMapLevel2Administration.eWMML2A_CaseOpen);
                // a message the RT raises itself, with the window disabled
                var native = new SiCRTMessageGUIEnableWindowCADLevel2((int)EWorkflowMessageMapCAD.eWMML2R_SetCamera, false);
                // Only the CAD handler's delegate gets this message, since its type number matches
                // that handler alone; the int comes back as the enum name with the flag false.
                SiCRTMessageDispatcher.Post(&native.m_base);
            }
            finally
            {
                // The delegates are unregistered here because the handlers are shared with later
                // tests.
                cad.UnregisterAll();
                cai.UnregisterAll();
                cam.UnregisterAll();
                admin.UnregisterAll();
            }
            Assert.Equal(new[]
            {
                "eWMML2R_Zoom True eWMML2R_Zoom",
                "eWMML2A_StartAcquisition True eWMML2A_StartAcquisition",
                "eWMML2M_OnStopMilling True eWMML2M_OnStopMilling",
                "eWMML2A_CaseOpen True eWMML2A_CaseOpen",
                "eWMML2R_SetCamera False eWMML2R_SetCamera",
            }, received);
        }

        [Fact]
        public void PortalMessagesArriveWithEveryField()
        {
            var control = Handler<ZenviNiaMessageGUIPortalControlLevel3>();
            var orders = Handler<ZenviNiaMessageGUIPortalOrderLevel3>();
            SiSMessageGUIPortalControlData gotControl = null;
            SiCPortalOrder gotOrder = null;
            // The control handler delivers a SiSMessageGUIPortalControlData built from the native
            // struct, not the SiCPortalControlData that was sent.
            var onControl = new ZenviNiaMessageHandler<SiSMessageGUIPortalControlData>.MsgDelegate(d => gotControl = d);
            var onOrder = new ZenviNiaMessageHandler<SiCPortalOrder>.MsgDelegate(d => gotOrder = d);
            control.MessageArrived += onControl;
            orders.MessageArrived += onOrder;

            // New control data and new orders come with their sub-objects and lists already
            // created, so the test fills them in directly. Only the GUI configuration must be
            // made, because the control message carries it only when it is present.
            var controlData = new SiCPortalControlData();
            controlData.m_infoConfig.m_lstInfoDongle.Add(new SiCPortalControlData.SiSPortalComDongleInfo { m_sGUID = "D-1" });
            controlData.m_infoConfig.m_infoSystem.m_iCPUCount = 8;
            controlData.m_infoProduct.m_sVersion = "5.1";
            controlData.m_infoConfigGui = new SiCPortalControlData.SiSPortalGuiConfigurationInfo { m_sWebServiceURL = "http://localhost/portal" };
            var order = new SiCPortalOrder();
            order.m_infoFile.m_sGUID = "F-7";
            order.m_infoPatient.m_sFirstName = "Ann";
            order.m_infoPatient.m_sLastName = "Lee";
            order.m_infoConfig.m_infoCamera.m_sSerialNumber = "SN9";
            order.m_lstRestorations.Add(new SiCPortalOrder.SiSPortalComRestorationInfo
            {
                m_material = new SiCPortalOrder.SiSPortalComMaterialInfo { m_sMaterial = "Zirconia" },
                m_shadeFinal = new SiCPortalOrder.SiSPortalComShadeInfo { m_sShadeColor = "A2" },
                m_shadeStump = new SiCPortalOrder.SiSPortalComShadeInfo { m_sShadeGuide = "Vita" },
                m_lstElements = new List<SiCPortalOrder.SiSPortalComRestorationElement>
                {
                    new SiCPortalOrder.SiSPortalComRestorationElement { m_sRestorationType = "Crown", m_sDesignMode = "Bio", m_iToothNumber = 36 },
                },
            });
            try
            {
                SiCRTPortal.SendControl(controlData);
                // Both calls return only after delivery, and SiCRTPortal frees the native strings
                // when Send returns, so the values checked below must be copies the handlers made
                // during the call.
                SiCRTPortal.SendOrder(order);
            }
            finally
            {
                control.MessageArrived -= onControl;
                orders.MessageArrived -= onOrder;
            }

            Assert.Equal("D-1", Assert.Single(gotControl.m_infoConfig.m_lstInfoDongle).m_sGUID);
            Assert.Equal(8, gotControl.m_infoConfig.m_infoSystem.m_iCPUCount);
            Assert.Equal("5.1", gotControl.m_infoProduct.m_sVersion);
            // A string that was never set arrives as null, not as an empty string.
            Assert.Null(gotControl.m_infoProduct.m_sProduct);
            Assert.Equal("http://localhost/portal", gotControl.m_infoConfigGui.m_sWebServiceURL);
            Assert.Equal("F-7", gotOrder.m_infoFile.m_sGUID);
            Assert.Equal("Ann Lee", gotOrder.m_infoPatient.m_sFirstName + " " + gotOrder.m_infoPatient.m_sLastName);
            Assert.Equal("SN9", gotOrder.m_infoConfig.m_infoCamera.m_sSerialNumber);
            var restoration = Assert.Single(gotOrder.m_lstRestorations);
            Assert.Equal("Zirconia A2 Vita", restoration.m_material.m_sMaterial + " " + restoration.m_shadeFinal.m_sShadeColor + " " + restoration.m_shadeStump.m_sShadeGuide);
            var element = Assert.Single(restoration.m_lstElements);
            Assert.Equal("Crown Bio 36", element.m_sRestorationType + " " + element.m_sDesignMode + " " + element.m_iToothNumber);
        }

        [Fact]
        public void ManagerKeepsOneHandlerPerTypeAndSendsItsMessage()
        {
            var manager = ZenviNiaMessageManager.Instance;
            manager.InitInstance();
            Assert.True(manager.IsInited());
            // A second InitInstance reports false.
            Assert.False(manager.InitInstance());
            var cam = (ZenviNiaMessageGUIEnableWindowCAMLevel2)manager.GetHandler(typeof(ZenviNiaMessageGUIEnableWindowCAMLevel2));
            Assert.Same(cam, manager.GetHandler(typeof(ZenviNiaMessageGUIEnableWindowCAMLevel2)));
            // Adding a handler for a type the manager already holds throws.
            Assert.Throws<ArgumentException>(() => manager.AddHandler(typeof(ZenviNiaMessageGUIEnableWindowCAMLevel2)));

            var received = new List<EWorkflowMessageMapLevel2Mill>();
            cam.Register(new ZenviNiaMessageGUIEnableWindowCAMLevel2.MsgDelegate((e, b) => received.Add(e)));
            var native = new SiCRTMessageGUIEnableWindowCAMLevel2((int)EWorkflowMessageMapLevel2Mill.eWMML2M_BreakMilling, true);
            // The handler keeps a pointer to this stack struct. Send, Post and Send(object) on the
            // manager each deliver it, which gives the three BreakMilling entries, and the pointer
            // is cleared before the method ends.
            cam.SetMessage(&native.m_base);
            manager.Send(cam);
            manager.Post(cam);
            manager.Send((object)cam);
            cam.SetMessage(null);
            // After ExitInstance a message sent straight to the dispatcher no longer reaches the
            // delegate, so OnBreakMilling is absent; the next test's Handler call inits the
            // manager again.
            manager.ExitInstance();
            var later = new SiCRTMessageGUIEnableWindowCAMLevel2((int)EWorkflowMessageMapLevel2Mill.eWMML2M_OnBreakMilling, true);
            SiCRTMessageDispatcher.Send(&later.m_base);

            Assert.Equal("eWMML2M_BreakMilling eWMML2M_BreakMilling eWMML2M_BreakMilling", string.Join(" ", received));
        }

        [Fact]
        public void DelegateExceptionGoesToTheErrorCallback()
        {
            var cad = Handler<ZenviNiaMessageGUIEnableWindowCADLevel2>();
            Exception reported = null;
            // The error callback is static, so it is reset in the finally block to keep later
            // failures away from this test's variable.
            ZenviNiaMessageHandlerBase.SetErrorCallback((sender, e) => reported = e.GetException());
            var failing = new ZenviNiaMessageGUIEnableWindowCADLevel2.MsgDelegate((e, b) => throw new InvalidOperationException("no window " + e));
            cad.Register(failing);
            try
            {
                // The delegate's exception does not escape Post; it reaches the callback, with the
                // element in its message.
                cad.Post(EWorkflowMessageMapCAD.eWMML2R_ActivateElement);
            }
            finally
            {
                cad.Unregister(failing);
                ZenviNiaMessageHandlerBase.SetErrorCallback(null);
            }
            Assert.Equal("no window eWMML2R_ActivateElement", reported.Message);
        }

        [Fact]
        public void UnregisteringStopsDelivery()
        {
            var admin = Handler<ZenviNiaMessageGUIEnableWindowAdministrationLevel2>();
            int calls = 0;
            var first = new ZenviNiaMessageGUIEnableWindowAdministrationLevel2.MsgDelegate((e, b) => calls += 1);
            var second = new ZenviNiaMessageGUIEnableWindowAdministrationLevel2.MsgDelegate((e, b) => calls += 10);
            admin.Register(first);
            admin.Register(second);
            admin.Post(EWorkflowMessageMapLevel2Administration.eWMML2A_CaseClose);
            admin.Unregister(second);
            admin.Post(EWorkflowMessageMapLevel2Administration.eWMML2A_CaseClose);
            admin.Unregister(first);
            admin.Post(EWorkflowMessageMapLevel2Administration.eWMML2A_CaseClose);
            // The first post runs both delegates (11), the second only the first (1) and the third
            // none (0), which makes 12.
            Assert.Equal(12, calls);
        }

        [Fact]
        public void PostOfAnotherTypeThrows()
        {
            var cai = Handler<ZenviNiaMessageGUIEnableWindowCAILevel2>();
            // A handler's Post takes only its own enum type; a CAD enum or a plain int throws.
            Assert.Throws<ArgumentException>(() => cai.Post((object)EWorkflowMessageMapCAD.eWMML2R_Zoom));
            Assert.Throws<ArgumentException>(() => cai.Post((object)1));
        }
    }
}
