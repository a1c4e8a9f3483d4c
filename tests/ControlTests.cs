using System;
using System.Windows.Forms;
using melreVel;
using Xunit;

namespace eSavingTests
{
    public class ControlTests
    {
        static KeyPressEventArgs Press(Control field, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            FormDriver.Raise(field, "OnKeyPress", e);
            return e;
        }

        static TextBox Part(UserControl control, string name)
        {
            return (TextBox)control.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MACTextFormatsFiltersAndChecksItsSixPairs()
        {
            FormDriver.WriteConfig(true, "");
            FormDriver.RunProgram(new string[0], form =>
            {
                MACText mac = FormDriver.Field<MACText>(form, "htIPv4");
                mac.Text = "00:1a:2B";
                Assert.Equal("00-1A-2B---", mac.Text);
                Assert.Equal("MACアドレスのフォーマットが正しくありません。", mac.MACAddressCheck());
                mac.Text = "001a2b3c4d5e6f7";
                Assert.Equal("00-1A-2B-3C-4D-5E", mac.Text);
                Assert.Equal("", mac.MACAddressCheck());

                // Typing into an empty control: the first digit lands in the first field, in
                // upper case; anything but hex digits, '-', backspace and Ctrl+V is swallowed.
                mac.Text = "";
                Assert.True(Press(Part(mac, "hex3"), 'a').Handled);
                Assert.Equal("A-----", mac.Text);
                Assert.True(Press(Part(mac, "hex1"), 'g').Handled);
                KeyPressEventArgs lower = Press(Part(mac, "hex2"), 'b');
                Assert.False(lower.Handled);
                Assert.Equal('B', lower.KeyChar);
            });
        }

        [Fact]
        public void IPTextRefusesMalformedTextAndChecksEachPart()
        {
            FormDriver.WriteConfig(true, "");
            FormDriver.RunProgram(new string[0], form =>
            {
                IPText ip = FormDriver.Field<IPText>(form, "ipBroadcast");
                ip.Text = "10.0.0.1";
                Assert.Equal("10.0.0.1", ip.Text);
                Assert.Equal("", ip.IPAddressCheck());
                Assert.Throws<Exception>(() => ip.Text = "10.0.0");
                Assert.Throws<Exception>(() => ip.Text = "10.0.0.x");
                Assert.Equal("10.0.0.1", ip.Text);

                // The setter takes any digits; the check refuses a part over 255.
                ip.Text = "300.1.2.3";
                Assert.Equal("IPアドレスのフォーマットが正しくありません。", ip.IPAddressCheck());

                // A digit that would make a part exceed 255 is swallowed, as is a letter; '.'
                // moves to the next part. The caret stands after "25".
                ip.Text = "25.1.1.1";
                Part(ip, "dec1").Select(2, 0);
                Assert.True(Press(Part(ip, "dec1"), '6').Handled);
                Assert.False(Press(Part(ip, "dec1"), '5').Handled);
                Assert.True(Press(Part(ip, "dec1"), 'x').Handled);
                Part(ip, "dec1").Focus();
                Assert.True(Press(Part(ip, "dec1"), '.').Handled);
                Assert.Same(Part(ip, "dec2"), ip.ActiveControl);

                // The digit is checked where it goes: before "12" a '3' gives 312; over a
                // selected "255" a '1' gives 1.
                ip.Text = "12.255.1.1";
                Part(ip, "dec1").Select(0, 0);
                Assert.True(Press(Part(ip, "dec1"), '3').Handled);
                Part(ip, "dec2").SelectAll();
                Assert.False(Press(Part(ip, "dec2"), '1').Handled);

                // Ctrl+V with text that is no address pastes nothing.
                Clipboard.SetText("10.0.0");
                Assert.True(Press(Part(ip, "dec1"), (char)22).Handled);
                Assert.Equal("12.255.1.1", ip.Text);
            });
        }
    }
}
