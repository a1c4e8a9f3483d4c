// Stand-in for the eSaving server, which is not part of this tree. It is the client engine's TCP
// health-check peer and the target of its Wake-on-LAN packets, on an address of this machine.
// Every answer follows from what arrived; nothing is canned.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using melreVel;

namespace HealthServer
{
    static class Program
    {
        // The frame ID and request interval the client engine works with.
        const int FrameID = 0x1F96;
        const int RequestInterval = 3000;

        /// <summary>
        /// Arguments: address and port, 127.0.0.1 and 26000 by default (::1 for IPv6).
        /// </summary>
        static void Main(string[] args)
        {
            IPAddress address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            int port = args.Length > 1 ? Convert.ToInt32(args[1]) : 26000;

            new Thread(() => ReceiveMagicPackets(address)) { IsBackground = true }.Start();

            TcpListener listener = new TcpListener(address, port);
            listener.Start();
            Console.WriteLine($"listening on {new IPEndPoint(address, port)} (TCP) and port 9 (UDP)");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Reads the client's frames (16-byte sHDR, then Length body bytes), answers each
        /// health-check request with a reply, and sends the client a request of its own every few
        /// seconds.
        /// </summary>
        static void Serve(TcpClient client)
        {
            EndPoint peer = client.Client.RemoteEndPoint;
            Console.WriteLine($"{peer} connected");
            NetworkStream stream = client.GetStream();
            Timer requests = new Timer(_ => Send(stream, peer, 0), null, RequestInterval, RequestInterval);
            FIFOStream received = new FIFOStream();
            sHDR hdr = null;
            int headerSize = new sHDR().Sizeof();
            byte[] buf = new byte[1024];
            try
            {
                int len;
                while ((len = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    received.Write(buf, 0, len);
                    while (true)
                    {
                        if (hdr == null)
                        {
                            if (received.Length < headerSize)
                                break;
                            hdr = new sHDR();
                            hdr.Deserialize(received);
                        }
                        if (received.Length < hdr.Length)
                            break;
                        received.RemoveDatas(hdr.Length);
                        Console.WriteLine($"{peer} frame ID 0x{hdr.ID:X4} MsgCode {(MsgCode)hdr.MsgCode} MsgType {hdr.MsgType} Length {hdr.Length}");
                        if (hdr.ID == FrameID && hdr.MsgCode == (int)MsgCode.healthcheck && hdr.MsgType == 0)
                            Send(stream, peer, 1);
                        hdr = null;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"{peer} {e.Message}");
            }
            requests.Dispose();
            client.Close();
            Console.WriteLine($"{peer} closed");
        }

        /// <summary>
        /// Sends a health-check frame: MsgType 0 is a request, 1 a reply.
        /// </summary>
        static void Send(NetworkStream stream, EndPoint peer, int msgType)
        {
            sHDR hdr = new sHDR { ID = FrameID, MsgCode = (int)MsgCode.healthcheck, MsgType = msgType, Length = 0 };
            using (FIFOStream frame = new FIFOStream())
            {
                hdr.Serialize(frame);
                try
                {
                    lock (stream)
                        stream.Write(frame.ToArray(), 0, (int)frame.Length);
                }
                catch (Exception e)
                {
                    Console.WriteLine($"{peer} {e.Message}");
                    return;
                }
            }
            Console.WriteLine($"{peer} sent healthcheck MsgType {msgType}");
        }

        /// <summary>
        /// Prints the MAC address in each magic packet (6 x 0xFF, then the MAC 16 times) that
        /// arrives on UDP port 9.
        /// </summary>
        static void ReceiveMagicPackets(IPAddress address)
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(address, 9)))
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] packet = udp.Receive(ref from);
                    bool magic = packet.Length == 102;
                    for (int i = 0; magic && i < packet.Length; i++)
                        magic = packet[i] == (i < 6 ? 0xFF : packet[6 + i % 6]);
                    Console.WriteLine($"{from} UDP {packet.Length} bytes" + (magic ? ", magic packet for " + BitConverter.ToString(packet, 6, 6) : ""));
                }
            }
        }
    }
}
