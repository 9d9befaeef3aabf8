/*
 * Posts enable-window messages into the RT for four workflow areas; each class supplies its
 * message type and a Post that takes that area's enum. Post builds the native message on the stack
 * from the element's value and true, then hands the address of its m_base header to PostMessage.
 * The CAD, CAI and CAM classes can also read the element back from a native message.
 */
namespace VelleVan
{
    public partial class ZenviNiaMessageGUIEnableWindowCADLevel2
    {
        /// <summary>
        /// MessageType comes from the native message class, so the managed and native sides share
        /// one id.
        /// </summary>
        protected override int MessageType { get { return SiCRTMessageGUIEnableWindowCADLevel2.MessageType; } }

        /// Posts an enable-window message for the element into the RT
        public unsafe void Post(EWorkflowMessageMapCAD eElement) {
            // The message lives on the stack only until Post returns, so PostMessage must copy it
            // or finish with it before returning; the enum is cast to int for the native
            // constructor.
            SiCRTMessageGUIEnableWindowCADLevel2 msg = new SiCRTMessageGUIEnableWindowCADLevel2((int)eElement, true);
            PostMessage(&msg.m_base);
        }

        protected unsafe int GetEMapCAD(SiCRTMessageGUIEnableWindowCADLevel2* pMessage) {
            return pMessage->m_eElement;
        }
    }

    public partial class ZenviNiaMessageGUIEnableWindowCAILevel2
    {
        protected override int MessageType { get { return SiCRTMessageGUIEnableWindowCAILevel2.MessageType; } }

        public unsafe void Post(EWorkflowMessageMapLevel2Acquisition eElement) {
            SiCRTMessageGUIEnableWindowCAILevel2 msg = new SiCRTMessageGUIEnableWindowCAILevel2((int)eElement, true);
            PostMessage(&msg.m_base);
        }

        protected unsafe int GetEMapCAI(SiCRTMessageGUIEnableWindowCAILevel2* pMessage) {
            return pMessage->m_eElement;
        }
    }

    public partial class ZenviNiaMessageGUIEnableWindowCAMLevel2
    {
        protected override int MessageType { get { return SiCRTMessageGUIEnableWindowCAMLevel2.MessageType; } }

        public unsafe void Post(EWorkflowMessageMapLevel2Mill eElement) {
            SiCRTMessageGUIEnableWindowCAMLevel2 msg = new SiCRTMessageGUIEnableWindowCAMLevel2((int)eElement, true);
            PostMessage(&msg.m_base);
        }

        protected unsafe int GetEMapCAM(SiCRTMessageGUIEnableWindowCAMLevel2* pMessage) {
            return pMessage->m_eElement;
        }
    }

    public partial class ZenviNiaMessageGUIEnableWindowAdministrationLevel2
    {
        protected override int MessageType { get { return DrameTecMessageGUIEnableWindowAdministrationLevel2.MessageType; } }

        public unsafe void Post(EWorkflowMessageMapLevel2Administration eElement) {
            // This class uses the DrameTec message type and casts the element to long rather than
            // int.
            DrameTecMessageGUIEnableWindowAdministrationLevel2 msg = new DrameTecMessageGUIEnableWindowAdministrationLevel2((long)eElement, true);
            PostMessage(&msg.m_base);
        }
    }
}
