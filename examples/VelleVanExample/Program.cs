// VelleVan example: does the host GUI's part (handlers, views, callbacks, Lua glue), then drives
// the RT stand-in with the command line's input and prints what comes back.
using System;
using System.Collections.Generic;
using ElleTorPortalInterface.PortalOrder;
using VelleVan;
using VelleVan.Consts;

namespace VelleVanExample
{
    /// <summary>
    /// The default chunk in Main calls these methods as Example.Print and Example.Add, under the
    /// name passed to the base.
    /// </summary>
    public class ExampleGlue : SiCLuaGlue
    {
        public ExampleGlue() : base("Example") { }

        [SiCLuaFunction(Help = "Adds two numbers")]
        public void Add(object sender, ZenviNiaLuaEventArgs args)
        {
            args.Results.Add(Convert.ToDouble(args.Arguments[0]) + Convert.ToDouble(args.Arguments[1]));
        }

        [SiCLuaFunction(Help = "Prints its arguments")]
        public void Print(object sender, ZenviNiaLuaEventArgs args)
        {
            Console.WriteLine("lua: " + string.Join(" ", args.Arguments));
        }
    }

    public static unsafe class Program
    {
        /// <summary>
        /// Returns 2 on a bad command line, 1 when the Lua chunk fails and 0 otherwise.
        /// </summary>
        public static int Main(string[] args)
        {
            string lua = "Example.Print('2 + 3 =', Example.Add(2, 3))";
            string element = "eWMML2R_Zoom";
            string patient = "Ann Lee";
            // Options are read in pairs, so a last option without a value is ignored: with "--lua
            // x --element" only --lua is taken. A repeated option keeps its last value, and any
            // unknown one prints the usage and ends with 2.
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--lua": lua = args[i + 1]; break;
                    case "--element": element = args[i + 1]; break;
                    case "--patient": patient = args[i + 1]; break;
                    default: Console.WriteLine("usage: VelleVanExample.exe [--lua CHUNK] [--element NAME] [--patient \"FIRST LAST\"]"); return 2;
                }
            }

            // The GUI's part: handlers, views, callbacks and Lua glue.
            ZenviNiaMessageManager.Instance.InitInstance();
            ZenviNiaMessageHandlerBase.SetErrorCallback((s, e) => Console.WriteLine("handler error: " + e.GetException().Message));
            var cad = (ZenviNiaMessageGUIEnableWindowCADLevel2)ZenviNiaMessageManager.Instance.GetHandler(typeof(ZenviNiaMessageGUIEnableWindowCADLevel2));
            cad.Register(new ZenviNiaMessageGUIEnableWindowCADLevel2.MsgDelegate((e, enable) =>
                Console.WriteLine("enable window: " + e + " -> " + enable + " (element of the message: " + cad.GetElement() + ")")));
            var orders = (ZenviNiaMessageGUIPortalOrderLevel3)ZenviNiaMessageManager.Instance.GetHandler(typeof(ZenviNiaMessageGUIPortalOrderLevel3));
            // If the order built below comes back through this handler, it prints the header line
            // and then one line, "  Crown on tooth 36 in Zirconia", since that order has one
            // restoration with one element.
            orders.MessageArrived += order =>
            {
                Console.WriteLine("portal order " + order.m_infoFile.m_sGUID + " for " + order.m_infoPatient.m_sFirstName + " " + order.m_infoPatient.m_sLastName);
                foreach (var restoration in order.m_lstRestorations)
                    foreach (var e in restoration.m_lstElements)
                        Console.WriteLine("  " + e.m_sRestorationType + " on tooth " + e.m_iToothNumber + " in " + restoration.m_material.m_sMaterial);
            };

