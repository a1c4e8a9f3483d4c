/*
 * These tests act as the server for the client engine ClientSystem on loopback. Each test starts
 * the engine with ClientParams, accepts its TCP connection or its UDP packet, exchanges 16-byte
 * health-check frames and checks the status events the engine sets. The constructor switches to
 * in-process events before opening the status view, and Dispose stops the engine so that each test
 * starts fresh. Several tests depend on the engine's timings, as the comments inside them state: a
 * 15 s connect try, 10 s of silence before the client sends its own request, and 10 s between
 * connection cycles.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using cysaRel;
using melreVel;
using Xunit;

namespace eSavingTests
{
    /// <summary>
    /// The server side is played here on loopback; the client's state is read through the status
    /// events of thread 1.
    /// </summary>
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// The tests poll this view with Check instead of reading engine internals.
        /// </summary>
        readonly GlobalSharedClientCtrl status;

        public EngineTests()
        {
            // This runs before the view is created, so the view and the engine both use the same
            // local events, as Program.Main does in NoServiceMode.
            GlobalSharedCtrl.LocalShared();
            status = new GlobalSharedClientCtrl(1);
        }

        public void Dispose()
        {
            // The engine is stopped before the view is released, so a test that fails midway does
            // not leave a running client for the next test, which shares the process-wide
            // ClientSystem.
            ClientSystem.Stop();
            status.Dispose();
        }

        static ClientParams IPv4Params(int port, bool wol = false, string hostMAC = "", string wolAddress = "", string localMAC = "")
        {
            ClientParams cp = new ClientParams();
            cp.SetConnectInfoIPv4(localMAC, wol, hostMAC, wolAddress, "127.0.0.1", IPAddress.Loopback, port);
            return cp;
        }

        /// <summary>
        /// A health-check frame as it is on the wire: ID 0x1F96, MsgCode healthcheck, MsgType,
        /// Length 0, each a little-endian 32-bit field.
        /// </summary>
        static byte[] Frame(int msgType)
        {
            // Worked example: ID 0x1F96 is written low byte first, as 0x96 then 0x1F. MsgType's
            // low byte is at index 8, so Frame(0) and Frame(1) differ only there, and that is the
            // byte the last test's server task reads.
            return new byte[] { 0x96, 0x1F, 0, 0, 0, 0, 0, 0, (byte)msgType, 0, 0, 0, 0, 0, 0, 0 };
        }

        /// <summary>
        /// The method loops because one TCP Read may return fewer than 16 bytes. A zero-length read
        /// means the peer closed. The 15 s ReadTimeout set in Accept turns a silent client into an
        /// IOException instead of a hang.
        /// </summary>
        static byte[] ReadFrame(NetworkStream stream)
        {
            byte[] frame = new byte[16];
            for (int n = 0; n < frame.Length;)
            {
                int len = stream.Read(frame, n, frame.Length - n);
                if (len == 0)
                    throw new Exception("connection closed");
                n += len;
            }
            return frame;
        }

        static TcpClient Accept(TcpListener listener, int milliseconds)
        {
            Task<TcpClient> accepted = listener.AcceptTcpClientAsync();
            Assert.True(accepted.Wait(milliseconds), "the client did not connect");
            // 15 s is longer than the 10 s the client stays silent before sending its own request,
            // so ReadFrame can wait for that request.
            accepted.Result.GetStream().ReadTimeout = 15000;
            return accepted.Result;
        }

        /// <summary>
        /// Polls every 50 ms. It returns false instead of throwing, so the caller's Assert reports
        /// which wait failed.
        /// </summary>
        static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }

        [Fact]
        public void IPv4ClientAnswersRequestsAndReachesPeerHealthOnTheReplyToItsOwnRequest()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            ClientSystem.Start(IPv4Params(((IPEndPoint)server.LocalEndpoint).Port));
            using (TcpClient peer = Accept(server, 5000))
            {
                NetworkStream stream = peer.GetStream();
                // peerconnect may be set shortly after the accept, so the test polls for it. By
                // that time both waiting events are expected to be set already.
                Assert.True(WaitFor(() => status.Check(GlobalEvents.peerconnect), 2000));
                Assert.True(status.Check(GlobalEvents.WaitMasterLoopStart) && status.Check(GlobalEvents.WaitNetwork));
                Assert.True(ClientSystem.isRunning());

                // The client answers the server's request, yet peerhealth stays clear: over IPv4
                // it is set only by the reply to the client's own request.
                stream.Write(Frame(0), 0, 16);
                Assert.Equal(Frame(1), ReadFrame(stream));
                Assert.False(status.Check(GlobalEvents.peerhealth));

                // After 10 s without traffic the client asks by itself; the reply raises health.
                Assert.Equal(Frame(0), ReadFrame(stream));
                // This reply answers the request the client sent on its own, and it is what sets
                // peerhealth.
                stream.Write(Frame(1), 0, 16);
                Assert.True(WaitFor(() => status.Check(GlobalEvents.peerhealth), 2000));
            }
            server.Stop();
        }

        [Fact]
        public void IPv6ClientReachesPeerHealthOnTheServersRequest()
        {
            TcpListener server = new TcpListener(IPAddress.IPv6Loopback, 0);
            server.Start();
            ClientParams cp = new ClientParams();
            cp.SetConnectInfoIPv6("", false, "", "", "::1", IPAddress.IPv6Loopback, ((IPEndPoint)server.LocalEndpoint).Port);
            ClientSystem.Start(cp);
            using (TcpClient peer = Accept(server, 5000))
            {
                NetworkStream stream = peer.GetStream();
                // Unlike the IPv4 test, here the server's request alone leads to peerhealth.
                stream.Write(Frame(0), 0, 16);
                Assert.Equal(Frame(1), ReadFrame(stream));
                Assert.True(WaitFor(() => status.Check(GlobalEvents.peerhealth), 2000));
            }
            server.Stop();
        }

        [Fact]
        public void WithALocalMACTheClientWaitsForThatAdapterBeforeConnecting()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            // No adapter on this machine is expected to have this MAC; LibraryTests relies on the
            // same MAC finding nothing.
            ClientSystem.Start(IPv4Params(port, localMAC: "00-00-5E-00-53-FF"));
            Assert.True(WaitFor(() => status.Check(GlobalEvents.WaitMasterLoopStart), 2000));
            // The extra second gives the client time in which it could connect. It must still
            // neither report WaitNetwork nor connect.
            Thread.Sleep(1000);
            Assert.False(status.Check(GlobalEvents.WaitNetwork));
            Assert.False(server.Pending());

            // A second Start, this time with the MAC of this machine's own adapter, must produce a
            // connection within 5 s.
            ClientSystem.Start(IPv4Params(port, localMAC: SettingsTests.ThisMachinesMAC()));
            Accept(server, 5000).Close();
            server.Stop();
        }

        [Fact]
        public void AfterATimedOutTryTheNextTryConnectsForReal()
        {
            foreach (IPAddress address in new[] { IPAddress.Loopback, IPAddress.IPv6Loopback })
            {
                // With its accept queue full, the server drops the client's SYNs, so the first
                // try runs its whole 15 s; the queue is drained just after that.
                TcpListener server = new TcpListener(address, 0);
                // A backlog of 1, together with the two connections made below, fills the accept
                // queue before the engine makes its first try.
                server.Start(1);
                int port = ((IPEndPoint)server.LocalEndpoint).Port;
                TcpClient[] waiting = { new TcpClient(address.AddressFamily), new TcpClient(address.AddressFamily) };
                foreach (TcpClient c in waiting)
                    c.Connect(address, port);
                ClientParams cp = IPv4Params(port);
                // On the IPv6 pass, SetConnectInfoIPv6 is applied for ::1 on this listener's port.
                if (address.Equals(IPAddress.IPv6Loopback))
                    cp.SetConnectInfoIPv6("", false, "", "", "::1", address, port);
                ClientSystem.Start(cp);
                // 15.5 s outlasts the 15 s first try, so the two accepts below clear the queue
                // only after that try has timed out.
                Thread.Sleep(15500);
                server.AcceptTcpClient().Close();
                server.AcceptTcpClient().Close();

                // The second try gets through at its next SYN; the next cycle would only come 10 s later.
                Accept(server, 6000).Close();
                // The engine is stopped inside the loop so that the IPv6 pass starts a new client.
                ClientSystem.Stop();
                foreach (TcpClient c in waiting)
                    c.Close();
                server.Stop();
            }
        }

        [Fact]
        public void StopEndsAClientWhoseConnectThrowsAtOnce()
        {
            // Port 70000 is out of range, so every try throws before it waits.
            ClientParams v6 = new ClientParams();
            v6.SetConnectInfoIPv6("", false, "", "", "::1", IPAddress.IPv6Loopback, 70000);
            foreach (ClientParams cp in new[] { IPv4Params(70000), v6 })
            {
                ClientSystem.Start(cp);
                // Half a second lets the client reach its failing tries. Stop runs on a task so
                // that a hang fails the assert after 5 s instead of blocking the test run.
                Thread.Sleep(500);
                Assert.True(Task.Run(() => ClientSystem.Stop()).Wait(5000), "Stop did not return");
            }
        }

        [Fact]
        public void WakeOnLanSendsTheMagicPacketToPort9BeforeConnecting()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            using (UdpClient target = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9)))
            {
                // Without a packet, Receive throws after 15 s instead of blocking forever.
                target.Client.ReceiveTimeout = 15000;
                // Turns on Wake-on-LAN with host MAC 00-1A-2B-3C-4D-5E and target address
                // 127.0.0.1.
                ClientSystem.Start(IPv4Params(((IPEndPoint)server.LocalEndpoint).Port, true, "00-1A-2B-3C-4D-5E", "127.0.0.1"));
                IPEndPoint from = null;
                byte[] packet = target.Receive(ref from);

                byte[] mac = { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E };
                // Worked: 6 bytes of 0xFF plus 16 × 6 MAC bytes gives 102.
                byte[] expected = Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(mac, 16).SelectMany(b => b)).ToArray();
                Assert.Equal(102, packet.Length);
                Assert.Equal(expected, packet);
            }
            // The TCP connect is accepted only after the packet has been read.
            Accept(server, 5000).Close();
            server.Stop();
        }

        [Fact]
        public void AfterTheServerClosesTheClientClearsPeerConnectAndConnectsAgain()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            // ReuseAddress lets the new listener further down bind the same port again after this
            // one is stopped.
            server.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            ClientSystem.Start(IPv4Params(port));
            TcpClient first = Accept(server, 5000);
            Assert.True(WaitFor(() => status.Check(GlobalEvents.peerconnect), 2000));
            // Closing the accepted socket and stopping the listener ends the client's connection
            // and leaves nothing listening.
            first.Close();
            server.Stop();

            // A new cycle starts 10 s after the close; with the server away it stays unconnected.
            Assert.True(WaitFor(() => !status.Check(GlobalEvents.peerconnect), 15000));
            // The same port is used because the client's parameters still name it.
            server = new TcpListener(IPAddress.Loopback, port);
            server.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            server.Start();
            // The 15 s wait covers the 10 s pause before the next cycle.
            using (Accept(server, 15000))
            {
                Assert.True(WaitFor(() => status.Check(GlobalEvents.peerconnect), 2000));
            }
            server.Stop();
        }

        [Fact]
        public void StartAndStopButtonsRunTheClientInsideTheWindowInNoServiceMode()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            // The server answers each request with a reply.
            Task.Run(() =>
            {
                using (TcpClient peer = server.AcceptTcpClient())
                {
                    NetworkStream stream = peer.GetStream();
                    try
                    {
                        while (true)
                            if (ReadFrame(stream)[8] == 0)
                                stream.Write(Frame(1), 0, 16);
                    }
                    catch (Exception)
                    {
                    }
                }
            });
            // NoServiceMode runs the client inside the window's process, and the ClientInterface
            // entry under InterfaceListIPv4 gives it this listener's address and port.
            FormDriver.WriteConfig(true, "<ClientInterface><LocalMAC /><WOLEnabled>false</WOLEnabled><HostMAC /><WOLAddress /><HostName>127.0.0.1</HostName><IPAddress>127.0.0.1</IPAddress><Port>" + port + "</Port></ClientInterface>");
            FormDriver.RunProgram(new string[0], form =>
            {
                Label state = FormDriver.Field<Label>(form, "lblClientServiceStatus");
                Assert.Equal("停止中", state.Text);
                FormDriver.Field<Button>(form, "btnServiceStart").PerformClick();
                // Up to 150 pumps of 100 ms, about 15 s, during which the form's timers can update
                // the label.
                for (int i = 0; i < 150 && state.Text != "通信中"; i++)
                    FormDriver.Pump(100);
                Assert.Equal("通信中", state.Text);
                Assert.NotEqual("", FormDriver.Field<Label>(form, "lblLastConnectDateTime").Text);

                FormDriver.Field<Button>(form, "btnServiceStop").PerformClick();
                // ClientSystem stops at once, but the label changes only after the form's timers
                // run, which is why the test pumps for 1.5 s.
                Assert.False(ClientSystem.isRunning());
                FormDriver.Pump(1500);
                Assert.Equal("停止中", state.Text);
            });
            server.Stop();
        }
    }
}
