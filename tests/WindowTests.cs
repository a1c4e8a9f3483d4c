/*
 * Checks the window as it first opens: the tab captions and selected tab, and the version label
 * format. It also covers the -setup mode, which shows only the network tab and closes from its
 * button. Finally it compares the adapter list with NetworkInterface enumeration filtered to
 * Ethernet adapters that support IPv4.
 */
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace eSavingTests
{
    public class WindowTests
    {
        [Fact]
        public void OpensWithThreeTabsOnTheNetworkTabAndShowsTheVersion()
        {
            FormDriver.WriteConfig(true, "");
            FormDriver.RunProgram(new string[0], form =>
            {
                TabControl tabs = FormDriver.Field<TabControl>(form, "tabMain");
                Assert.Equal(new[] { "動作状態", "ネットワーク設定", "バージョン情報" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                // With an empty config the window opens on the network tab, index 1.
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.Matches(@"^Version \d+\.\d+\.\d+\.\d+$", FormDriver.Field<Label>(form, "lblVersion").Text);
            });
        }

        [Fact]
        public void SetupShowsOnlyTheNetworkTabAndItsCloseButtonEndsTheProgram()
        {
            FormDriver.WriteConfig(true, "");
            bool closedByButton = false;
            FormDriver.RunProgram(new[] { "-setup" }, form =>
            {
                TabControl tabs = FormDriver.Field<TabControl>(form, "tabMain");
                Assert.Equal(new[] { "ネットワーク設定" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.True(form.TopMost);
                Assert.Equal(FormStartPosition.CenterScreen, form.StartPosition);
                Button close = FormDriver.Field<Button>(form, "btnCancel");
                Assert.Equal("閉じる", close.Text);
                close.PerformClick();
                // This is read inside the callback right after the click; either a disposed form
                // or a hidden one counts as closed.
                closedByButton = form.IsDisposed || !form.Visible;
            });
            Assert.True(closedByButton);
        }

        [Fact]
        public void ListsThisMachinesEthernetAdaptersAndTheCheckboxLocksTheList()
        {
            FormDriver.WriteConfig(true, "");
            // Builds the expected rows with the same rules the list is checked against. The MAC is
            // upper-case hex pairs joined by dashes, so bytes 0x00 and 0x1A give "00-1A". The IPv4
            // value is the first InterNetwork address, or "" when there is none.
            var expected = NetworkInterface.GetAllNetworkInterfaces()
                .Where(ni => ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet && ni.Supports(NetworkInterfaceComponent.IPv4))
                .Select(ni => new
                {
                    Name = ni.Name,
                    MAC = string.Join("-", ni.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))),
                    IPv4 = ni.GetIPProperties().UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Select(a => a.Address.ToString()).FirstOrDefault() ?? "",
                }).ToList();
            FormDriver.RunProgram(new string[0], form =>
            {
                ListView list = FormDriver.Field<ListView>(form, "lvAdapters");
                CheckBox anyAdapter = FormDriver.Field<CheckBox>(form, "cbAllListen");
                var rows = list.Items.Cast<ListViewItem>().Select(i => new
                {
                    Mark = i.SubItems[0].Text,
                    Name = i.SubItems[1].Text,
                    MAC = i.SubItems[2].Text,
                    IPv4 = i.SubItems[3].Text,
                }).ToList();
                // Rows must match in count and in order, with name, MAC and IPv4 joined by spaces.
                Assert.Equal(expected.Select(a => a.Name + " " + a.MAC + " " + a.IPv4), rows.Select(r => r.Name + " " + r.MAC + " " + r.IPv4));
                // Every row with an IPv4 address must carry the ● mark; rows without an address
                // are not checked.
                Assert.All(rows.Where(r => r.IPv4 != ""), r => Assert.Equal("●", r.Mark));

                // By default the any-adapter box is checked and the list is disabled, and toggling
                // the box enables and disables the list.
                Assert.True(anyAdapter.Checked);
                Assert.False(list.Enabled);
                anyAdapter.Checked = false;
                Assert.True(list.Enabled);
                anyAdapter.Checked = true;
                Assert.False(list.Enabled);
            });
        }
    }
}
