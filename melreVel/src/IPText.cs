/*
 * Presents an IPv4 address as four digit fields separated by read-only dots, and offers it as one
 * dotted string through Text. The Text setter splits a string on dots and fills the fields, and
 * Ctrl+V pastes through that setter. Key handlers filter input per field: they allow only digits,
 * drop a digit that would push a field past 255, and move focus between fields on '.', Backspace
 * and the arrow keys. IPAddressCheck validates the fields after editing, and RAWText lets the key
 * handler tell when all four fields are empty. The control's height stays fixed at the font height
 * plus 7.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace melreVel
{
    public partial class IPText : UserControl
    {
        public IPText()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override string Text
        {
            get
            {
                // Empty fields still produce their dots, so an empty control reads "...".
                return dec1.Text + "." + dec2.Text + "." + dec3.Text + "." + dec4.Text;
            }
            set
            {
                //一度数値に置き換え
                string value_az = value.ToUpper();
                string numBuff = "";
                List<string> DataBuff = new List<string>();
                for (int i = 0; i < value_az.Length; i++)
                {
                    if ('0' <= value_az[i] && value_az[i] <= '9')
                    {
                        numBuff += value_az[i];
                    }
                    else if ('.' == value_az[i])
                    {
                        //リストに入れる
                        DataBuff.Add(numBuff);
                        numBuff = "";
                    }
                    else
                    {
                        throw new Exception("書式不正：数値と'.'以外を検出");
                    }
                    // When a digit run reaches 12 characters the scan stops, and later characters
                    // are never examined.
                    if (numBuff.Length >= 12)
                    {
                        //上限
                        break;
                    }
                }
                // A trailing dot adds no empty entry, so "1.2.3.4." still yields four entries.
                // Doubled dots do add one, so "1..2.3" yields four entries with an empty second
                // entry.
                if (numBuff != "")
                {
                    DataBuff.Add(numBuff);
                }

                if (DataBuff.Count != 4)
                {
                    throw new Exception("書式不正：IP v4形式ではない");
                }

                List<TextBox> ObjBuff = new List<TextBox>();
                ObjBuff.Add(dec1);
                ObjBuff.Add(dec2);
                ObjBuff.Add(dec3);
                ObjBuff.Add(dec4);

                // All four fields are cleared first and then refilled, which happens only after
                // the count check has passed.
                foreach (TextBox txt in ObjBuff)
                {
                    txt.Text = "";
                }

                for (int i = 0; i < DataBuff.Count; i++)
                {
                    ObjBuff[i].Text = DataBuff[i];
                }
            }
        }

        /// <summary>
        /// Returns an empty string when all four fields hold whole numbers from 0 through 255, and
        /// otherwise a fixed error message.
        /// </summary>
        public string IPAddressCheck()
        {
            if (dec1.Text.Length == 0
                || dec2.Text.Length == 0
                || dec3.Text.Length == 0
                || dec4.Text.Length == 0)
            {
                return "IPアドレスのフォーマットが正しくありません。";
            }
            try
            {
                int intoct_1 = Convert.ToInt32(dec1.Text);
                int intoct_2 = Convert.ToInt32(dec2.Text);
                int intoct_3 = Convert.ToInt32(dec3.Text);
                int intoct_4 = Convert.ToInt32(dec4.Text);
                if (intoct_1 < 0 || intoct_1 > 255)
                {
                    return "IPアドレスのフォーマットが正しくありません。";
                }
                if (intoct_2 < 0 || intoct_2 > 255)
                {
                    return "IPアドレスのフォーマットが正しくありません。";
                }
                if (intoct_3 < 0 || intoct_3 > 255)
                {
                    return "IPアドレスのフォーマットが正しくありません。";
                }
                if (intoct_4 < 0 || intoct_4 > 255)
                {
                    return "IPアドレスのフォーマットが正しくありません。";
                }

            }
            catch
            {
                // Text that Convert.ToInt32 cannot parse ends up here with the same message.
                return "IPアドレスのフォーマットが正しくありません。";
            }
            return "";
        }

        public string RAWText
        {
            get
            {
                // This is empty only when every field is empty, which is the case the digit branch
                // of dec_KeyPress tests for.
                return dec1.Text + dec2.Text + dec3.Text + dec4.Text;
            }
        }

        private void dec_KeyPress(object sender, KeyPressEventArgs e)
        {

            Control ctlHit = (Control)sender;
            switch (e.KeyChar)
            {
                case '.':
                    // Fields are told apart by Name. The dot is always swallowed, and focus moves
                    // on only from a non-empty field before dec4.
                    if (ctlHit.Text.Length > 0 && ctlHit.Name != dec4.Name)
                    {
                        SelectNextControl(ctlHit, true, true, true, true);
                    }
                    e.Handled = true;
                    break;
                case (char)Keys.Back:
                    // Backspace is not marked handled. In an empty field after dec1 it also moves
                    // focus to the previous field.
                    if (ctlHit.Text.Length == 0 && ctlHit.Name != dec1.Name)
                    {
                        SelectNextControl(ctlHit, false, true, true, true);
                    }
                    break;
                // Ctrl+V pastes through the Text setter and replaces all four fields. Clipboard
                // text the setter rejects is not pasted.
                case (char)22:
                    try
                    {
                        Text = Clipboard.GetText();
                    }
                    catch
                    {
                    }
                    e.Handled = true;
                    break;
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
                    // On an empty control the digit always goes into dec1, whichever field had
                    // focus, and the caret is placed after it.
                    if (RAWText == "")
                    {
                        dec1.Focus();
                        dec1.Text += e.KeyChar;
                        dec1.Select(1, 0);
                        e.Handled = true;
                        break;
                    }
                    else
                    {
                        // The digit replaces the selection at the caret, as the field will show it.
                        TextBox box = (TextBox)ctlHit;
                        string text = box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, e.KeyChar.ToString());
                        try
                        {
                            // "25" plus '6' at the end gives 256 and is dropped, while "25" plus
                            // '5' is kept.
                            int conv = Convert.ToInt32(text);
                            if (conv > 255)
                            {
                                e.Handled = true;
                            }
                        }
                        catch
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                default:
                    // Every other character, including control characters such as Ctrl+C, is
                    // written to the console and suppressed.
                    Console.WriteLine(e.KeyChar);
                    e.Handled = true;
                    break;
            }
        }

        private void dec_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                switch (e.KeyCode)
                {
                    case Keys.Left:
                        // The move happens only when the caret is at position 0. SelectNextControl
                        // skips the dots because they are not tab stops.
                        if (txt.SelectionStart == 0 && txt.Name != dec1.Name)
                        {
                            SelectNextControl((Control)sender, false, true, true, true);
                        }
                        break;
                    case Keys.Right:
                        // Right moves to the next field whenever the caret is past position 0, so
                        // it does not wait for the end of the text.
                        if (txt.SelectionStart != 0 && txt.Name != dec4.Name)
                        {
                            SelectNextControl((Control)sender, true, true, true, true);
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        private void IPText_FontChanged(object sender, EventArgs e)
        {
            // With a font height of 12 the control becomes 19 pixels tall. Resizing resets the
            // height to this value in the same way.
            this.Height = this.Font.Height + 7;
        }

        private void IPText_SizeChanged(object sender, EventArgs e)
        {
            this.Height = this.Font.Height + 7;
        }

        /// <summary>
        /// Clicking a dot gives it focus even though it is not a tab stop, so focus is passed on to
        /// the field after that dot.
        /// </summary>
        private void dot_Enter(object sender, EventArgs e)
        {
            Control ctlHit = (Control)sender;
            if (ctlHit.Name == dot1.Name)
            {
                dec2.Focus();
            }
            if (ctlHit.Name == dot2.Name)
            {
                dec3.Focus();
            }
            if (ctlHit.Name == dot3.Name)
            {
                dec4.Focus();
            }
        }
    }
}
