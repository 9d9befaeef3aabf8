using System;
using System.Collections.Generic;
using VelleVan;
using VelleVan.Consts;
using Xunit;

namespace Tests
{
    public class VelleVanMessageTests
    {
        [Fact]
        public void EnableWindowMessageReachesRegisteredDelegate()
        {
            var handler = (ZenviNiaMessageGUIEnableWindowCADLevel2)ZenviNiaMessageManager.Instance.GetHandler(typeof(ZenviNiaMessageGUIEnableWindowCADLevel2));
            var received = new List<string>();
            ZenviNiaMessageGUIEnableWindowCADLevel2.MsgDelegate d = (e, b) => received.Add(e + "/" + b + "/" + handler.GetElement());
            Assert.True(handler.Register(d));
            handler.Post((object)EWorkflowMessageMapCAD.eWMML2R_Zoom);
            handler.UnregisterAll();
            handler.Post(EWorkflowMessageMapCAD.eWMML2R_Zoom);
            Assert.Equal(new[] { "eWMML2R_Zoom/True/eWMML2R_Zoom" }, received);
        }
    }
}
