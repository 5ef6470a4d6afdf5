namespace HP25LP
{
    partial class opcodedisplay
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
            this.textBoxDisassembly = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // textBoxDisassembly
            // 
            this.textBoxDisassembly.Location = new System.Drawing.Point(12, 12);
            this.textBoxDisassembly.Multiline = true;
            this.textBoxDisassembly.Name = "textBoxDisassembly";
            this.textBoxDisassembly.Size = new System.Drawing.Size(277, 450);
            this.textBoxDisassembly.TabIndex = 0;
            this.textBoxDisassembly.WordWrap = false;
            this.textBoxDisassembly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDisassembly_KeyDown);
            this.textBoxDisassembly.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxDisassembly_KeyPress);
            this.textBoxDisassembly.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxDisassembly_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 155);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = ">";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(292, 12);
            this.vScrollBar1.Maximum = 8192;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 453);
            this.vScrollBar1.TabIndex = 2;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // opcodedisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 482);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxDisassembly);
            this.MinimumSize = new System.Drawing.Size(100, 50);
            this.Name = "opcodedisplay";
            this.Text = "Disassembly";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.opcodedisplay_FormClosed);
            this.Load += new System.EventHandler(this.opcodedisplay_Load);
            this.SizeChanged += new System.EventHandler(this.opcodedisplay_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxDisassembly;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
    }
}
