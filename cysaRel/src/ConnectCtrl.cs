/*
 * Runs a background worker that keeps a client connection going: each cycle it checks that the
 * configured network interface is up, optionally sends a Wake-on-LAN packet, and then hands
 * control to a TCP client whose Start blocks until the session ends. One list of manual-reset
 * events, indexed by ClientCoreEvents, ties the parts together. Stop and Dispose set abort, the
 * address-change handler sets sysevent, and the same list is passed to the socket client so every
 * part wakes on the same signals. Progress is published through a GlobalSharedClientCtrl created
 * for the ID given to Start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using melreVel;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace cysaRel
{
    class ConnectCtrl : NetworkCtrl, IDisposable
    {
        /// <summary>
        /// Built from the caller's parameters in the constructor; every later check reads this
        /// instance.
        /// </summary>
        private ClientParams pms;
        /// <summary>
        /// Non-null from Start until Stop or Dispose clears it, so it also blocks a second Start
        /// while set.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Holds one event per ClientCoreEvents value when enabled. It is empty when disabled and
        /// after Dispose.
        /// </summary>
        private List<ManualResetEvent> events = new List<ManualResetEvent>();
        /// <summary>
        /// Stays -1 until Start stores the ID that ThreadFunc passes to GlobalSharedClientCtrl.
        /// </summary>
        private int threadID = -1;

        public ConnectCtrl(ClientParams cp)
        {
            pms = new ClientParams(cp);
            // A disabled controller creates no events; Start, Stop and Dispose all check for this.
            if (pms.Enabled == false)
                return;

            for (int i = 0; i < (int)ClientCoreEvents.EventCount; i++)
            {
                // The events start unsignalled, and position i in the list matches
                // ClientCoreEvents value i.
                events.Add(new ManualResetEvent(false));
            }
        }

        public void Dispose()
        {
            if (pms == null || pms.Enabled == false)
                return;

            try
            {
                // Abort is set before the join so the worker leaves any wait and the thread ends.
                events[(int)ClientCoreEvents.abort].Set();
                if (thread != null)
                    thread.Join();
                // The events are closed only after Join, so the worker is no longer waiting on any
                // of them.
                foreach (ManualResetEvent evt in events)
                {
                    evt.Close();
                }
                events.Clear();
                thread = null;
            }
            catch (Exception e)
            {
                // Any failure here, including indexing an already emptied list on a second call,
                // is logged rather than thrown.
                OutputLog(LogLevel.LogLevel_Error, "DisposeError " + e.ToString());
            }
        }

        public override void Start(int ID)
        {
            if (thread != null)
                return;
            if (pms == null)
                return;
            if (pms.Enabled == false)
                return;
            // The ID is stored before the thread starts, so ThreadFunc reads the new value.
            threadID = ID;
            thread = new Thread(ThreadFunc);
            thread.Start();
        }

        public override void Stop()
        {
            if (thread == null)
                return;
            // Events are reset after the join so a later Start begins with none signalled.
            if (events.Count == (int)ClientCoreEvents.EventCount)
            {
                // The count check skips the signal once Dispose has emptied the list.
                events[(int)ClientCoreEvents.abort].Set();
            }
            // Blocks the caller until ThreadFunc has seen abort and returned.
            thread.Join();
            foreach (ManualResetEvent evt in events)
            {
                evt.Reset();
            }
            thread = null;
        }
        public bool isRunning()
        {
            // This reads false for a thread that ended on its own, such as after an exception. The
            // field stays set until Stop runs, so Start will not create a new thread in that
            // state.
            return (thread != null &&
                pms != null &&
                pms.Enabled == true &&
                thread.IsAlive == true);
        }

        private void OutputLog(LogLevel level, string Msg)
        {
            LogCtrl.OutputLog(level, Msg);
        }

        /// <summary>
        /// With bNoWait false, a missing interface blocks until a signal arrives. For example, with
        /// IPv4 enabled, a MAC set and no matching interface, the call waits, sysevent fires, it is
        /// reset, and falseret is returned. With bNoWait true, falseret is returned at once.
        /// </summary>
        private stateCode InterfaceCheck(bool bNoWait)
        {
            // IPv4 takes priority; with an empty MAC no interface check is made and the result is
            // trueret.
            if (pms.EnabledIPv4 && pms.MACAddress != "")
            {
                OutputLog(LogLevel.LogLevel_Trace, "IPv4 MAC Address Check");

                // A null address counts as the interface not being ready.
                IPAddress addr = NetworkLibs.isEnabledInterfaceIPv4(pms.MACAddress);
                if (addr == null)
                {
                    if (bNoWait == false)
                    {
                        OutputLog(LogLevel.LogLevel_Warning, "IPv4 MAC Address Check NG");
                        // Blocks until abort or a sysevent from an address change; the signalled
                        // event is reset and falseret makes the loop retry.
                        int n = WaitHandle.WaitAny(events.ToArray());
                        if (n == (int)ClientCoreEvents.abort)
                        {
                            return stateCode.abort;
                        }
                        events[n].Reset();
                    }

                    return stateCode.falseret;
                }
                OutputLog(LogLevel.LogLevel_Trace, "IPv4 MAC Address Check OK");
                return stateCode.trueret;
            }
            // This branch runs only when IPv4 is off, since the IPv4 branch returns whenever it
            // runs.
            if (pms.EnabledIPv6 && pms.MACAddress != "")
            {
                OutputLog(LogLevel.LogLevel_Trace, "IPv6 MAC Address Check");
                IPAddress addr = NetworkLibs.isEnabledInterfaceIPv6(pms.MACAddress);
                if (addr == null)
                {
                    if (bNoWait == false)
                    {
                        OutputLog(LogLevel.LogLevel_Warning, "IPv6 MAC Address Check NG");
                        int n = WaitHandle.WaitAny(events.ToArray());
                        if (n == (int)ClientCoreEvents.abort)
                        {
                            return stateCode.abort;
                        }
                        events[n].Reset();
                    }

                    return stateCode.falseret;
                }
                OutputLog(LogLevel.LogLevel_Trace, "IPv6 MAC Address Check OK");
                return stateCode.trueret;
            }
            return stateCode.trueret;
        }

        /// <summary>
        /// When neither protocol is enabled, the throw escapes SocketClientCheck, because the using
        /// sits outside its try blocks. ThreadFunc then logs it and the thread ends.
        /// </summary>
        private TCPClient InitSocketClient()
        {
            // IPv4 is chosen when both are enabled.
            if (pms.EnabledIPv4)
            {
                return new IPv4Client();
            }
            if (pms.EnabledIPv6)
            {
                return new IPv6Client();
            }
            throw new Exception("稼働設定されていない");
        }

        private stateCode SocketClientCheck(GlobalSharedClientCtrl gsc)
        {
            // Disposing the client closes only the events it created; abort and sysevent stay
            // usable for the next cycle.
            using (TCPClient so = InitSocketClient())
            {
                try
                {
                    // Wake-on-LAN errors are only logged so the connect attempt still goes ahead.
                    if (pms.WOLEnabled)
                    {
                        IPAddress BroadcastIPAddress = IPAddress.Broadcast;
                        if (pms.WOLBroadcastIPAddress != "")
                        {
                            // An unparsable address throws here and is caught by the Wake-on-LAN
                            // handler below.
                            BroadcastIPAddress = IPAddress.Parse(pms.WOLBroadcastIPAddress);
                        }
                        so.IPv4MagicPacketSend(BroadcastIPAddress, pms.HostMAC);
                        OutputLog(LogLevel.LogLevel_Trace, "Wake on LAN Send End");
                    }
                }
                catch (Exception e)
                {
                    OutputLog(LogLevel.LogLevel_Error, "Wake on LAN Error " + e.ToString());
                }
                try
                {
                    // イベントの初期化
                    so.Initialize(events);
                    // クライアント処理開始（このメソッドの中でブロックされる）
                    OutputLog(LogLevel.LogLevel_Trace, "Socket Client Connect Start");
                    // This call blocks through the connect retries and the whole session. Its
                    // stateCode decides what ThreadFunc does next.
                    return so.Start(pms, gsc);
                }
                catch (Exception e)
                {
                    // 例外発生
                    OutputLog(LogLevel.LogLevel_Error, "Socket Server Exception " + e.ToString());
                    return stateCode.falseret;
                }
            }
        }
        private void ThreadFunc()
        {
            OutputLog(LogLevel.LogLevel_Trace, "Initialize");
            try
            {
                // The shared control lives for the whole thread, across all cycles.
                using (GlobalSharedClientCtrl GS = new GlobalSharedClientCtrl(threadID))
                {
                    if (pms.MACAddress != "")
                    {
                        // Address-change notifications are only needed when an interface is
                        // checked by MAC.
                        NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
                    }
                    // Set to false only on abort, which is the one way out of the loop apart from
                    // an exception.
                    bool bLoopEnd = true;

                    do
                    {
                        OutputLog(LogLevel.LogLevel_Trace, "Loop Start");
                        // アドレスが変更になったときに接続開始、インターフェースチェックを行う

                        GS.Set(GlobalEvents.WaitMasterLoopStart);
                        // Clearing these flags at the start of each cycle means observers never
                        // see a previous connection's state.
                        GS.Reset(GlobalEvents.WaitNetwork);
                        GS.Reset(GlobalEvents.peerconnect);
                        GS.Reset(GlobalEvents.peerhealth);


                        stateCode ret = InterfaceCheck(false);
                        if (ret == stateCode.abort)
                        {
                            bLoopEnd = false;
                            break;
                        }
                        // falseret here means the interface was not ready; the loop goes straight
                        // back to check it again.
                        if (ret != stateCode.falseret)
                        {
                            OutputLog(LogLevel.LogLevel_Trace, "Socket Connect Start");
                            // WaitNetwork is set only after the interface check has passed.
                            GS.Set(GlobalEvents.WaitNetwork);

                            ret = SocketClientCheck(GS);
                            if (ret == stateCode.abort)
                            {
                                OutputLog(LogLevel.LogLevel_Trace, "Socet Client Abort Start");
                                bLoopEnd = false;
                                break;
                            }
                            else if (ret == stateCode.timeoutret)
                            {
                                // A timeout only logs; the ten-second pause below still applies
                                // before the next cycle.
                                OutputLog(LogLevel.LogLevel_Trace, "Socket Connection Timeout. Restart Sequence");
                            }
                            else if (ret == stateCode.falseret)
                            {
                                OutputLog(LogLevel.LogLevel_Trace, "Socket Close. Restart Sequence");
                                // Clears an address-change signal so the next cycle does not stop
                                // at once.
                                events[(int)ClientCoreEvents.sysevent].Reset();
                            }

                            // Waits ten seconds between cycles, or ends at once on abort.
                            if (events[(int)ClientCoreEvents.abort].WaitOne(10000))
                            {
                                bLoopEnd = false;
                                break;
                            }
                        }
                    } while (bLoopEnd);
                }
            }
            catch (Exception e)
            {
                // Any exception ends the loop and the thread; Stop is still needed to clear the
                // thread field.
                OutputLog(LogLevel.LogLevel_Critical, "Dispose Exception Catch " + e.ToString());
            }
            // The handler is removed when the thread ends; the next Start adds it again.
            NetworkChange.NetworkAddressChanged -= new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
            OutputLog(LogLevel.LogLevel_Trace, "Thread End");
        }

        /// <summary>
        /// Runs on each network address change while the worker has the handler registered.
        /// </summary>
        void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            // Run without waiting, since this handler is on a notification thread; the worker
            // repeats the check itself.
            InterfaceCheck(true);
            // Setting sysevent wakes a blocked InterfaceCheck or ends the client's current wait
            // with falseret.
            events[(int)ClientCoreEvents.sysevent].Set();
        }
    }
}
