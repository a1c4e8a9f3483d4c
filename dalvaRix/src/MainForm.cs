/*
 * Runs the settings and status window for a client that reaches a server by host name and port and
 * can wake it with Wake On LAN. On load it lists the local network adapters and reads the first
 * IPv4 entry of config.xml, found in the application's base directory, into clientSetting. It then
 * fills the input fields from it. The OK button checks and resolves the server, writes the
 * settings back to config.xml and offers to start or restart the Windows service named in that
 * file. A one-second timer calls StatusUpdate, which chains four checks, each fed by the previous
 * one, over the service state and the flags read through the GlobalSharedClientCtrl objects in
 * gscs, and logs each change to a capped list. In setup mode only the network tab is shown and the
 * form closes after a save; with NoServiceMode set in config.xml the start and stop buttons run
 * the client inside this process instead.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.ServiceProcess;
using System.Diagnostics;

using melreVel;

namespace dalvaRix
{
    public partial class MainForm : Form
    {
        #region constractor
        /// <summary>
        /// The setup flag selects between two modes. With setup true, the cancel button's caption
        /// becomes "閉じる", and btnOK_Click and btnCancel_Click later test that caption to recognise
        /// setup mode, so changing the text breaks both. Without setup, one GlobalSharedClientCtrl
        /// is added to gscs; in setup mode gscs stays empty, so the status loops in
        /// ConnectionStatusUpdate and LastConnectUpdate have nothing to iterate.
        /// </summary>
        public MainForm(bool setup)
        {
            InitializeComponent();

            // The MAC entry controls take the border style of the plain text boxes so both kinds
            // of field look alike.
            htIPv4.BorderStyle = txtIPv4Address.BorderStyle;
            htIPv6.BorderStyle = txtIPv6Address.BorderStyle;
            if (setup)
            {
                //-setup オプション指定時
                this.StartPosition = FormStartPosition.CenterScreen;
                this.TopMost = true;
                btnCancel.Text = "閉じる";
                // Removing these two tabs leaves the network settings tab at index 0.
                tabMain.TabPages.Remove(tabStatus);
                tabMain.TabPages.Remove(tabAbout);
            }
            else
            {
                //-setup オプションが省略されている場合はコンソールを起動しておく
                gscs.Add(new GlobalSharedClientCtrl(1));
            }
        }
        #endregion

        #region メイン画面

        //接続先情報格納 初期状態
        melreVel.ClientParams clientSetting = new melreVel.ClientParams();
        //動作状態取得用共有メモリ
        List<GlobalSharedClientCtrl> gscs = new List<GlobalSharedClientCtrl>();

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // ネットワークインターフェースの一覧をセットする
            UpdateNetworkInterface();

            // インターフェイスのアドレス変更のイベントを登録する
            this.UpdateNetworkInterfaceList += this.UpdateNetworkInterface;
            // NetworkAddressChanged is raised off the UI thread, so its handler reaches
            // UpdateNetworkInterface through the private event and BeginInvoke rather than calling
            // it directly. NetworkAvailabilityChanged only writes to the console.
            NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
            NetworkChange.NetworkAvailabilityChanged += NetworkChange_NetworkAvailabilityChanged;

            //登録されているプロトコルに従ってコントロールを初期化する
            if (rbIPv4.Enabled)
            {
                // UpdateNetworkInterface has just enabled each radio button only if some adapter
                // supports that protocol, so IPv4 is preferred whenever both are available. The
                // group boxes are set explicitly because rbIPv4 is already checked by the
                // designer, and setting Checked to the same value raises no CheckedChanged.
                rbIPv4.Checked = true;
                gbIPv4.Enabled = true;
                gbIPv6.Enabled = false;
            }
            else if (rbIPv6.Enabled)
            {
                // Reached only when no adapter offers IPv4 but one offers IPv6.
                rbIPv6.Checked = true;
                gbIPv4.Enabled = false;
                gbIPv6.Enabled = true;
            }
            else
            {
                // With neither protocol available, both input groups are disabled and nothing can
                // be typed.
                gbIPv4.Enabled = false;
                gbIPv6.Enabled = false;
            }


            //設定ファイルの読み込み
            LoadConfigParams();

            //行の選択
            //IPv4 設定の取り込み
            if (clientSetting.EnabledIPv4)
            {
                // The fields are filled only when the loaded setting has IPv4 enabled.
                // LoadConfigParams reads nothing for IPv6, so the IPv6 fields keep their designer
                // defaults.
                txtIPv4Address.Text = clientSetting.HostName;
                mtIPv4Port.Text = clientSetting.IPv4Port.ToString();
                cbWOL.Checked = clientSetting.WOLEnabled;
                htIPv4.Text = clientSetting.HostMAC;
                // A stored broadcast address that is empty or malformed leaves the field as it is.
                try
                {
                    ipBroadcast.Text = clientSetting.WOLBroadcastIPAddress;
                }
                catch
                {
                }
                // An empty stored MAC means no particular adapter is used. Checking cbAllListen
                // also disables lvAdapters through cbAllListen_CheckedChanged.
                if (clientSetting.MACAddress == "")
                {
                    //クライアントアダプタが登録されていない場合、サーバアダプタを[使用しない]に設定する
                    cbAllListen.Checked = true;
                }
                else
                {
                    //クライアントアダプタが登録されている場合...
                    cbAllListen.Checked = false;
                    // The stored MAC is looked up in subitem 2, which is the MAC column built in
                    // UpdateNetworkInterface (0 marker, 1 name, 2 MAC). If no row matches, none is
                    // selected, and btnOK_Click then refuses to save until an adapter is picked or
                    // cbAllListen is checked.
                    for (int i = 0; i < lvAdapters.Items.Count; i++)
                    {
                        // This is exact, case-sensitive string equality, so the saved MAC must be
                        // in the same text form that NetworkLibs produces for the list.
                        if (lvAdapters.Items[i].SubItems[2].Text == clientSetting.MACAddress)
                        {
                            //クライアントアダプタに登録されているアダプタにチェックを入れる
                            lvAdapters.Items[i].Selected = true;
                            break;
                        }
                    }
                }
            }

            //情報更新
            StatusUpdate();

            //有効な設定が登録されていない場合は[ネットワーク設定]を表示する
            if (!clientSetting.EnabledSetting) tabMain.SelectedIndex = 1;

            //バージョン情報の取得
            System.Reflection.Assembly myAssembly;
            Version myVersion;
            myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            myVersion = myAssembly.GetName().Version;
            lblVersion.Text = "Version " + myVersion.ToString();

            //ログ開始
            AddLog("起動開始");
        }
        #endregion

        #region ネットワーク状態表示

        /// <summary>
        /// ネットワークインターフェイスの取得
        /// </summary>
        private void UpdateNetworkInterface()
        {
            //接続可能プロトコルの初期状態
            rbIPv4.Enabled = false;
            // Both buttons are reset before the scan, so a protocol stays available only if an
            // adapter still present supports it.
            rbIPv6.Enabled = false;

            //ネットワークカード情報記録リストの取得
            List<InterfaceParam> ifList = NetworkLibs.GetNetworkInterfaceList();

            //描画を止めて遅くならない様にしておく
            lvAdapters.BeginUpdate();
            // The list is rebuilt from scratch on every call, including each address change, and
            // the previous selection is not restored.
            lvAdapters.Items.Clear();
            //有効なIPを持っているインターフェイスは色を変える
            foreach (InterfaceParam ip in ifList)
            {
                // The first column holds "●" when the adapter has usable IPs and "-" otherwise.
                // The subitem order must stay in step with the SubItems[2] lookups in
                // MainForm_Load and btnOK_Click. The fifth subitem, the IPv6 address, has no
                // column among the designer's four headers, so it is stored but not shown.
                ListViewItem lvItem = new ListViewItem(ip.EnabledIPs() ? "●" : "-");
                lvItem.SubItems.Add(ip.InterfaceName);
                lvItem.SubItems.Add(ip.MACAddress);
                lvItem.SubItems.Add(ip.IPAddressV4);
                lvItem.SubItems.Add(ip.IPAddressV6);
                lvAdapters.Items.Add(lvItem);

                // The |= accumulates over all adapters: a single adapter that supports a protocol
                // is enough to enable its radio button.
                rbIPv4.Enabled |= ip.SupportIPv4;
                rbIPv6.Enabled |= ip.SupportIPv6;
            }
            //描画再開
            lvAdapters.EndUpdate();
        }

        /// <summary>
        /// ルーティング情報更新イベント
        /// </summary>
        private delegate void OnUpdateNetworkInterfaceList();
        /// <summary>
        /// This private event is null until MainForm_Load subscribes UpdateNetworkInterface. It
        /// gives the background network-change callback a delegate to marshal onto the UI thread.
        /// </summary>
        private event OnUpdateNetworkInterfaceList UpdateNetworkInterfaceList;

        /// <summary>
        /// ネットワーク接続状態変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            Console.WriteLine($"NetworkChange_NetworkAvailabilityChanged {e.ToString()}");
        }
        /// <summary>
        /// ネットワークアドレス変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            if (UpdateNetworkInterfaceList == null) return;
            // BeginInvoke queues the rebuild on the UI thread, and EndInvoke blocks the notifying
            // thread until that rebuild has finished, so the ListView is only ever touched from
            // the UI thread.
            this.EndInvoke(this.BeginInvoke(this.UpdateNetworkInterfaceList));
        }
        #endregion

        #region ネットワーク設定（画面処理）
        /// <summary>
        /// ネットワークアダプタの[使用しない]の状態変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAllListen_CheckedChanged(object sender, EventArgs e)
        {
            //不要時にネットワークアダプタが選択できないように修正
            lvAdapters.Enabled = !cbAllListen.Checked;
        }
        /// <summary>
        /// IPv4が選択された場合にコントロールを操作可能状態に変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbIPv4_CheckedChanged(object sender, EventArgs e)
        {
            // This handler does not test Checked, so it also runs when rbIPv4 is being unchecked
            // because the other button was chosen.
            gbIPv4.Enabled = true;
            gbIPv6.Enabled = false;
        }
        /// <summary>
        /// IPv6が選択された場合にコントロールを操作可能状態に変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbIPv6_CheckedChanged(object sender, EventArgs e)
        {
            // As with rbIPv4_CheckedChanged, this runs on both checking and unchecking of rbIPv6.
            gbIPv4.Enabled = false;
            gbIPv6.Enabled = true;
        }

        /// <summary>
        /// OKボタンを押した際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // ipv4 and ipv6 receive the addresses resolved below. macAdd stays "" when no specific
            // adapter is chosen, and that is the value LoadConfigParams later treats as "any
            // adapter".
            IPAddress ipv4 = null;
            IPAddress ipv6 = null;
            string macAdd = "";

            //[使用しない]が選択されていない場合...
            if (!cbAllListen.Checked)
            {
                //ネットワークアダプタが1つも選択されていない場合はエラーを報告する
                if (lvAdapters.SelectedItems.Count == 0)
                {
                    MessageBox.Show("ネットワークアダプタが選択されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    lvAdapters.Focus();
                    return;
                }
                // MultiSelect is off in the designer, so at most one row is selected; its MAC
                // column is what gets saved.
                macAdd = lvAdapters.SelectedItems[0].SubItems[2].Text;
            }

            //IPv4が選択されていた場合
            if (rbIPv4.Checked)
            {
                //IPアドレスが入力されているかをチェックする
                if (txtIPv4Address.Text.Trim() == "")
                {
                    MessageBox.Show("サーバ名/IPアドレス が入力されていません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtIPv4Address.Focus();
                    return;
                }
                //IPアドレスが正常か調べる
                try
                {
                    // サーバ名またはIPアドレスを取得または設定する
                    IPAddress[] ips = Dns.GetHostAddresses(txtIPv4Address.Text);
                    foreach (IPAddress ip in ips)
                    {
                        if (ip.AddressFamily == AddressFamily.InterNetwork)
                        {
                            ipv4 = ip;
                            break;
                        }
                    }
                    if (ipv4 == null)
                    {
                        //指定されたIPアドレスを使用してホスト名情報を解決できない場合
                        MessageBox.Show($"サーバ名/IPアドレスが不正です [有効な IPv4 アドレスが存在しません]", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtIPv4Address.Focus();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    //指定されたIPアドレスを使用してホスト名情報を解決できない場合
                    MessageBox.Show($"サーバ名/IPアドレスが不正です [{ex.ToString()}]", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtIPv4Address.Focus();
                    return;
                }
                //ポート番号が入力されているかをチェックする
                if (mtIPv4Port.Text.Trim() == "")
                {
                    // With the mask "99999" only digits can be entered, and Text leaves out prompt
                    // characters, so an untouched field gives "" and is caught by the check above.
                    // Any digit string that passes is later parsed by Convert.ToInt32.
                    MessageBox.Show("ポート番号 が入力されていません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    mtIPv4Port.Focus();
                    return;
                }

                //WOLが有効になっている場合のみチェック
                if (cbWOL.Checked)
                {
                    //MACアドレスが入力されているかをチェックする
                    string rtn = htIPv4.MACAddressCheck();
                    // MACAddressCheck returns "" for acceptable input and an error message
                    // otherwise; the MAC is checked only when Wake On LAN is on.
                    if (rtn != "")
                    {
                        MessageBox.Show(rtn, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        htIPv4.Focus();
                        return;
                    }

                    //ブロードキャストアドレスが入力されているかをチェックする
                    rtn = ipBroadcast.IPAddressCheck();
                    // IPAddressCheck follows the same convention: an empty string means the
                    // broadcast address passed.
                    if (rtn != "")
                    {
                        MessageBox.Show(rtn, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ipBroadcast.Focus();
                        return;
                    }
                }
            }

            //IPv6
            else if (rbIPv6.Checked)
            {
                //IPアドレスが入力されているかをチェックする
                if (txtIPv6Address.Text.Trim() == "")
                {
                    MessageBox.Show("サーバ名/IPアドレス が入力されていません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtIPv6Address.Focus();
                    return;
                }
                //IPアドレスが正常か調べる
                try
                {
                    // サーバ名またはIPアドレスを取得または設定する
                    IPAddress[] ips = Dns.GetHostAddresses(txtIPv6Address.Text);

                    foreach (IPAddress ip in ips)
                    {
                        // Same selection as the IPv4 branch, but the first IPv6 result is taken
                        // instead.
                        if (ip.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            ipv6 = ip;
                            break;
                        }
                    }
                    if (ipv6 == null)
                    {
                        //指定されたIPアドレスを使用してホスト名情報を解決できない場合
                        MessageBox.Show("サーバ名/IPアドレスが不正です [有効な IPv6 アドレスが存在しません]", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtIPv6Address.Focus();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    //指定されたIPアドレスを使用してホスト名情報を解決できない場合
                    MessageBox.Show($"サーバ名/IPアドレスが不正です [{ex.ToString()}]", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtIPv6Address.Focus();
                    return;
                }
                //ポート番号が入力されているかをチェックする
                if (mtIPv6Port.Text.Trim() == "")
                {
                    MessageBox.Show("ポート番号 が入力されていません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    mtIPv6Port.Focus();
                    return;
                }

                //WOLが有効になっている場合のみチェック
                if (cbWOL.Checked)
                {
                    //MACアドレスが入力されているかをチェックする
                    string rtn = htIPv6.MACAddressCheck();
                    // In the IPv6 branch only the MAC is checked; no broadcast field is validated
                    // here.
                    if (rtn != "")
                    {
                        MessageBox.Show(rtn, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        htIPv6.Focus();
                        return;
                    }
                }
            }

            //どちらも選択されていない場合はエラー
            else
            {
                // This branch runs when neither protocol button is checked.
                MessageBox.Show("IPネットワークが稼働していません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //登録有無確認
            if (MessageBox.Show("設定値を保存します。よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK) return;

            //設定値をファイルに保存する
            if (rbIPv4.Checked)
            {
                // clientSetting is updated before the write, so if SaveConfigParams fails the
                // in-memory values already hold the new settings. The broadcast text comes from
                // ipBroadcast in both branches.
                clientSetting.SetConnectInfoIPv4(macAdd, cbWOL.Checked, htIPv4.Text, ipBroadcast.Text, txtIPv4Address.Text, ipv4, Convert.ToInt32(mtIPv4Port.Text));
            }
            else if (rbIPv6.Checked)
            {
                clientSetting.SetConnectInfoIPv6(macAdd, cbWOL.Checked, htIPv6.Text, ipBroadcast.Text, txtIPv6Address.Text, ipv6, Convert.ToInt32(mtIPv6Port.Text));
            }
            // SaveConfigParams reports its own error, so this simply stops before any service
            // control.
            if (!SaveConfigParams()) return;

            //サービスコントロールを取得
            ServiceController sc;
            // Any service failure here, such as a missing service or denied access, is silently
            // swallowed. A setup-mode close still follows.
            try
            {
                sc = new ServiceController(ServiceName);
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    if (MessageBox.Show("サービスは稼働中です。設定値を反映させるために再起動しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        sc.Stop();
                        // WaitForStatus without a timeout blocks the UI thread until the service
                        // has fully stopped, and only then is it started again.
                        sc.WaitForStatus(ServiceControllerStatus.Stopped);
                        sc.Start();
                    }
                }
                else
                {
                    if (MessageBox.Show("設定値が保存されました。サービスを稼働させますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        sc.Start();
                    }
                }
            }
            catch
            {
            }

            //setupから起動されている場合、設定画面を閉じる
            if (btnCancel.Text == "閉じる") this.Close();
        }
        /// <summary>
        /// キャンセルボタンを押した際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // In setup mode the button closes the form and clears nothing.
            if (btnCancel.Text == "閉じる")
            {
                this.Close();
                return;
            }

            if (MessageBox.Show("設定値をクリアします。よろしいですか？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;

            // Clearing changes only the controls: config.xml keeps its values until OK saves. The
            // ports go back to 26000, while cbWOL and ipBroadcast are left unchanged.
            cbAllListen.Checked = true;
            if (rbIPv4.Enabled)
                rbIPv4.Checked = true;
            else if (rbIPv6.Checked)
                rbIPv6.Checked = true;
            txtIPv4Address.Text = "";
            mtIPv4Port.Text = "26000";
            txtIPv6Address.Text = "";
            mtIPv6Port.Text = "26000";
            htIPv4.Text = "";
            htIPv6.Text = "";
        }
        #endregion

        #region 情報状態


        /// <summary>
        /// 状態表示タイマー
        /// </summary>
        private void timerStatusCheck_Tick(object sender, EventArgs e)
        {
            // The designer enables this timer with a 1000 ms interval, so the whole status chain
            // runs about once a second from the start.
            StatusUpdate();
        }

        /// <summary>
        /// 情報取得取得メソッド
        /// </summary>
        void StatusUpdate()
        {
            //ネットワーク稼働状態を取得
            bool bNetStatus = NetworkStatusUpdate();

            //サービス稼働状態を取得
            bool bServiceStatus = ServiceStatusUpdate(bNetStatus);

            //稼働状態を取得
            bool bConnectionStatus = ConnectionStatusUpdate(bServiceStatus);

            //接続状態を取得
            LastConnectUpdate(bConnectionStatus);

        }

        /// <summary>
        /// ネットワーク稼働状況更新メソッド
        /// </summary>
        private bool NetworkStatusUpdate()
        {
            // The result reflects the form's protocol choice, not the live network: it is true
            // whenever either radio button is checked.
            string str = "";
            bool ret = false;
            //接続種別を表示する
            if (rbIPv4.Checked)
            {
                //IP v4
                str = "TCP/IP(IP v4)";
                // The label shows "host:port", for example "server01:26000", or "未設定" when either
                // field is blank.
                lblHostSetting.Text = (txtIPv4Address.Text.Trim() == "" || mtIPv4Port.Text.Trim() == "") ? "未設定" : txtIPv4Address.Text + ":" + mtIPv4Port.Text;
                ret = true;
            }
            else if (rbIPv6.Checked)
            {
                //IP v6
                str = "TCP/IP(IP v6)";
                lblHostSetting.Text = (txtIPv6Address.Text.Trim() == "" || mtIPv6Port.Text.Trim() == "") ? "未設定" : txtIPv6Address.Text + ":" + mtIPv6Port.Text;
                ret = true;
            }
            else
            {
                //未定義
                str = "-------------";
                lblHostSetting.Text = "-------------";
            }
            // str is never empty at this point. The label and the log change only when the text
            // differs, so one-second polling does not flood the log.
            if ((str != "") && (lblSocketType.Text != str))
            {
                lblSocketType.Text = str;
                AddLog($"接続種別：{str}");
            }
            return ret;
        }

        /// <summary>
        /// サービス稼働状態更新メソッド
        /// </summary>
        /// <param name="bPrevstatus"></param>
        /// <returns></returns>
        private bool ServiceStatusUpdate(bool bPrevstatus)
        {
            string str = "";
            bool ret = false;
            // The ServiceController constructor rejects an empty name, and reading Status throws
            // for a service that does not exist. Both cases land in the catch and show "状態異常".
            try //サービスクラスが存在するかどうかで判断しています.
            {
                // A new controller is created and disposed on every poll, so the status is always
                // read fresh.
                using (ServiceController sc = new ServiceController(ServiceName))
                {
                    if (sc.Status == ServiceControllerStatus.Running)
                    {
                        pbServiceStatus.BackgroundImage = global::dalvaRix.Properties.Resources.enabled;
                        str = "稼働中";
                        ret = true;
                    }
                    else
                    {
                        pbServiceStatus.BackgroundImage = global::dalvaRix.Properties.Resources.disabled;
                        str = "停止中";
                    }
                }
                cbServiceSetup.Enabled = true;
            }
            catch (Exception)
            {
                str = "状態異常";
                cbServiceSetup.Enabled = false;
                pbServiceStatus.BackgroundImage = global::dalvaRix.Properties.Resources.disabled;
            }
            // Logged only on change, as in NetworkStatusUpdate.
            if (lblServiceStatus.Text != str)
            {
                lblServiceStatus.Text = str;
                AddLog($"サービス状態：{str}");
            }

            return ret;
        }
        /// <summary>
        /// 通信状態取得メソッド
        /// </summary>
        /// <param name="bPrevStatus"></param>
        /// <returns></returns>
        private bool ConnectionStatusUpdate(bool bPrevStatus)
        {
            // str starts as "停止中" so that an empty gscs, as in setup mode, still leaves a defined
            // label.
            string str = "停止中";
            bool ret = false;
            // The shared flags are read only when the client runs in this process or the service
            // was reported running. The four flags form a ladder: the first unset flag gets the
            // disabled image, every later picture is cleared and str names that stage. For
            // example, with the console and start flags set but not the running flag, the pictures
            // read enabled, enabled, disabled, blank and str becomes "接続開始". With several entries
            // in gscs, the last one decides the text.
            if (noServiceMode || bPrevStatus)
            {
                foreach (GlobalSharedClientCtrl gsc in gscs)
                {
                    //コンソール起動状態チェック
                    if (!gsc.Check(GlobalEvents.コンソール起動中))
                    {
                        // This and the later assignments overwrite the pbServiceStatus image that
                        // ServiceStatusUpdate set earlier in the same tick, so on this path the
                        // picture follows the console flag.
                        pbServiceStatus.BackgroundImage = global::dalvaRix.Properties.Resources.disabled;
                        pbServiceStart.BackgroundImage = null;
                        pbServiceRunning.BackgroundImage = null;
                        pbServiceConnect.BackgroundImage = null;
                        str = "停止中";
                        continue;
                    }
                    pbServiceStatus.BackgroundImage = global::dalvaRix.Properties.Resources.enabled;

                    //動作開始状態チェック
                    if (!gsc.Check(GlobalEvents.動作開始実行中))
                    {
                        pbServiceStart.BackgroundImage = global::dalvaRix.Properties.Resources.disabled;
                        pbServiceRunning.BackgroundImage = null;
                        pbServiceConnect.BackgroundImage = null;
                        str = "ネットワーク停止中";
                        continue;
                    }
                    pbServiceStart.BackgroundImage = global::dalvaRix.Properties.Resources.enabled;

                    //動作中状態チェック
                    if (!gsc.Check(GlobalEvents.動作実行中))
                    {
                        pbServiceRunning.BackgroundImage = global::dalvaRix.Properties.Resources.disabled;
                        pbServiceConnect.BackgroundImage = null;
                        str = "接続開始";
                        continue;
                    }
                    pbServiceRunning.BackgroundImage = global::dalvaRix.Properties.Resources.enabled;

                    //通信初期化状態チェック
                    if (!gsc.Check(GlobalEvents.通信接続中))
                    {
                        pbServiceConnect.BackgroundImage = global::dalvaRix.Properties.Resources.disabled;
                        str = "通信初期化中";
                        continue;
                    }
                    pbServiceConnect.BackgroundImage = global::dalvaRix.Properties.Resources.enabled;

                    str = "通信中";
                }
            }
            else
            {
                // Not running: the service picture is set to disabled and the other three are
                // cleared, while the label keeps "停止中".
                pbServiceStatus.BackgroundImage = global::dalvaRix.Properties.Resources.disabled;
                pbServiceStart.BackgroundImage = null;
                pbServiceRunning.BackgroundImage = null;
                pbServiceConnect.BackgroundImage = null;
            }
            if (str != lblClientServiceStatus.Text)
            {
                lblClientServiceStatus.Text = str;
                AddLog($"通信状態：{str}");
            }
            return ret;
        }
        /// <summary>
        /// 最終通信時間更新メソッド
        /// </summary>
        /// <param name="bPrevStatus"></param>
        /// <returns></returns>
        private bool LastConnectUpdate(bool bPrevStatus)
        {
            bool ret = false;
            // Each tick that finds the communication flag set stamps the current time, down to the
            // second, and adds a log entry. A continuous connection therefore logs roughly once a
            // second, and the label shows the last tick at which the flag was seen.
            foreach (GlobalSharedClientCtrl gsc in gscs)
            {
                if (gsc.Check(GlobalEvents.通信接続中))
                {
                    lblLastConnectDateTime.Text = DateTime.Now.ToString("yyyy年MM月dd日 HH時mm分ss秒");
                    AddLog($"最終通信時間：{lblLastConnectDateTime.Text}");
                    ret = true;
                }
            }
            return ret;
        }
        #endregion

        #region サービス設定


        private void cbServiceSetup_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region ログ

        private void AddLog(string msg)
        {
            // Each entry gets a minute-resolution timestamp prefix. The list is capped at 1000
            // entries by dropping the oldest, and selecting the last item keeps it scrolled to the
            // end. The designer hides lbLog, so the log is kept but not displayed.
            lbLog.Items.Add($"{DateTime.Now.ToString("yyyy/MM/dd HH:mm")} {msg}");
            while (lbLog.Items.Count > 1000) lbLog.Items.RemoveAt(0);
            lbLog.SelectedIndex = lbLog.Items.Count - 1;
        }
        #endregion

        #region サービス制御

        private void btnServiceStart_Click(object sender, EventArgs e)
        {
            // In no-service mode the client runs inside this process, using the current
            // clientSetting, and no log entry is written on this path.
            if (noServiceMode)
            {
                cysaRel.ClientSystem.Start(clientSetting);
                return;
            }
            try
            {
                // Start throws if, for example, the service is already running or is not
                // installed; the exception text goes to the log.
                ServiceController sc = new ServiceController(ServiceName);
                sc.Start();
                AddLog("動作開始");
            }
            catch (Exception ex)
            {
                AddLog("動作開始失敗：" + ex.ToString());
            }
        }

        private void btnServiceStop_Click(object sender, EventArgs e)
        {
            // The stop path mirrors btnServiceStart_Click. MainForm_FormClosed also calls it with
            // null arguments, which this handler never reads.
            if (noServiceMode)
            {
                cysaRel.ClientSystem.Stop();
                return;
            }
            try
            {
                ServiceController sc = new ServiceController(ServiceName);
                sc.Stop();
                AddLog("動作停止");
            }
            catch (Exception ex)
            {
                AddLog("動作停止失敗：" + ex.ToString());
            }
        }

        #endregion

        #region XML設定値読み書き

        /// <summary>
        /// Both fields keep their defaults ("" and false) if config.xml cannot be loaded. With an
        /// empty name, every ServiceController use fails and ends up in the catch blocks.
        /// </summary>
        string ServiceName = "";
        bool noServiceMode;

        /// <summary>
        /// 設定ファイルロードメソッド
        /// </summary>
        private void LoadConfigParams()
        {
            // One try covers the whole read. A missing element or a bad value stops it at that
            // point, leaving clientSetting partly set or untouched, and the exception only goes to
            // the console.
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "config.xml");

                noServiceMode = HelperLibs.TryXMLNodeBool(xdoc, "/Setting/UIConfig", "NoServiceMode", false);
                ServiceName = HelperLibs.TryXMLNodeString(xdoc, "/Setting/ProgramConfig", "ModuleName", "eSavingClient");
                //IPv4
                XmlElement xmlnp = xdoc["Setting"]["NetworkConfig"];
                // Only the first child of InterfaceListIPv4 is used; the break after the first
                // iteration ignores any others.
                foreach (XmlNode anode in xmlnp["InterfaceListIPv4"].ChildNodes)
                {
                    //ポート番号異常の場合は、既定値を設定
                    int iPort = Convert.ToInt32(anode["Port"].InnerText);
                    // A port of 0 becomes the default 26000, while empty or non-numeric text makes
                    // Convert.ToInt32 throw and ends the load.
                    iPort = iPort == 0 ? 26000 : iPort;
                    //クライアントパラメータの作成
                    clientSetting.SetConnectInfoIPv4(
                        anode["LocalMAC"].InnerText,//ClientLocalMAC
                        anode["WOLEnabled"].InnerText.ToLower() == "true",//WOL有効フラグ
                        anode["HostMAC"].InnerText,//HostMAC
                        anode["WOLAddress"].InnerText,//WOLAddress
                        anode["HostName"].InnerText,//TargetHostName
                        IPAddress.Parse(anode["IPAddress"].InnerText),//TargetIP
                        iPort//TargetPort
                        );
                    //1区画だけ読む
                    break;
                }
                //IPv6
                foreach (XmlNode anode in xmlnp["InterfaceListIPv6"].ChildNodes)
                {
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        /// <summary>
        /// 設定ファイル保存メソッド
        /// </summary>
        private bool SaveConfigParams()
        {
            try
            {
                // The file is re-read so that every section other than the two interface lists is
                // written back unchanged.
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "config.xml");

                //clientSetting = 設定値
                //IPv4/6
                XmlElement xmlnp = xdoc["Setting"]["NetworkConfig"];

                //IPv4接続設定をクリアする
                foreach (XmlNode anode in xmlnp["InterfaceListIPv4"].ChildNodes.Cast<XmlNode>().ToList())
                    xmlnp["InterfaceListIPv4"].RemoveChild(anode);
                //IPv6接続設定をクリアする
                foreach (XmlNode anode in xmlnp["InterfaceListIPv6"].ChildNodes.Cast<XmlNode>().ToList())
                    xmlnp["InterfaceListIPv6"].RemoveChild(anode);

                //接続設定を登録
                XmlElement conSet;
                XmlElement newitem;

                //IPv4を登録する
                if (clientSetting.EnabledIPv4)
                {
                    // These element names match those that LoadConfigParams reads, so an IPv4
                    // entry survives the round trip.
                    conSet = xdoc.CreateElement("ClientInterface");

                    newitem = xdoc.CreateElement("LocalMAC");
                    newitem.InnerText = clientSetting.MACAddress;
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("WOLEnabled");
                    newitem.InnerText = clientSetting.WOLEnabled ? "true" : "false";
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("HostMAC");
                    newitem.InnerText = clientSetting.HostMAC;
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("WOLAddress");
                    newitem.InnerText = clientSetting.WOLBroadcastIPAddress;
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("HostName");
                    newitem.InnerText = clientSetting.HostName;
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("IPAddress");
                    // The resolved address is saved next to the typed HostName, so the file holds
                    // both what was entered and what it resolved to at save time.
                    newitem.InnerText = clientSetting.IPAddress.ToString();
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("Port");
                    newitem.InnerText = clientSetting.IPv4Port.ToString();
                    conSet.AppendChild(newitem);

                    // The list has just been emptied, so the prepended element becomes its only
                    // child.
                    xmlnp["InterfaceListIPv4"].PrependChild(conSet);
                }

                //IPv6を登録する
                if (clientSetting.EnabledIPv6)
                {
                    // The IPv6 entry uses the same layout as the IPv4 one, without a WOLAddress
                    // element, and takes its port from IPv6Port.
                    conSet = xdoc.CreateElement("ClientInterface");

                    newitem = xdoc.CreateElement("LocalMAC");
                    newitem.InnerText = clientSetting.MACAddress;
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("WOLEnabled");
                    newitem.InnerText = clientSetting.WOLEnabled ? "true" : "false";
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("HostMAC");
                    newitem.InnerText = clientSetting.HostMAC;
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("HostName");
                    newitem.InnerText = clientSetting.HostName;
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("IPAddress");
                    newitem.InnerText = clientSetting.IPAddress.ToString();
                    conSet.AppendChild(newitem);

                    newitem = xdoc.CreateElement("Port");
                    newitem.InnerText = clientSetting.IPv6Port.ToString();
                    conSet.AppendChild(newitem);

                    xmlnp["InterfaceListIPv6"].PrependChild(conSet);
                }

                // A save error is shown, and btnOK_Click then stops before the service part.
                xdoc.Save(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "config.xml");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                MessageBox.Show($"設定値の保存に失敗しました [{ex.Message}]", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Returning true lets btnOK_Click go on to the service prompts.
            return true;
        }
        #endregion

        #region 終了時の処理
        /// <summary>
        /// In no-service mode the client runs inside this process, so closing the form stops it.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //直接ロードして実行した場合はそのままサービスを停止する
            if (noServiceMode)
                btnServiceStop_Click(null, null);
        }
        #endregion

        #region お問い合せ先表示
        /// <summary>
        /// お問い合せ先表示リンクのマウスが出た時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llContact_MouseLeave(object sender, EventArgs e)
        {
            // These colours are the designer's normal ones (42,45,52 background, white link), so
            // leaving the link restores its original look.
            llContact.BackColor = Color.FromArgb(42, 45, 52);
            llContact.LinkColor = Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// お問い合せ先表示リンクのマウスが上にある場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llContact_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove fires repeatedly while the pointer is over the link; setting the same
            // highlight colours each time is harmless.
            llContact.BackColor = Color.FromArgb(255, 255, 102);
            llContact.LinkColor = Color.FromArgb(0, 19, 127);
        }
        /// <summary>
        /// お問い合せ情報のリンクを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The visibility of lnkMelroraWWW serves as the toggle state between the version text
            // and the contact links.
            if (lnkMelroraWWW.Visible)
            {
                //表示切り替え
                lblModule.Visible = true;
                lblVersion.Visible = true;
                txtCopylight.Visible = true;
                lnkMelroraWWW.Visible = false;
                lnkMelroraMail.Visible = false;
            }
            else
            {
                //表示切り替え
                lblModule.Visible = false;
                lblVersion.Visible = false;
                txtCopylight.Visible = false;
                lnkMelroraWWW.Visible = true;
                lnkMelroraMail.Visible = true;
            }
        }
        /// <summary>
        /// 公式サイト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkMelroraWWW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start with a URL opens it in the system's default handler, and any
                // failure is shown to the user.
                System.Diagnostics.Process.Start("http://www.vendor.example/");
            }
            catch (Exception ex)
            {
                MessageBox.Show($"URLを開けませんでした。 {ex.ToString()}", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 公式メールアドレス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkMelroraMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Likewise hands the mailto link to the default mail handler.
                System.Diagnostics.Process.Start("mailto:info@vendor.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show($"メールクライアントを開けませんでした。 {ex.ToString()}", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        private void cbWOL_CheckedChanged(object sender, EventArgs e)
        {
            // Only the IPv4 MAC and broadcast fields follow the checkbox; htIPv6 stays enabled
            // either way.
            htIPv4.Enabled = cbWOL.Checked;
            ipBroadcast.Enabled = cbWOL.Checked;
        }
    }
}
