/*
 * These tests cover the melreVel pieces the engine builds on: sHDR and BinarySerialize framing
 * through FIFOStream, LogCtrl console output, HelperLibs XML lookups with defaults, FIFOStream
 * buffering, adapter lookup by MAC, ClientParams validation, and GlobalSharedCtrl event sharing.
 * The assembly attribute runs the assembly's tests one at a time because they share the
 * process-wide state its comment names.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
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
            // Length is compared with 7u, so it is unsigned while the other three fields are int.
            sHDR sent = new sHDR { ID = 0x1F96, MsgCode = (int)MsgCode.resync, MsgType = 1, Length = 7 };
            using (FIFOStream fifo = new FIFOStream())
            {
                sent.Serialize(fifo);
                Assert.Equal(16, fifo.Length);
                Assert.Equal(16, sent.Sizeof());

                sHDR received = new sHDR();
                received.Deserialize(fifo);
                // Deserialize consumes the header bytes it reads, which is why the FIFO is empty
                // afterwards.
                Assert.Equal(0, fifo.Length);
                Assert.Equal(0x1F96, received.ID);
                Assert.Equal((int)MsgCode.resync, received.MsgCode);
                Assert.Equal(1, received.MsgType);
                Assert.Equal(7u, received.Length);
            }

            // Sizeof counts what Serialize writes: a bool as one byte, and no readonly field.
            using (FIFOStream fifo = new FIFOStream())
            {
                Flags flags = new Flags();
                flags.Serialize(fifo);
                // This compares against the written length rather than a constant, so Sizeof must
                // match whatever Serialize writes for the bool array.
                Assert.Equal(fifo.Length, flags.Sizeof());
            }
        }

        /// <summary>
        /// Combines a bool, a bool array, a readonly field and an int to check Sizeof against
        /// Serialize.
        /// </summary>
        class Flags : BinarySerialize
        {
            public bool On = true;
            public bool[] Bits = new bool[3];
            public readonly int Fixed = 5;
            public int Value = 9;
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
                // Restoring Console.Out in finally keeps later tests from writing into the
                // StringWriter if OutputLog throws.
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

            // Upper-case TRUE still reads as true.
            Assert.True(HelperLibs.TryXMLNodeBool(dom, "/Setting/UIConfig", "Flag", false));
            // "yes" gives false, not the default true, so this case does not fall back.
            Assert.False(HelperLibs.TryXMLNodeBool(dom, "/Setting/UIConfig", "Other", true));
            Assert.True(HelperLibs.TryXMLNodeBool(dom, "/Setting/UIConfig", "Missing", true));
            // "abc" does not parse, so the default is returned.
            Assert.Equal(26000, HelperLibs.TryXMLNodeInt(dom, "/Setting/UIConfig", "Port", 26000));
            // An invalid XPath also returns the default instead of throwing.
            Assert.Equal(5, HelperLibs.TryXMLNodeInt(dom, "/Setting/[", "Port", 5));
            // When two nodes match, the first one is read.
            Assert.Equal("x", HelperLibs.TryXMLNodeString(dom, "/Setting/UIConfig", "Name", "z"));
        }

        [Fact]
        public void FIFOStreamKeepsOrderAcrossPartialReadsAndGuardsRemoves()
        {
            using (FIFOStream fifo = new FIFOStream())
            {
                fifo.Write(new byte[] { 1, 2, 3, 4, 5, 6 }, 0, 6);
                byte[] head = new byte[4];
                // After 4 of the 6 bytes are read, 5 and 6 remain. Writing from offset 1 adds 7, 8
                // and 9, so Length is 5 and ToArray shows only unread bytes.
                Assert.Equal(4, fifo.Read(head, 0, 4));
                fifo.Write(new byte[] { 9, 7, 8, 9 }, 1, 3);
                Assert.Equal(5, fifo.Length);
                Assert.Equal(new byte[] { 5, 6, 7, 8, 9 }, fifo.ToArray());

                // Removing more than is buffered throws and leaves the buffer unchanged.
                Assert.Throws<OutOfMemoryException>(() => fifo.RemoveDatas(6));
                Assert.Equal(5, fifo.Length);
                // Removing 2 drops 5 and 6, so the read returns 7, 8 and 9.
                fifo.RemoveDatas(2);
                byte[] rest = new byte[10];
                Assert.Equal(3, fifo.Read(rest, 0, 10));
                Assert.Equal(new byte[] { 7, 8, 9 }, rest.Take(3));

                // Moving the position forward passes over unread bytes.
                fifo.Write(new byte[] { 1, 2, 3 }, 0, 3);
                fifo.Position = fifo.Position + 1;
                Assert.Equal(new byte[] { 2, 3 }, fifo.ToArray());

                fifo.Write(new byte[] { 1, 2 }, 0, 2);
                // A negative count empties the buffer.
                fifo.RemoveDatas(-1);
                Assert.Equal(0, fifo.Length);
                Assert.Equal(0, fifo.Read(rest, 0, 10));
            }
        }

        [Fact]
        public void NetworkLibsFindThisMachinesAdapterByItsMAC()
        {
            // Takes the first Ethernet adapter with an IPv4 address; the test needs such an
            // adapter on the machine.
            NetworkInterface ni = NetworkInterface.GetAllNetworkInterfaces().First(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                && n.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork));
            UnicastIPAddressInformation v4 = ni.GetIPProperties().UnicastAddresses.First(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
            // Upper-case hex pairs joined by '-' is the form in which the lookups below are given
            // the MAC.
            string mac = string.Join("-", ni.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            byte[] broadcast = v4.Address.GetAddressBytes().Zip(v4.IPv4Mask.GetAddressBytes(), (a, m) => (byte)(a | ~m)).ToArray();

            Assert.Equal(v4.Address, NetworkLibs.isEnabledInterfaceIPv4(mac));
            Assert.Equal(new IPAddress(broadcast), NetworkLibs.isEnabledInterfaceIPv4Broadcast(mac));
            Assert.Null(NetworkLibs.isEnabledInterfaceIPv4("00-00-5E-00-53-FF"));
            InterfaceParam listed = NetworkLibs.GetNetworkInterfaceList().Single(p => p.MACAddress == mac);
            Assert.Equal(v4.Address.ToString(), listed.IPAddressV4);
            Assert.True(listed.EnabledIPs());
        }

        [Fact]
        public void ClientParamsAreUsableOnlyWithAFamilyAnAddressAndAPort()
        {
            ClientParams cp = new ClientParams();
            Assert.False(cp.EnabledSetting);
            // Each call leaves out one required piece: first the address, then the port.
            cp.SetConnectInfoIPv4("", false, "", "", "server", null, 26000);
            Assert.False(cp.EnabledSetting);
            cp.SetConnectInfoIPv4("", false, "", "", "server", IPAddress.Loopback, 0);
            Assert.False(cp.EnabledSetting);
            cp.SetConnectInfoIPv6("", false, "", "", "server", IPAddress.IPv6Loopback, 26000);
            // The copy constructor keeps the IPv6 settings, and the result is usable.
            ClientParams copy = new ClientParams(cp);
            Assert.True(copy.EnabledSetting);
            Assert.True(copy.EnabledIPv6 && !copy.EnabledIPv4);
            Assert.Equal(26000, copy.IPv6Port);
        }

        [Fact]
        public void GlobalSharedCtrlInstancesOfOneIDShareTheirEvents()
        {
            GlobalSharedCtrl.LocalShared();
            using (GlobalSharedClientCtrl writer = new GlobalSharedClientCtrl(7))
            using (GlobalSharedClientCtrl reader = new GlobalSharedClientCtrl(7))
            using (GlobalSharedClientCtrl other = new GlobalSharedClientCtrl(8))
            {
                // Setting peerconnect through one ID-7 instance also makes 動作実行中 read true through
                // the other, while ID 8 stays separate.
                writer.Set(GlobalEvents.peerconnect);
                Assert.True(reader.Check(GlobalEvents.動作実行中));
                Assert.False(reader.Check(GlobalEvents.peerhealth));
                Assert.False(other.Check(GlobalEvents.peerconnect));
                // Resetting connect also clears peerconnect, as seen through the writer.
                reader.Reset(GlobalEvents.connect);
                Assert.False(writer.Check(GlobalEvents.peerconnect));

                writer.Set(GlobalEvents.start);
                writer.Dispose();
                // After the writer that set start is disposed, コンソール起動中 reads false through the
                // reader.
                Assert.False(reader.Check(GlobalEvents.コンソール起動中));
            }
        }
    }
}
