namespace HP25LP
{
    partial class Preferences
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxRunCycles = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxInitValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxInstructionCount = new System.Windows.Forms.CheckBox();
            this.checkBoxShowRegs = new System.Windows.Forms.CheckBox();
            this.checkBoxShowCycles = new System.Windows.Forms.CheckBox();
            this.checkBoxToolTips = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.comboBoxCalculator = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxShowCode = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoRun = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonHex = new System.Windows.Forms.RadioButton();
            this.radioButtonOctal = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonNut = new System.Windows.Forms.RadioButton();
            this.radioButtonACT = new System.Windows.Forms.RadioButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxRunCycles
            // 
            this.textBoxRunCycles.Location = new System.Drawing.Point(6, 19);
            this.textBoxRunCycles.Name = "textBoxRunCycles";
            this.textBoxRunCycles.Size = new System.Drawing.Size(58, 20);
            this.textBoxRunCycles.TabIndex = 0;
            this.textBoxRunCycles.Leave += new System.EventHandler(this.textBoxRunCycles_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(70, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Emulation Speed";
            // 
            // textBoxInitValue
            // 
            this.textBoxInitValue.Location = new System.Drawing.Point(6, 45);
            this.textBoxInitValue.Name = "textBoxInitValue";
            this.textBoxInitValue.Size = new System.Drawing.Size(57, 20);
            this.textBoxInitValue.TabIndex = 2;
            this.textBoxInitValue.Leave += new System.EventHandler(this.textBoxInitValue_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(70, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Init RAM Value (hex)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxInstructionCount);
            this.groupBox1.Controls.Add(this.checkBoxShowRegs);
            this.groupBox1.Controls.Add(this.checkBoxShowCycles);
            this.groupBox1.Controls.Add(this.textBoxRunCycles);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxInitValue);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 172);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Emulator";
            // 
            // checkBoxInstructionCount
            // 
            this.checkBoxInstructionCount.AutoSize = true;
            this.checkBoxInstructionCount.Location = new System.Drawing.Point(6, 120);
            this.checkBoxInstructionCount.Name = "checkBoxInstructionCount";
            this.checkBoxInstructionCount.Size = new System.Drawing.Size(120, 17);
            this.checkBoxInstructionCount.TabIndex = 10;
            this.checkBoxInstructionCount.Text = "Show Program Flow";
            this.checkBoxInstructionCount.UseVisualStyleBackColor = true;
            this.checkBoxInstructionCount.CheckedChanged += new System.EventHandler(this.checkBoxInstructionCount_CheckedChanged);
            // 
            // checkBoxShowRegs
            // 
            this.checkBoxShowRegs.AutoSize = true;
            this.checkBoxShowRegs.Location = new System.Drawing.Point(6, 74);
            this.checkBoxShowRegs.Name = "checkBoxShowRegs";
            this.checkBoxShowRegs.Size = new System.Drawing.Size(155, 17);
            this.checkBoxShowRegs.TabIndex = 9;
            this.checkBoxShowRegs.Text = "Show register while running";
            this.checkBoxShowRegs.UseVisualStyleBackColor = true;
            this.checkBoxShowRegs.CheckedChanged += new System.EventHandler(this.checkBoxShowRegs_CheckedChanged);
            // 
            // checkBoxShowCycles
            // 
            this.checkBoxShowCycles.AutoSize = true;
            this.checkBoxShowCycles.Location = new System.Drawing.Point(6, 97);
            this.checkBoxShowCycles.Name = "checkBoxShowCycles";
            this.checkBoxShowCycles.Size = new System.Drawing.Size(87, 17);
            this.checkBoxShowCycles.TabIndex = 8;
            this.checkBoxShowCycles.Text = "Show Cycles";
            this.checkBoxShowCycles.UseVisualStyleBackColor = true;
            this.checkBoxShowCycles.CheckedChanged += new System.EventHandler(this.checkBoxShowCycles_CheckedChanged);
            // 
            // checkBoxToolTips
            // 
            this.checkBoxToolTips.AutoSize = true;
            this.checkBoxToolTips.Location = new System.Drawing.Point(6, 19);
            this.checkBoxToolTips.Name = "checkBoxToolTips";
            this.checkBoxToolTips.Size = new System.Drawing.Size(94, 17);
            this.checkBoxToolTips.TabIndex = 5;
            this.checkBoxToolTips.Text = "ShowToolTips";
            this.checkBoxToolTips.UseVisualStyleBackColor = true;
            this.checkBoxToolTips.CheckedChanged += new System.EventHandler(this.checkBoxToolTips_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(119, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Calculator";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(389, 190);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // comboBoxCalculator
            // 
            this.comboBoxCalculator.FormattingEnabled = true;
            this.comboBoxCalculator.Items.AddRange(new object[] {
            "HP-21",
            "HP-22",
            "HP-25C",
            "HP-27",
            "HP-29C",
            "HP-31E",
            "HP-32E",
            "HP-33E",
            "HP-33C",
            "HP-34C",
            "HP-37E",
            "HP-38E",
            "HP-38C",
            "HP-67",
            "HP-35",
            "HP-45",
            "HP-55",
            "HP-65",
            "HP-70",
            "HP-80",
            "HP-01",
            "HP-19C"});
            this.comboBoxCalculator.Location = new System.Drawing.Point(122, 32);
            this.comboBoxCalculator.Name = "comboBoxCalculator";
            this.comboBoxCalculator.Size = new System.Drawing.Size(76, 21);
            this.comboBoxCalculator.TabIndex = 8;
            this.comboBoxCalculator.SelectedIndexChanged += new System.EventHandler(this.comboBoxCalculator_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxShowCode);
            this.groupBox2.Controls.Add(this.checkBoxAutoRun);
            this.groupBox2.Controls.Add(this.checkBoxToolTips);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBoxCalculator);
            this.groupBox2.Location = new System.Drawing.Point(243, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(219, 91);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Startup";
            // 
            // checkBoxShowCode
            // 
            this.checkBoxShowCode.AutoSize = true;
            this.checkBoxShowCode.Location = new System.Drawing.Point(6, 65);
            this.checkBoxShowCode.Name = "checkBoxShowCode";
            this.checkBoxShowCode.Size = new System.Drawing.Size(81, 17);
            this.checkBoxShowCode.TabIndex = 9;
            this.checkBoxShowCode.Text = "Show Code";
            this.checkBoxShowCode.UseVisualStyleBackColor = true;
            this.checkBoxShowCode.CheckedChanged += new System.EventHandler(this.checkBoxShowCode_CheckedChanged);
            // 
            // checkBoxAutoRun
            // 
            this.checkBoxAutoRun.AutoSize = true;
            this.checkBoxAutoRun.Location = new System.Drawing.Point(6, 42);
            this.checkBoxAutoRun.Name = "checkBoxAutoRun";
            this.checkBoxAutoRun.Size = new System.Drawing.Size(71, 17);
            this.checkBoxAutoRun.TabIndex = 11;
            this.checkBoxAutoRun.Text = "Auto Run";
            this.checkBoxAutoRun.UseVisualStyleBackColor = true;
            this.checkBoxAutoRun.CheckedChanged += new System.EventHandler(this.checkBoxAutoRun_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonHex);
            this.groupBox3.Controls.Add(this.radioButtonOctal);
            this.groupBox3.Location = new System.Drawing.Point(244, 110);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(110, 75);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Number Format";
            // 
            // radioButtonHex
            // 
            this.radioButtonHex.AutoSize = true;
            this.radioButtonHex.Location = new System.Drawing.Point(7, 44);
            this.radioButtonHex.Name = "radioButtonHex";
            this.radioButtonHex.Size = new System.Drawing.Size(44, 17);
            this.radioButtonHex.TabIndex = 1;
            this.radioButtonHex.TabStop = true;
            this.radioButtonHex.Text = "Hex";
            this.radioButtonHex.UseVisualStyleBackColor = true;
            // 
            // radioButtonOctal
            // 
            this.radioButtonOctal.AutoSize = true;
            this.radioButtonOctal.Location = new System.Drawing.Point(7, 20);
            this.radioButtonOctal.Name = "radioButtonOctal";
            this.radioButtonOctal.Size = new System.Drawing.Size(50, 17);
            this.radioButtonOctal.TabIndex = 0;
            this.radioButtonOctal.TabStop = true;
            this.radioButtonOctal.Text = "Octal";
            this.radioButtonOctal.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButtonNut);
            this.groupBox4.Controls.Add(this.radioButtonACT);
            this.groupBox4.Location = new System.Drawing.Point(360, 109);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(104, 75);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Code Format";
            // 
            // radioButtonNut
            // 
            this.radioButtonNut.AutoSize = true;
            this.radioButtonNut.Enabled = false;
            this.radioButtonNut.Location = new System.Drawing.Point(7, 44);
            this.radioButtonNut.Name = "radioButtonNut";
            this.radioButtonNut.Size = new System.Drawing.Size(83, 17);
            this.radioButtonNut.TabIndex = 1;
            this.radioButtonNut.TabStop = true;
            this.radioButtonNut.Text = "NUT Syntax";
            this.radioButtonNut.UseVisualStyleBackColor = true;
            // 
            // radioButtonACT
            // 
            this.radioButtonACT.AutoSize = true;
            this.radioButtonACT.Enabled = false;
            this.radioButtonACT.Location = new System.Drawing.Point(7, 20);
            this.radioButtonACT.Name = "radioButtonACT";
            this.radioButtonACT.Size = new System.Drawing.Size(81, 17);
            this.radioButtonACT.TabIndex = 0;
            this.radioButtonACT.TabStop = true;
            this.radioButtonACT.Text = "ACT Syntax";
            this.radioButtonACT.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(308, 190);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Preferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 220);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "Preferences";
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.Preferences_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxRunCycles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxInitValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxToolTips;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxShowCycles;
        private System.Windows.Forms.ComboBox comboBoxCalculator;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxAutoRun;
        private System.Windows.Forms.CheckBox checkBoxShowCode;
        private System.Windows.Forms.CheckBox checkBoxShowRegs;
        private System.Windows.Forms.CheckBox checkBoxInstructionCount;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonHex;
        private System.Windows.Forms.RadioButton radioButtonOctal;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonNut;
        private System.Windows.Forms.RadioButton radioButtonACT;
        private System.Windows.Forms.Button buttonCancel;
    }
}