            var ui = ZenviNiaUserInterfaceManager.Instance;
            ui.InitInstance();
            IntPtr hostWindow = System.Diagnostics.Process.GetCurrentProcess().Handle;
            ui.CreateD3DImageScene(ED3DImageScenes.eD3DIS_3DPreview, hostWindow, "Preview", 200, 150);
            ui.CreateD3DImageScene(ED3DImageScenes.eD3DIS_Main, hostWindow, "Main", 800, 600);
            Console.WriteLine("3D mouse on main scene: " + ui.IsSpaceballActive(ED3DImageScenes.eD3DIS_Main)
                + ", on preview: " + ui.IsSpaceballActive(ED3DImageScenes.eD3DIS_3DPreview));
            ui.RegisterDelegate(new ZenviNiaShowUserNotificationCallback.Delegate(n =>
                Console.WriteLine("user notification from " + n.eSubsystem + ": " + n.sTargetID + " (" + n.eType + ")")));

            var glues = new SiCLuaGlueCollection();
            glues.Add(new ExampleGlue());

            // Drive the RT stand-in.
            EWorkflowMessageMapCAD value;
            // TryParse also accepts numbers and comma-joined names, so "999" parses to a value
            // that no member has; IsDefined turns such values away. Names must match case.
            if (Enum.TryParse(element, out value) && Enum.IsDefined(typeof(EWorkflowMessageMapCAD), value))
                cad.Post(value);
            else
                Console.WriteLine("unknown element '" + element + "'; known: " + string.Join(", ", Enum.GetNames(typeof(EWorkflowMessageMapCAD))));

            // Splits at the first space only: "Ann Lee" gives Ann and Lee, "Mary Ann Lee" gives
            // Mary and "Ann Lee", and a single word leaves the last name empty.
            string[] names = patient.Split(new[] { ' ' }, 2);
            var portalOrder = new SiCPortalOrder();
            portalOrder.m_infoFile.m_sGUID = Guid.NewGuid().ToString();
            portalOrder.m_infoPatient.m_sFirstName = names[0];
            portalOrder.m_infoPatient.m_sLastName = names.Length > 1 ? names[1] : "";
            portalOrder.m_lstRestorations.Add(new SiCPortalOrder.SiSPortalComRestorationInfo
            {
                m_material = new SiCPortalOrder.SiSPortalComMaterialInfo { m_sMaterial = "Zirconia" },
                m_lstElements = new List<SiCPortalOrder.SiSPortalComRestorationElement>
                {
                    new SiCPortalOrder.SiSPortalComRestorationElement { m_sRestorationType = "Crown", m_iToothNumber = 36 },
                },
            });
            SiCRTPortal.SendOrder(portalOrder);

            // The fixed block pins the string only for this statement, so sTargetID is valid just
            // while ShowUserNotification runs. That call invokes the registered pointer at once,
            // and it returns false, unused here, when no pointer is set.
            fixed (char* target = "Scan of " + patient)
                SiCRTCallbacks.ShowUserNotification(new SiSUserNotificationData { eSubsystem = (int)EUserNotificationSubsystem.eUNS_Acquisition, eType = (int)EUserNotificationType.eUNT_IconInformation, sTargetID = target });

            // WM_SIZE's lParam packs the width in the low word and the height in the high word:
            // (600 << 16) | 800 is 39322400, that is 800 by 600, matching the main scene's size.
            // wParam 0 is SIZE_RESTORED.
            IntPtr answer = ui.DispatchSendMessage(ED3DImageScenes.eD3DIS_Main, 0x0005 /* WM_SIZE */, IntPtr.Zero, new IntPtr((600 << 16) | 800));
            Console.WriteLine("renderer answered " + answer + " to WM_SIZE");

            string error = SiCRTLuaEnvironment.RunScript(lua);
            if (error != null)
                Console.WriteLine("lua error: " + error);

            // Teardown runs in reverse of setup: first the glue, then the main and preview scenes
            // in reverse creation order, then the message manager that was initialised first.
            glues.Dispose();
            ui.DestroyD3DImageScene(ED3DImageScenes.eD3DIS_Main);
            ui.DestroyD3DImageScene(ED3DImageScenes.eD3DIS_3DPreview);
            ZenviNiaMessageManager.Instance.ExitInstance();
            return error == null ? 0 : 1;
        }
    }
}
