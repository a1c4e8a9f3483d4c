/*
 * Drives the settings window through FormDriver. Each test writes a config file, then runs the
 * program with a callback that sets controls and clicks buttons on the live form. It then checks
 * control values, the message-box texts returned by AnswerBoxes, or the XML written to
 * FormDriver.ConfigPath. Every click that can raise a message box is preceded by an AnswerBoxes
 * call giving the answers for it. Some tests depend on this machine's network adapters, through
 * NetworkLibs and the lvAdapters list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml;
using melreVel;
using Xunit;

namespace eSavingTests
{
    public class SettingsTests
    {
        /// <summary>
        /// Returns the MAC text of the first NetworkLibs interface whose IPv4 text is non-empty.
        /// First throws if there is none, so a test using this fails on a machine with no IPv4
        /// adapter.
        /// </summary>
        internal static string ThisMachinesMAC()
        {
            return NetworkLibs.GetNetworkInterfaceList().First(ip => ip.IPAddressV4 != "").MACAddress;
        }

        /// <summary>
        /// Builds one ClientInterface XML fragment for WriteConfig's second argument, with
        /// WOLAddress and IPAddress fixed to 127.0.0.1. Arguments are inserted as-is, so they must
        /// be plain text without markup characters. For example, ("", false, "", "localhost", "0")
        /// gives an empty LocalMAC, WOLEnabled false and Port 0.
        /// </summary>
        static string Interface(string localMAC, bool wol, string hostMAC, string hostName, string port)
        {
            return "<ClientInterface><LocalMAC>" + localMAC + "</LocalMAC><WOLEnabled>" + (wol ? "true" : "false") + "</WOLEnabled><HostMAC>" + hostMAC +
                "</HostMAC><WOLAddress>127.0.0.1</WOLAddress><HostName>" + hostName + "</HostName><IPAddress>127.0.0.1</IPAddress><Port>" + port + "</Port></ClientInterface>";
        }

        [Fact]
        public void SaveWritesTheFilledFormIntoConfigXml()
        {
            // Starts from a config with no client interface entry, since the fragment argument is
            // empty.
            FormDriver.WriteConfig(true, "");
            string adapter = null;
            FormDriver.RunProgram(new string[0], form =>
            {
                FormDriver.Field<TextBox>(form, "txtIPv4Address").Text = "localhost";
                FormDriver.Field<MaskedTextBox>(form, "mtIPv4Port").Text = "26001";
                FormDriver.Field<CheckBox>(form, "cbWOL").Checked = true;
                FormDriver.Field<MACText>(form, "htIPv4").Text = "00-1A-2B-3C-4D-5E";
                FormDriver.Field<IPText>(form, "ipBroadcast").Text = "127.0.0.1";
                FormDriver.Field<CheckBox>(form, "cbAllListen").Checked = false;
                ListView list = FormDriver.Field<ListView>(form, "lvAdapters");
                // Unchecking cbAllListen makes the selected row matter, so the first row is
                // selected and its MAC column (index 2) is kept to compare with the saved
                // LocalMAC. This needs at least one adapter row.
                list.Items[0].Selected = true;
                adapter = list.Items[0].SubItems[2].Text;

                // One OK answer is armed, and the array check proves that exactly one box, the
                // save confirmation, was shown.
                var boxes = FormDriver.AnswerBoxes(DialogResult.OK);
                FormDriver.Field<Button>(form, "btnOK").PerformClick();
                Assert.Equal(new[] { "確認: 設定値を保存します。よろしいですか？" }, boxes);
            });

            XmlDocument saved = new XmlDocument();
            saved.Load(FormDriver.ConfigPath);
            XmlNode entry = saved.SelectSingleNode("/Setting/NetworkConfig/InterfaceListIPv4/ClientInterface");
            // Values are compared element by element in this order. WOLAddress must hold the
            // broadcast field, and HostName keeps the typed name while IPAddress is expected as
            // 127.0.0.1.
            Assert.Equal(new[] { adapter, "true", "00-1A-2B-3C-4D-5E", "127.0.0.1", "localhost", "127.0.0.1", "26001" },
                new[] { "LocalMAC", "WOLEnabled", "HostMAC", "WOLAddress", "HostName", "IPAddress", "Port" }.Select(n => entry[n].InnerText));
            Assert.Equal("true", saved.SelectSingleNode("/Setting/UIConfig/NoServiceMode").InnerText);
        }

        [Fact]
        public void SaveRefusesEachIncompleteSettingWithItsMessageAndLeavesTheFile()
        {
            FormDriver.WriteConfig(true, "");
            string before = File.ReadAllText(FormDriver.ConfigPath);
            FormDriver.RunProgram(new string[0], form =>
            {
                // Arms one OK answer, clicks OK and joins every box text with " | ", so an
                // unexpected extra box shows up in the failure message.
                Func<string> save = () =>
                {
                    var boxes = FormDriver.AnswerBoxes(DialogResult.OK);
                    FormDriver.Field<Button>(form, "btnOK").PerformClick();
                    return string.Join(" | ", boxes);
                };
                TextBox server = FormDriver.Field<TextBox>(form, "txtIPv4Address");
                MaskedTextBox port = FormDriver.Field<MaskedTextBox>(form, "mtIPv4Port");
                CheckBox anyAdapter = FormDriver.Field<CheckBox>(form, "cbAllListen");

                // The steps run in order, and each one repairs the previous error so that the next
                // check is reached: no adapter, a blank server, an IPv6-only address, an empty
                // port, a five-part MAC, then a malformed broadcast address. Each expected string
                // is a single box, so no confirmation is shown for invalid input.
                anyAdapter.Checked = false;
                Assert.Equal("エラー: ネットワークアダプタが選択されていません。", save());
                anyAdapter.Checked = true;
                server.Text = " ";
                Assert.Equal("エラー: サーバ名/IPアドレス が入力されていません", save());
                server.Text = "::1";
                Assert.Equal("エラー: サーバ名/IPアドレスが不正です [有効な IPv4 アドレスが存在しません]", save());
                server.Text = "127.0.0.1";
                port.Text = "";
                Assert.Equal("エラー: ポート番号 が入力されていません", save());
                port.Text = "26000";
                FormDriver.Field<CheckBox>(form, "cbWOL").Checked = true;
                FormDriver.Field<MACText>(form, "htIPv4").Text = "00-1A-2B-3C-4D";
                Assert.Equal("エラー: MACアドレスのフォーマットが正しくありません。", save());
                FormDriver.Field<MACText>(form, "htIPv4").Text = "00-1A-2B-3C-4D-5E";
                FormDriver.Field<IPText>(form, "ipBroadcast").Text = "127..0.1";
                Assert.Equal("エラー: IPアドレスのフォーマットが正しくありません。", save());
                // The file must be byte-for-byte unchanged after all the refused saves.
                Assert.Equal(before, File.ReadAllText(FormDriver.ConfigPath));

                // A config.xml that cannot be saved is reported, and nothing about the service follows.
                FormDriver.Field<IPText>(form, "ipBroadcast").Text = "127.0.0.1";
                // Deleting the file makes the save fail. Two answers are armed: the count of
                // exactly 2, with the error as the second box, shows the confirmation came first
                // and nothing came after the error.
                File.Delete(FormDriver.ConfigPath);
                var shown = FormDriver.AnswerBoxes(DialogResult.OK, DialogResult.OK);
                FormDriver.Field<Button>(form, "btnOK").PerformClick();
                Assert.Equal(2, shown.Count);
                Assert.StartsWith("エラー: 設定値の保存に失敗しました [", shown[1]);
            });
        }

        [Fact]
        public void ClearAsksAndThenResetsTheFields()
        {
            FormDriver.WriteConfig(true, Interface("", true, "00-1A-2B-3C-4D-5E", "localhost", "26001"));
            FormDriver.RunProgram(new string[0], form =>
            {
                // Tab 1 is the network settings tab; btnCancel acts as the clear button here.
                FormDriver.Field<TabControl>(form, "tabMain").SelectedIndex = 1;
                Button clear = FormDriver.Field<Button>(form, "btnCancel");
                TextBox server = FormDriver.Field<TextBox>(form, "txtIPv4Address");
                FormDriver.Field<CheckBox>(form, "cbAllListen").Checked = false;

                // Answering Cancel to the warning must leave the value loaded from the config
                // ("localhost") in place.
                var boxes = FormDriver.AnswerBoxes(DialogResult.Cancel);
                clear.PerformClick();
                Assert.Equal(new[] { "警告: 設定値をクリアします。よろしいですか？" }, boxes);
                Assert.Equal("localhost", server.Text);

                // After OK, cbAllListen is checked again even though it was unchecked above. Both
                // ports reset to 26000, both server fields are emptied and both MAC fields show
                // "-----".
                FormDriver.AnswerBoxes(DialogResult.OK);
                clear.PerformClick();
                Assert.True(FormDriver.Field<CheckBox>(form, "cbAllListen").Checked);
                Assert.Equal(new[] { "", "26000", "", "26000", "-----", "-----" }, new[] {
                    server.Text, FormDriver.Field<MaskedTextBox>(form, "mtIPv4Port").Text,
                    FormDriver.Field<TextBox>(form, "txtIPv6Address").Text, FormDriver.Field<MaskedTextBox>(form, "mtIPv6Port").Text,
                    FormDriver.Field<MACText>(form, "htIPv4").Text, FormDriver.Field<MACText>(form, "htIPv6").Text });
            });
        }

        [Fact]
        public void TheSavedSettingComesBackWithItsAdapterOrAnyAdapter()
        {
            // A real MAC is stored so that a list row can match it; a MAC absent from this machine
            // would leave no row to select.
            string mac = ThisMachinesMAC();
            FormDriver.WriteConfig(true, Interface(mac, true, "00-1A-2B-3C-4D-5E", "localhost", "26001"));
            FormDriver.RunProgram(new string[0], form =>
            {
                TabControl tabs = FormDriver.Field<TabControl>(form, "tabMain");
                // With a saved interface the window opens on tab 0, whereas the empty config in
                // WindowTests opens on tab 1.
                Assert.Equal(0, tabs.SelectedIndex);
                tabs.SelectedIndex = 1;
                Assert.Equal("localhost", FormDriver.Field<TextBox>(form, "txtIPv4Address").Text);
                Assert.Equal("26001", FormDriver.Field<MaskedTextBox>(form, "mtIPv4Port").Text);
                Assert.True(FormDriver.Field<CheckBox>(form, "cbWOL").Checked);
                Assert.Equal("00-1A-2B-3C-4D-5E", FormDriver.Field<MACText>(form, "htIPv4").Text);
                Assert.Equal("127.0.0.1", FormDriver.Field<IPText>(form, "ipBroadcast").Text);
                Assert.False(FormDriver.Field<CheckBox>(form, "cbAllListen").Checked);
                // Single fails unless exactly one row is selected, and that row must carry the
                // stored MAC.
                Assert.Equal(mac, FormDriver.Field<ListView>(form, "lvAdapters").SelectedItems.Cast<ListViewItem>().Single().SubItems[2].Text);
            });

            // An empty LocalMAC is 特定しない; a stored port of 0 falls back to 26000.
            FormDriver.WriteConfig(true, Interface("", false, "", "localhost", "0"));
            // A second run with a new config proves that the empty LocalMAC leaves no row selected
            // and the disabled WOL setting loads unchecked.
            FormDriver.RunProgram(new string[0], form =>
            {
                Assert.True(FormDriver.Field<CheckBox>(form, "cbAllListen").Checked);
                Assert.Empty(FormDriver.Field<ListView>(form, "lvAdapters").SelectedItems);
                Assert.False(FormDriver.Field<CheckBox>(form, "cbWOL").Checked);
                Assert.Equal("26000", FormDriver.Field<MaskedTextBox>(form, "mtIPv4Port").Text);
            });
        }

        [Fact]
        public void StatusTabShowsServerTypeAndAServiceWithNoServiceManager()
        {
            // With false as the first argument and no interface, the labels show the not-set
            // server text, TCP/IP (IPv4), and the two service states asserted below.
            FormDriver.WriteConfig(false, "");
            FormDriver.RunProgram(new string[0], form =>
            {
                Label server = FormDriver.Field<Label>(form, "lblHostSetting");
                Assert.Equal("未設定", server.Text);
                Assert.Equal("TCP/IP(IP v4)", FormDriver.Field<Label>(form, "lblSocketType").Text);
                Assert.Equal("状態異常", FormDriver.Field<Label>(form, "lblServiceStatus").Text);
                Assert.Equal("停止中", FormDriver.Field<Label>(form, "lblClientServiceStatus").Text);

                FormDriver.Field<TextBox>(form, "txtIPv4Address").Text = "server01";
                // The label is not expected to change on the assignment alone. The test pumps 1500
                // ms of messages first, and the default port 26000 is appended to give
                // "server01:26000".
                FormDriver.Pump(1500);
                Assert.Equal("server01:26000", server.Text);
            });
        }

        [Fact]
        public void TheWOLCheckboxEnablesTheMACAndBroadcastFields()
        {
            FormDriver.WriteConfig(true, "");
            FormDriver.RunProgram(new string[0], form =>
            {
                CheckBox wol = FormDriver.Field<CheckBox>(form, "cbWOL");
                wol.Checked = false;
                // With WOL off both the MAC and broadcast fields must be disabled; with WOL on
                // both must be enabled.
                Assert.False(FormDriver.Field<MACText>(form, "htIPv4").Enabled || FormDriver.Field<IPText>(form, "ipBroadcast").Enabled);
                wol.Checked = true;
                Assert.True(FormDriver.Field<MACText>(form, "htIPv4").Enabled && FormDriver.Field<IPText>(form, "ipBroadcast").Enabled);
            });
        }

        [Fact]
        public void TheContactLinkSwitchesBetweenVersionAndLinksAndLightsOnHover()
        {
            FormDriver.WriteConfig(true, "");
            FormDriver.RunProgram(new string[0], form =>
            {
                LinkLabel contact = FormDriver.Field<LinkLabel>(form, "llContact");
                FormDriver.Field<TabControl>(form, "tabMain").SelectedIndex = 2;
                Func<bool[]> shown = () => new[] { "lblVersion", "txtCopylight", "lnkMelroraWWW", "lnkMelroraMail" }.Select(n => FormDriver.Field<Control>(form, n).Visible).ToArray();
                Assert.Equal(new[] { true, true, false, false }, shown());

                // Raise calls the control's protected On* handler by name, standing in for a real
                // click. Two clicks return the view to its starting state.
                FormDriver.Raise(contact, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(contact.Links[0]));
                Assert.Equal(new[] { false, false, true, true }, shown());
                FormDriver.Raise(contact, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(contact.Links[0]));
                Assert.Equal(new[] { true, true, false, false }, shown());

                // Hovering sets the background to (255, 255, 102) and leaving restores (42, 45,
                // 52). The colours are compared as ARGB values, so named and unnamed colours
                // match.
                FormDriver.Raise(contact, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
                Assert.Equal(Color.FromArgb(255, 255, 102).ToArgb(), contact.BackColor.ToArgb());
                FormDriver.Raise(contact, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(Color.FromArgb(42, 45, 52).ToArgb(), contact.BackColor.ToArgb());
            });
        }
    }
}
