/*
 * A WinForms user control for entering a six-byte hexadecimal address, split across six
 * two-character text boxes laid out in a single table row. The Text setter reduces any input to at
 * most twelve hex digits and spreads them in pairs over the boxes, while the getter joins the
 * boxes with hyphens and RAWText joins them without. Key handlers shared by all six boxes accept
 * only hex digits and '-', uppercase a–f, send Ctrl-V through the Text setter, and move focus
 * between boxes while typing, backspacing or pressing arrow keys. MACAddressCheck reports an error
 * message, or an empty string when every box holds two characters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace melreVel
{
    public partial class MACText : UserControl
    {
        public MACText()
        {
            InitializeComponent();
        }


        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                // Always yields five hyphens, so six empty boxes give "-----".
                return hex1.Text + "-" + hex2.Text + "-" + hex3.Text + "-" + hex4.Text + "-" + hex5.Text + "-" + hex6.Text;
            }
            set
            {
                // 大文字にして16進数文字列以外削除しターゲット(z)とする。
                string valueStr = value.ToUpper();

                // 16進数文字列以外をターゲット(z)から削除
                string z = "";
                // Keeps only 0-9 and A-F from the uppercased input and stops at twelve digits, so
                // "aa:bb:cc:dd:ee:ff:11" becomes "AABBCCDDEEFF".
                for (int i = 0; i < valueStr.Length; i++)
                {
                    if (valueStr[i] >= '0' && valueStr[i] <= '9' || valueStr[i] >= 'A' && valueStr[i] <= 'F')
                        z += valueStr[i];

                    if (z.Length >= 12) break;
                }

                List<TextBox> h = new List<TextBox>();
                h.Add(hex1);
                h.Add(hex2);
                h.Add(hex3);
                h.Add(hex4);
                h.Add(hex5);
                h.Add(hex6);

                // Clearing every box first means a shorter input leaves the trailing boxes empty.
                foreach (var hex in h)
                {
                    hex.Text = "";
                }

                string tmp = "";
                // A box is written only at odd indexes, so each pair lands in box i/2; with z =
                // "ABC", hex1 gets "AB", the lone "C" is never written and hex2 stays empty.
                for (int i = 0; i < z.Length; i++)
                {
                    tmp += z[i];
                    if (i % 2 != 0)
                    {
                        h[i / 2].Text = tmp;
                        tmp = "";
                    }
                }
            }
        }

        public string MACAddressCheck()
        {
            // An empty return value means the input passed; any other value is the message to
            // show.
            if (hex1.Text.Trim().Length != 2 || hex2.Text.Trim().Length != 2 || hex3.Text.Trim().Length != 2 ||
                hex4.Text.Trim().Length != 2 || hex5.Text.Trim().Length != 2 || hex6.Text.Trim().Length != 2)
            {
                return "MACアドレスのフォーマットが正しくありません。";
            }
            else
            {
                return "";
            }
        }

        public string RAWText
        {
            get
            {
                // Empty only when all six boxes are empty, which hex_KeyPress uses to send the
                // first keystroke to hex1.
                return hex1.Text + hex2.Text + hex3.Text + hex4.Text + hex5.Text + hex6.Text;
            }
        }

        private void hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Lowercase a–f are rewritten to uppercase and then share the branch for accepted
                // characters.
                case 'a': e.KeyChar = 'A'; goto case '-';
                case 'b': e.KeyChar = 'B'; goto case '-';
                case 'c': e.KeyChar = 'C'; goto case '-';
                case 'd': e.KeyChar = 'D'; goto case '-';
                case 'e': e.KeyChar = 'E'; goto case '-';
                case 'f': e.KeyChar = 'F'; goto case '-';

                case '-':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case 'A':
                case 'B':
                case 'C':
                case 'D':
                case 'E':
                case 'F':

                    // With every box empty, the character goes into hex1 whichever box has focus,
                    // and the caret is placed after it; Handled stops it from also reaching the
                    // sender.
                    if (this.RAWText == "")
                    {
                        hex1.Focus();
                        hex1.Text += e.KeyChar;
                        hex1.Select(1, 0);
                        e.Handled = true;
                    }
                    else
                    {
                        // When the box already holds one character, this key fills it, so focus
                        // moves on to the next box; hex6 keeps focus.
                        if (((TextBox)sender).Text.Length == 1)
                        {
                            if (((TextBox)sender).Name != hex6.Name)
                            {
                                SelectNextControl(((TextBox)sender), true, true, true, true);
                            }
                        }
                    }

                    break;


                case (char)22: // Ctrl-Vクリップボード貼り付け

                    // Pasted text replaces all six boxes through the Text setter, which filters
                    // out separators, and Handled stops the default paste into one box.
                    this.Text = Clipboard.GetText();
                    e.Handled = true;

                    break;

                case (char)Keys.Back:

                    // Backspace in an empty box moves focus to the previous box; hex1 keeps focus.
                    if (((TextBox)sender).Text.Length == 0)
                    {
                        if (((TextBox)sender).Name != hex1.Name)
                        {
                            SelectNextControl(((TextBox)sender), false, true, true, true);
                        }
                    }

                    break;
                default:

                    System.Console.WriteLine(e.KeyChar);
                    // Any other character is suppressed.
                    e.Handled = true;

                    break;
            }
        }

        private void MACText_FontChanged(object sender, EventArgs e)
        {
            // Keeps the height at font height plus 7; the SizeChanged handler applies the same
            // rule, so only the width can be resized.
            this.Height = (Font.Height + 7);
        }

        private void MACText_SizeChanged(object sender, EventArgs e)
        {
            this.Height = (Font.Height + 7);
        }

        private void hex_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                TextBox tb = (TextBox)sender;

                switch (e.KeyCode)
                {
                    // カーソル移動時にフォーカスを移動する
                    case Keys.Left:
                        if (tb.SelectionStart == 0)
                        {
                            if (tb.Name != hex1.Name)
                            {
                                SelectNextControl(((TextBox)sender), false, true, true, true);
                            }
                        }
                        break;
                    case Keys.Right:
                        // Moves on only when the caret sits after the second character, so Right
                        // in a box holding one character stays put.
                        if (tb.SelectionStart == 2)
                        {
                            if (tb.Name != hex6.Name)
                            {
                                SelectNextControl(((TextBox)sender), true, true, true, true);
                            }
                        }

                        break;
                }
            }
            catch
            {
            }
        }
    }
}
