/*
 * Modal preferences dialog: the owner fills the public fields, Load copies them into the controls,
 * and each control's handler writes its value straight back to its field. The number-format and
 * code-format radio buttons are only read when OK is pressed, and the owner reads the fields after
 * checking DialogResult.
 */
using System;
using System.Windows.Forms;

namespace HP25LP
{
    public partial class Preferences : Form
    {
        public int RunCycles;
        public byte InitRAMValue;
        public bool ToolTips, ShowCycles, ShowInstructionCount;
        public bool AutoRun, ShowCode, ShowRegsRunning;
        public bool ShowHex, ShowNut;
        public int TypeNr;

        public Preferences()
        {
            InitializeComponent();
        }

        private void Preferences_Load(object sender, EventArgs e)
        {
            // The RAM value is shown in hex without padding, e.g. 10 as "a", and is parsed back as
            // hex on Leave.
            textBoxInitValue.Text = Convert.ToString(InitRAMValue, 16);
            textBoxRunCycles.Text = Convert.ToString(RunCycles);
            checkBoxToolTips.Checked = ToolTips;
            checkBoxShowCycles.Checked = ShowCycles;
            checkBoxInstructionCount.Checked = ShowInstructionCount;
            checkBoxAutoRun.Checked = AutoRun;
            checkBoxShowCode.Checked = ShowCode;
            checkBoxShowRegs.Checked = ShowRegsRunning;
            comboBoxCalculator.SelectedIndex = TypeNr;
            // Both code-format buttons are disabled, so ShowNut comes back from OK as it was
            // loaded.
            if (ShowNut)
            {
                radioButtonNut.Checked = true;
            }
            else
            {
                radioButtonACT.Checked = true;
            }
            if (ShowHex)
            {
                radioButtonHex.Checked = true;
            }
            else
            {
                radioButtonOctal.Checked = true;
            }
        }

        /// <summary>
        /// Text that is not a hex number from 0 to FF makes Convert.ToByte throw and is ignored,
        /// which keeps the previous value; "1F", for example, stores 31.
        /// </summary>
        private void textBoxInitValue_Leave(object sender, EventArgs e)
        {
            try
            {
                InitRAMValue = Convert.ToByte(textBoxInitValue.Text, 16);
            }
            catch { }
        }

        /// <summary>
        /// Non-numeric or out-of-range text is ignored in the same way.
        /// </summary>
        private void textBoxRunCycles_Leave(object sender, EventArgs e)
        {
            try
            {
                RunCycles = Convert.ToInt32(textBoxRunCycles.Text);
            }
            catch { }
        }

        private void checkBoxShowCycles_CheckedChanged(object sender, EventArgs e)
        {
            ShowCycles = (sender as CheckBox).Checked;
        }

        private void checkBoxInstructionCount_CheckedChanged(object sender, EventArgs e)
        {
            ShowInstructionCount = (sender as CheckBox).Checked;
        }

        private void checkBoxToolTips_CheckedChanged(object sender, EventArgs e)
        {
            ToolTips = (sender as CheckBox).Checked;
        }

        private void checkBoxAutoRun_CheckedChanged(object sender, EventArgs e)
        {
            AutoRun = (sender as CheckBox).Checked;
        }

        private void checkBoxShowCode_CheckedChanged(object sender, EventArgs e)
        {
            ShowCode = (sender as CheckBox).Checked;
        }

        private void checkBoxShowRegs_CheckedChanged(object sender, EventArgs e)
        {
            ShowRegsRunning = (sender as CheckBox).Checked;
        }

        private void comboBoxCalculator_SelectedIndexChanged(object sender, EventArgs e)
        {
            TypeNr = (sender as ComboBox).SelectedIndex;
        }

        /// <summary>
        /// The radio states are copied before DialogResult is set, which closes a dialog shown with
        /// ShowDialog.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            ShowHex = radioButtonHex.Checked;
            ShowNut = radioButtonNut.Checked;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The fields already hold the edits made so far; only this result tells the caller to
        /// discard them.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
