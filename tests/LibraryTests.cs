using System;
using System.IO;
using System.Xml;
using melreVel;
using Xunit;

// ClientSystem, the named status events and config.xml are one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eSavingTests
{
    public class LibraryTests
    {
        [Fact]
        public void SHDRRoundTripsThroughFIFOStream()
        {
            sHDR sent = new sHDR { ID = 0x1F96, MsgCode = (int)MsgCode.resync, MsgType = 1, Length = 7 };
            using (FIFOStream fifo = new FIFOStream())
            {
                sent.Serialize(fifo);
                Assert.Equal(16, fifo.Length);
                Assert.Equal(16, sent.Sizeof());

                sHDR received = new sHDR();
                received.Deserialize(fifo);
                Assert.Equal(0, fifo.Length);
                Assert.Equal(0x1F96, received.ID);
                Assert.Equal((int)MsgCode.resync, received.MsgCode);
                Assert.Equal(1, received.MsgType);
                Assert.Equal(7u, received.Length);
            }
        }

        [Fact]
        public void LogCtrlWritesEveryLevelToTheConsole()
        {
            TextWriter saved = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                LogCtrl.OutputLog(LogLevel.LogLevel_Debug, "debug line");
                LogCtrl.OutputLog(LogLevel.LogLevel_Critical, "critical line");
            }
            finally
            {
                Console.SetOut(saved);
            }
            Assert.Contains("debug line", captured.ToString());
            Assert.Contains("critical line", captured.ToString());
        }

        [Fact]
        public void HelperLibsFallBackOnlyWhereTheNodeIsMissingOrUnreadable()
        {
            XmlDocument dom = new XmlDocument();
            dom.LoadXml("<Setting><UIConfig><Flag>TRUE</Flag><Other>yes</Other><Port>abc</Port><Name>x</Name><Name>y</Name></UIConfig></Setting>");

            Assert.True(HelperLibs.TryXMLNodeBool(dom, "/Setting/UIConfig", "Flag", false));
            Assert.False(HelperLibs.TryXMLNodeBool(dom, "/Setting/UIConfig", "Other", true));
            Assert.True(HelperLibs.TryXMLNodeBool(dom, "/Setting/UIConfig", "Missing", true));
            Assert.Equal(26000, HelperLibs.TryXMLNodeInt(dom, "/Setting/UIConfig", "Port", 26000));
            Assert.Equal(5, HelperLibs.TryXMLNodeInt(dom, "/Setting/[", "Port", 5));
            Assert.Equal("x", HelperLibs.TryXMLNodeString(dom, "/Setting/UIConfig", "Name", "z"));
        }
    }
}
