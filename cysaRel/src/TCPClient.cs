/*
 * Defines the contract the IPv4 and IPv6 clients implement (event setup, blocking start,
 * disposal). It also supplies a helper that sends a Wake-on-LAN magic packet over UDP to one
 * address or to the broadcast address.
 */
using System;
using System.Collections.Generic;
using melreVel;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace cysaRel
{
    abstract class TCPClient : IDisposable
    {
        public abstract void Initialize(List<ManualResetEvent> eventList);
        public abstract stateCode Start(ClientParams cp, GlobalSharedClientCtrl gsc);
        // オブジェクトを破棄するときCloseする
        public abstract void Dispose();
        // マジックパケットを送信します。
        public void IPv4MagicPacketSend(IPAddress addr, string HostMAC)
        {
            byte[] macByte = new byte[6];

            //指定したMACアドレスをbyte配列に格納
            string[] hostMacByte = HostMAC.Split(new char[] { '-' });
            for (int cnt = 0; cnt < hostMacByte.Length; cnt++)
            {
                macByte[cnt] = Convert.ToByte(hostMacByte[cnt], 16);
            }

            //送信先 ( addrが指定されていない場合はLAN内の全てのホストに送信される )
            UdpClient con = new UdpClient();
            // Port 9 (discard), the usual Wake-on-LAN port, is used as the destination; with a
            // null address the packet goes to the limited broadcast address.
            IPEndPoint target = ((addr == null) ? new IPEndPoint(IPAddress.Broadcast, 9) : new IPEndPoint(addr, 9));
            con.EnableBroadcast = true;

            // Six 0xFF bytes plus sixteen six-byte MAC copies: 6 + 16 × 6 = 102.
            byte[] magicPacket = new byte[102]; //マジックパケットは102byte

            //マジックパケットの規約により、最初の6byteはFF
            for (int cnt = 0; cnt < 6; cnt++)
            {
                magicPacket[cnt] = 0xFF;
            }
            //規約により、6byte目以降にMACアドレスを16回記述する
            for (int cnt = 6; cnt < magicPacket.Length; cnt += 6)
            {
                for (int cnt2 = 0; cnt2 < 6; cnt2++)
                {
                    magicPacket[cnt + cnt2] = macByte[cnt2];
                }
            }

            //マジックパケットを指定したホスト宛に送信
            using (con)
                con.Send(magicPacket, magicPacket.Length, target);
        }
    }
}
