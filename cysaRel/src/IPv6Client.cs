/*
 * Runs a blocking TCP client over IPv6 and declares the event indices both clients share. Start
 * makes up to three connect attempts on the IPv6 port and, once one succeeds, runs MainLoop, which
 * waits on five events until abort, a system event, a closed socket or a failed health-check send
 * ends the session. A receive callback rebuilds frames from the stream in a FIFO and answers
 * health-check requests. Receiving a request also wakes MainLoop to report the peer healthy.
 * Initialize must run before Start, and the connecting field, guarded by the lock on events, keeps
 * stale socket callbacks from signalling a later attempt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melreVel;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.IO;

namespace cysaRel
{
    /// <summary>
    /// Positions in each client's events list, in the order Initialize adds them; EventCount is 5,
    /// the full list length that the receive callbacks check.
    /// </summary>
    enum NetworkCoreEvents
    {
        abort,
        sysevent,
        clientconnect,
        clienthealth,
        clientclose,
        EventCount,
    };

    class IPv6Client : TCPClient
    {
        /// <summary>
        /// The index of each entry equals its NetworkCoreEvents value, which WaitAny returns; only
        /// the last three entries are owned here.
        /// </summary>
        private List<ManualResetEvent> events = new List<ManualResetEvent>();
        /// <summary>
        /// Each receive fills at most 1024 bytes; frames spanning several reads accumulate in
        /// msRecv.
        /// </summary>
        private byte[] recvBuf = new byte[1024];
        private FIFOStream msRecv = new FIFOStream();
        /// <summary>
        /// Header of the frame being reassembled; bRecving is true after it is parsed while its
        /// body is still arriving.
        /// </summary>
        private sHDR recvHDR = new sHDR();
        private bool bRecving = false;
        private GlobalSharedClientCtrl gsc;
        // 接続試行中のソケット。前の試行のソケットからの接続結果は無視する
        private Socket connecting;

        // クライアントの初期化
        public override void Initialize(List<ManualResetEvent> eventList)
        {
            // The shared abort and system events come first; the three new ones then sit at the
            // clientconnect, clienthealth and clientclose positions.
            events.Add(eventList[(int)NetworkCoreEvents.abort]);
            events.Add(eventList[(int)NetworkCoreEvents.sysevent]);
            events.Add(new ManualResetEvent(false));    // connect
            events.Add(new ManualResetEvent(false));    // health
            events.Add(new ManualResetEvent(false));    // sockclose
        }

        // オブジェクトを破棄するときCloseする
        public override void Dispose()
        {
            // Only the three events created in Initialize are closed; Clear drops Count to zero,
            // which the receive callback checks before signalling.
            events[(int)NetworkCoreEvents.clientconnect].Close();
            events[(int)NetworkCoreEvents.clienthealth].Close();
            events[(int)NetworkCoreEvents.clientclose].Close();
            events.Clear();
        }

        private stateCode MainLoop(ClientParams pms, Socket sock)
        {
            stateCode ret = stateCode.falseret;
            
            // Ten seconds without any event triggers a health-check request.
            int TimeOut = 10000;
            // Receive Event Start
            sock.BeginReceive(recvBuf, 0, recvBuf.Length, SocketFlags.None, OnRecv, sock);

            int n;
            do
            {
                n = WaitHandle.WaitAny(events.ToArray(), TimeOut);
                // Abort, socket close and system events end the session; health signals and stray
                // connect signals are handled and the wait resumes.
                if (n == (int)NetworkCoreEvents.abort)
                {
                    ret = stateCode.abort;
                    break;
                }
                if (n == (int)NetworkCoreEvents.clienthealth)
                {
                    events[(int)NetworkCoreEvents.clienthealth].Reset();
                    // The peer sent a health-check request, so it is reported healthy to the
                    // shared control.
                    gsc.Set(GlobalEvents.peerhealth);
                    continue;
                }
                if (n == (int)NetworkCoreEvents.clientclose)
                {
                    events[(int)NetworkCoreEvents.clientclose].Reset();
                    ret = stateCode.falseret;
                    break;
                }
                if (n == (int)NetworkCoreEvents.sysevent)
                {
                    events[(int)NetworkCoreEvents.sysevent].Reset();
                    ret = stateCode.falseret;
                    break;
                }
                if (n == (int)NetworkCoreEvents.clientconnect)
                {
                    events[(int)NetworkCoreEvents.clientconnect].Reset();
                    // A connect signal during the session is only logged.
                    OutputLog(LogLevel.LogLevel_Debug, "connect event?");
                    continue;
                }
                if (n == WaitHandle.WaitTimeout)
                {
                    // Example: after 10 s of silence a request with MsgType 0 is sent and waiting
                    // resumes; only a failed send ends the loop with timeoutret.
                    if (SendHealthCheck(0, sock))
                        continue;
                }
                ret = stateCode.timeoutret;
                break;
            } while (true);

            return ret;
        }

        // ヘルスチェック送信用のルーチン
        private bool SendHealthCheck(int MsgType, Socket sock)
        {
            // Returns false on a null socket or any exception while building or sending the frame.
            if (sock == null)
                return false;
            try
            {
                sHDR sendHDR = new sHDR();
                // Every frame carries this ID; OnRecv rejects headers with any other value.
                sendHDR.ID = 0x1F96;
                sendHDR.MsgCode = (int)MsgCode.healthcheck;
                sendHDR.MsgType = MsgType;
                // Health checks are header-only, with no body to wait for.
                sendHDR.Length = 0;
                using (FIFOStream fifos = new FIFOStream())
                {
                    sendHDR.Serialize(fifos);
                    // Sent synchronously on the calling thread, either MainLoop or the receive
                    // callback.
                    sock.Send(fifos.ToArray());
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        // ソケットの受信コールバック関数
        private void OnRecv(IAsyncResult @async)
        {
            SocketError err;
            // recvHDR doubles as the lock object, so overlapping callbacks cannot interleave
            // parsing of the shared FIFO and header.
            lock (recvHDR)
            {
                try
                {
                    // 受信終了
                    Socket sock = (Socket)@async.AsyncState;
                    int len = sock.EndReceive(@async, out err);
                    if (err != SocketError.Success)
                    {
                        OutputLog(LogLevel.LogLevel_Warning, "Socket Close " + err.ToString());
                        events[(int)NetworkCoreEvents.clientclose].Set();
                        return;
                    }
                    // A zero-length read means the peer closed the connection; as with an error,
                    // MainLoop ends through clientclose and no new receive is started.
                    if (len == 0)
                    {
                        events[(int)NetworkCoreEvents.clientclose].Set();
                        return;
                    }
                    // Appended first and parsed in a loop, since one read may carry several frames
                    // or only part of one.
                    msRecv.Write(recvBuf, 0, len);
                    while (true)
                    {
                        if (bRecving == false)
                        {
                            // Leaves the loop until the whole header has arrived.
                            if (msRecv.Length < recvHDR.Sizeof())
                                break;
                            recvHDR.Deserialize(msRecv);
                            bRecving = true;
                        }
                        if (bRecving)
                        {
                            if (recvHDR.ID != 0x1F96)
                            {
                                OutputLog(LogLevel.LogLevel_Warning, "Socket Data Check NG");
                                // A bad ID calls RemoveDatas(-1) and resets to header parsing.
                                msRecv.RemoveDatas(-1);
                                bRecving = false;
                                continue;
                            }
                            // Body incomplete: bRecving stays true, so the next callback reuses
                            // this header; with Length 20 and 8 bytes buffered, the loop waits.
                            if (msRecv.Length < recvHDR.Length)
                                break;
                            // DispatchRecvMsg consumes the body and returns false, so parsing
                            // moves on to the next header.
                            bRecving = DispatchRecvMsg(sock);
                        }
                    }
                    // 受信開始（自分自身のコールバックを呼び出している）
                    sock.BeginReceive(recvBuf, 0, recvBuf.Length, SocketFlags.None, OnRecv, sock);
                }
                catch (Exception e)
                {
                    // コールバック内にスローされた例外はキャッチできないのでここで補足する
                    Console.WriteLine(e);
                    try
                    {
                        // Dispose empties the list, so this count check keeps a late callback from
                        // indexing a cleared list.
                        if (events.Count == (int)NetworkCoreEvents.EventCount)
                            events[(int)NetworkCoreEvents.clientclose].Set();
                    }
                    catch
                    {
                    }
                }
            }
        }

        // 受信コマンドの判定
        private bool DispatchRecvMsg(Socket sock)
        {
            // Reads the header parsed by OnRecv and runs under its lock.
            switch ((MsgCode)recvHDR.MsgCode)
            {
                case MsgCode.healthcheck:
                    // A request (MsgType 0) is answered with MsgType 1 and also wakes MainLoop
                    // through clienthealth; other health-check types are only consumed.
                    if (recvHDR.MsgType == 0)
                    {
                        SendHealthCheck(1, sock);
                        events[(int)NetworkCoreEvents.clienthealth].Set();
                    }
                    break;
                case MsgCode.resync:
                    // Resync frames are consumed without action.
                    break;
            }
            // Drops the body bytes; for a header-only health check Length is 0.
            msRecv.RemoveDatas(recvHDR.Length);
            return false;
        }

        // クライアント処理開始
        // 関数内でブロックされている
        public override stateCode Start(ClientParams cp, GlobalSharedClientCtrl GSC)
        {
            // Stays falseret when all three attempts fail.
            stateCode ret = stateCode.falseret;
            gsc = GSC;
            int no = 0;
            // Example: three 15 s connect timeouts return falseret after about 45 s.
            int noMax = 3;
            while (no < noMax)
            {
                Socket sock = null;
                try
                {
                    // ソケット作成
                    sock = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                    // ソケットのオブジェクトにつなげられる
                    // 暗黙的にBindされる
                    lock (events)
                    {
                        // Each attempt starts with clientclose cleared, so only this attempt's
                        // failure ends its wait.
                        connecting = sock;
                        events[(int)NetworkCoreEvents.clientclose].Reset();
                    }
                    // The socket is passed as state so ConnectResult can ignore stale attempts.
                    sock.BeginConnect(cp.IPAddress, cp.IPv6Port, ConnectResult, sock);

                    // A clientclose or clienthealth signal, or the 15 s timeout, reaches the retry
                    // counter below.
                    int n = WaitHandle.WaitAny(events.ToArray(), 15000, false);
                    if (n == (int)NetworkCoreEvents.abort)
                    {
                        ret = stateCode.abort;
                        break;
                    }
                    if (n == (int)NetworkCoreEvents.clientconnect)
                    {
                        // Once connected, MainLoop's result is returned and no further attempts
                        // are made.
                        gsc.Set(GlobalEvents.peerconnect);
                        events[(int)NetworkCoreEvents.clientconnect].Reset();
                        ret = MainLoop(cp, sock);
                        break;

                    }
                    if (n == (int)NetworkCoreEvents.sysevent)
                    {
                        events[(int)NetworkCoreEvents.sysevent].Reset();
                        ret = stateCode.falseret;
                        break;
                    }
                    no++;
                }
                catch (Exception e)
                {
                    OutputLog(LogLevel.LogLevel_Error, "Exception Catch " + e.ToString());
                    no++;
                } 
                finally
                {
                    // ソケットクローズ
                    try
                    {
                        // Closes the socket after every attempt, including after MainLoop; sock is
                        // null when its constructor threw, which the empty catch absorbs.
                        sock.Close();
                    }
                    catch
                    {
                    }
                }
            }
            return ret;
        }

        // ソケットのコールバック関数
        private void ConnectResult(IAsyncResult ar)
        {
            try
            {
                Socket sock = (Socket)(ar.AsyncState); 

                lock (events)
                {
                    // A socket that an earlier attempt closed signals nothing.
                    if (sock != connecting)
                        return;
                    // 成功
                    if (sock.Connected)
                    {
                        // Wakes Start's WaitAny with the clientconnect index.
                        events[(int)NetworkCoreEvents.clientconnect].Set();
                    }
                    // 失敗
                    else
                    {
                        events[(int)NetworkCoreEvents.clientclose].Set();
                    }
                }

                // EndConnect is called after signalling; if it throws the catch also sets
                // clientclose while this socket's attempt is still the current one.
                sock.EndConnect(ar);

            }
            catch (Exception e)
            {
                // コールバック内にスローされた例外はキャッチできないのでここで補足する
                Console.WriteLine(e);
                try
                {
                    lock (events)
                    {
                        // Checked under the same lock Start holds while updating connecting.
                        if (ar.AsyncState == connecting)
                            events[(int)NetworkCoreEvents.clientclose].Set();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Forwards to the shared LogCtrl logger.
        /// </summary>
        private void OutputLog(LogLevel level, string Msg)
        {
            LogCtrl.OutputLog(level, Msg);
        }
    }
}
