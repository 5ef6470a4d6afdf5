/*
 * Shows a scrollable, editable window of the text lines in Globals.App.opcodebuf, with the line
 * for a chosen index placed on the eleventh visible row and highlighted. ShowDisassembly builds
 * the visible rows from the buffer, and in count mode it puts execution counts from programflow
 * over columns 7 to 12. The scroll bar and resizing both redraw through it. The key handlers limit
 * typing to fixed columns and overwrite columns 7 to 13. On Enter they assemble the text from
 * column 19 into a code in columns 14 to 17. KeyUp then copies each long enough visible row back
 * into the buffer, and FirstLine and LineChanged carry the view position and the edited line
 * between these handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;

namespace HP25LP
{
    public partial class opcodedisplay : Form
    {
        /// <summary>
        /// Shared by all instances: set true by Load and cleared again when the window closes.
        /// </summary>
        public static bool Loaded;
        /// <summary>
        /// Set by any keystroke that KeyPress accepts as an edit; only a successful SaveCode clears
        /// it.
        /// </summary>
        public static bool CodeChanged = false;
        /// <summary>
        /// Used as the window caption on each redraw and as the file path in SaveCode.
        /// </summary>
        public string Title = "Disassembly";
        /// <summary>
        /// Buffer index of the highlighted row; the top row shows FirstLine - 10, so row j of the
        /// box maps to index FirstLine - 10 + j.
        /// </summary>
        public int FirstLine;
        /// <summary>
        /// Offset in the whole text of the start of the line last edited, set by KeyPress and read
        /// when Enter assembles that line.
        /// </summary>
        public int LineChanged;

        /// <summary>
        /// The monospaced font keeps the fixed character columns used by the key handlers aligned
        /// on screen.
        /// </summary>
        public opcodedisplay()
        {
            InitializeComponent();
            // set monospace font
            textBoxDisassembly.Font = new Font (FontFamily.GenericMonospace, textBoxDisassembly.Font.Size);
        }

        /// <summary>
        /// Places the window just right of the main window, aligned with its top, and lets the
        /// scroll bar range over the whole buffer.
        /// </summary>
        private void opcodedisplay_Load(object sender, EventArgs e)
        {
            SetDesktopLocation(Globals.App.Left + Globals.App.Width,
                               Globals.App.Top);
            vScrollBar1.Maximum = Globals.App.opcodebuf.Length;
            Loaded = true;
        }

        /// <summary>
        /// Clears Loaded and has the main application save the code once the window is closed.
        /// </summary>
        private void opcodedisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            Loaded = false;
            Globals.App.SaveCode();
        }

        /// <summary>
        /// Fills the box with as many rows as fit its height, starting ten entries before pc so
        /// that pc lands on row 10. Example: a box with room for 30 rows shows entries pc-10 to
        /// pc+19, and any index outside the buffer gives an empty row.
        /// </summary>
        public void ShowDisassembly (int pc)
        {
            string[] s;
            int bufsize, i, j, pos;

            // Nothing is drawn for an empty or unfilled buffer, or while the window is minimized.
            if (this == null || Globals.App.opcodebuf.Length == 0 || Globals.App.opcodebuf[0] == null ||
                WindowState == FormWindowState.Minimized)
            {
                return;
            }

            this.Text = Title;

            FirstLine = pc;

            // Row count is the box height in whole font lines; Math.Max keeps a negative quotient
            // from becoming the array size.
            bufsize = Math.Max(0, textBoxDisassembly.Height / textBoxDisassembly.Font.Height);

            s = new string[bufsize];
            i = FirstLine - 10;
            vScrollBar1.Value = FirstLine;

            pos = 0;
            for (j = 0; j < bufsize; j++)
            {
                if ((i >= 0) && (i < Globals.App.opcodebuf.Length))
                {
                    if (!Globals.App.ShowInstructionCount)
                    {
                        s[j] = Globals.App.opcodebuf[i];
                    }
                    else // show instruction flow
                    {
                        // Count column: blank for instructions never executed, otherwise six
                        // right-aligned digits, e.g. 42 becomes "    42"; counts of 10000 or more
                        // are capped at ">9999 ".
                        if (Globals.App.programflow[i] == 0)
                        {
                            s[j] = "      ";
                        }
                        else
                        {
                            if (Globals.App.programflow[i] >= 10000)
                            {
                                s[j] = ">9999 ";
                            }
                            else
                            {
                                s[j] = string.Format("{0,6:D}", Globals.App.programflow[i]);
                            }
                        }
                        // Splices the six count characters over columns 7 to 12, keeping columns 0
                        // to 6 and 13 onward, so this needs buffered lines of at least 13
                        // characters.
                        s[j] = Globals.App.opcodebuf[i].Substring(0, 7) + s[j] + 
                               Globals.App.opcodebuf[i].Substring(13);
                    }
                }
                else
                {
                    s[j] = "";
                }
                // The TextBox joins Lines with Environment.NewLine (CR LF on Windows, LF under
                // Mono), so each row before the current one adds its length plus that line end.
                if (j < 10)
                {
                    pos += s[j].Length + Environment.NewLine.Length;
                }
              i++;
            }

            textBoxDisassembly.Lines = s;
            // Row 10, the pc row, is highlighted only when the box has more than ten rows; pos is
            // its start offset summed in the loop.
            if (s.Length > 10)
            {
                textBoxDisassembly.Select(pos, s[10].Length);
            }
            textBoxDisassembly.Focus();
        }

        /// <summary>
        /// Redraws with the thumb position as the new pc, so the thumb and FirstLine stay equal.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            VScrollBar sb = (VScrollBar)sender;
            ShowDisassembly(sb.Value);
        }

        /// <summary>
        /// Sets the scroll range to a new buffer length.
        /// </summary>
        public void SetROMsize (int Length)
        {
            vScrollBar1.Maximum = Length;
        }

        /// <summary>
        /// Stretches the box to the new window size and keeps the scroll bar beside it at the same
        /// height. It then redraws so that the row count fits the new height.
        /// </summary>
        private void opcodedisplay_SizeChanged(object sender, EventArgs e)
        {
            textBoxDisassembly.Width = Width - vScrollBar1.Width - 30;
            textBoxDisassembly.Height = Height - 60;
            vScrollBar1.SetBounds (textBoxDisassembly.Width + 10, textBoxDisassembly.Location.Y,
                                   vScrollBar1.Width,
                                   textBoxDisassembly.Height);
            ShowDisassembly (FirstLine);
        }

        /// <summary>
        /// Writes every buffer line to the file named by Title. Any exception is swallowed and
        /// returns false, which leaves CodeChanged set.
        /// </summary>
        public bool SaveCode ()
        {
            try
            {
                File.WriteAllLines (Title, Globals.App.opcodebuf);
                CodeChanged = false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        // store the edited lines in the buffer
        private void textBoxDisassembly_KeyUp(object sender, KeyEventArgs e)
        {
            int i, j;

            i = FirstLine - 10;   // index in buffer
            // This runs after each key release, so edits made in KeyPress, including an assembled
            // code, reach the buffer at once. Rows of 14 characters or fewer, such as the empty
            // padding rows, are never written back.
            for (j = 0; j < textBoxDisassembly.Lines.Length; j++)
            {
                if ((i >= 0) && (i < Globals.App.opcodebuf.Length) &&
                    (textBoxDisassembly.Lines[j].Length > 14))
                {
                    if (!Globals.App.ShowInstructionCount)
                    {
                        Globals.App.opcodebuf[i] = textBoxDisassembly.Lines[j];
                    }
                    else
                    {
                        // In count mode the first 13 buffered characters are kept, so edits to the
                        // count columns are discarded.
                        Globals.App.opcodebuf[i] = Globals.App.opcodebuf[i].Substring(0, 13) +
                                                   textBoxDisassembly.Lines[j].Substring(13);
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Walks back from the caret to just after the nearest LF and returns the distance.
        /// Example: in "ab\ncd" with the caret at 5 the loop stops at 3, giving column 2.
        /// </summary>
        private int GetColumn(TextBox Box)
        {
            int i;

            for (i = Box.SelectionStart; i > 0; i--)
            {
                if (Box.Text[i - 1] == 10)
                {
                    break;
                }
            }
            return Box.SelectionStart - i;
        }

        private void textBoxDisassembly_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox Box = (TextBox)sender;
            int col;

            int i = -1;
            string s;

            col = GetColumn(Box);
            s = Box.Text.Substring(Box.SelectionStart - col, col);

            // Swallows Enter, every key in columns 0 to 6 and 14 to 18, and control keys in column
            // 19. Columns 7 to 13, printable keys in column 19 and all keys from column 20 on are
            // treated as edits.
            if ((e.KeyChar == '\r') || (col < 20 && (col < 7 || col >= 14) &&
                ((col != 19) || (e.KeyChar < 32))))
            {
                // Enter assembles the last edited line, unless that line starts within the first
                // ten line ends of the text.
                if ((e.KeyChar == '\r') && (LineChanged >= 10 * Environment.NewLine.Length))
                {
                    s = Box.Text.Substring(LineChanged + 19, Math.Min(30, Box.Text.Length - LineChanged - 19));
                    // Tries GetOpcode on each suffix from column 19, over at most 30 characters
                    // and no further than the end of the text. It stops at LF, ';' or "//".
                    for (int j = 0; (j < s.Length) &&
                         (Box.Text[LineChanged + 19 + j] != 10) &&
                         (Box.Text[LineChanged + 19 + j] != ';') &&
                         !Box.Text.Substring(LineChanged + 19 + j).StartsWith("//"); j++)
                    {
                        s = Box.Text.Substring(LineChanged + 19 + j);
                        i = Globals.App.GetOpcode(s);
                        if (i >= 0)
                        {
                            // The code fills the four characters at columns 14 to 17: in hex a
                            // space plus three digits, in octal four digits. For example, 42 gives
                            // " 02A" or "0052".
                            if (Globals.App.ShowHex)
                            {
                                s = " " + Convert.ToString(i, 16).PadLeft(3, '0');
                            }
                            else
                            {
                                s = Convert.ToString(i, 8).PadLeft(4, '0');
                            }
                            Box.Text = Box.Text.Substring(0, LineChanged + 14) +
                                         s.ToUpper() + Box.Text.Substring(LineChanged + 18);

                            break;
                        }
                    }
                    // No suffix was recognised, so the code field is marked "????".
                    if (i < 0)
                    {
                        Box.Text = Box.Text.Substring(0, LineChanged + 14) +
                                     "????" + Box.Text.Substring(LineChanged + 18);
                    }
                    // The new code field is left selected.
                    Box.SelectionStart = LineChanged + 14;
                    Box.SelectionLength = 4;
                }
                e.Handled = true;
                return;
            }
           
            // Any other accepted key marks the code as changed and records its line for a later
            // Enter.
            CodeChanged = true;
            LineChanged = Box.SelectionStart - col;

            // Outside count mode, a printable key in columns 7 to 13 overwrites the character at
            // the caret instead of inserting, so the line keeps its width. Other accepted keys get
            // the TextBox's normal insertion.
            if (!Globals.App.ShowInstructionCount && (col >= 7) && (col < 14) && (e.KeyChar >= 32))
            {
                i = Box.SelectionStart;
                StringBuilder sb = new StringBuilder(Box.Text);
                sb[Box.SelectionStart] = e.KeyChar;
                Box.Text = sb.ToString();
                Box.SelectionStart = i + 1;
                e.Handled = true;
            }
        }

        private void textBoxDisassembly_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox Box = (TextBox)sender;
            int col;

            // SelectionStart is the offset in the whole text, not the column, so this only affects
            // the ten blank rows' line ends at the start of the box.
            col = Box.SelectionStart;
            // Right arrow still passes, so the caret can move forward out of that area.
            if ((col < 10 * Environment.NewLine.Length) && (e.KeyCode != Keys.Right))
            {
                e.Handled = true;
            }
        }
    }
}
