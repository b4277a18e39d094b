namespace customer_interfaces
{
    partial class FrmText
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmText));
            this.TxtCmd = new System.Windows.Forms.TextBox();
            this.CmdOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OptUnicode = new System.Windows.Forms.RadioButton();
            this.OptAscii = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TxtCmd
            // 
            this.TxtCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtCmd.Location = new System.Drawing.Point(12, 62);
            this.TxtCmd.Name = "TxtCmd";
            this.TxtCmd.Size = new System.Drawing.Size(542, 22);
            this.TxtCmd.TabIndex = 0;
            // 
            // CmdOk
            // 
            this.CmdOk.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdOk.Location = new System.Drawing.Point(238, 90);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(75, 23);
            this.CmdOk.TabIndex = 1;
            this.CmdOk.Text = "Send";
            this.CmdOk.UseVisualStyleBackColor = false;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 19);
            this.label1.TabIndex = 18;
            this.label1.Text = "Enter Text";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OptUnicode);
            this.groupBox1.Controls.Add(this.OptAscii);
            this.groupBox1.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(180, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(192, 44);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Text Format";
            // 
            // OptUnicode
            // 
            this.OptUnicode.AutoSize = true;
            this.OptUnicode.Location = new System.Drawing.Point(96, 15);
            this.OptUnicode.Name = "OptUnicode";
            this.OptUnicode.Size = new System.Drawing.Size(90, 23);
            this.OptUnicode.TabIndex = 1;
            this.OptUnicode.TabStop = true;
            this.OptUnicode.Text = "UNICODE";
            this.OptUnicode.UseVisualStyleBackColor = true;
            // 
            // OptAscii
            // 
            this.OptAscii.AutoSize = true;
            this.OptAscii.Checked = true;
            this.OptAscii.Location = new System.Drawing.Point(8, 16);
            this.OptAscii.Name = "OptAscii";
            this.OptAscii.Size = new System.Drawing.Size(68, 23);
            this.OptAscii.TabIndex = 0;
            this.OptAscii.TabStop = true;
            this.OptAscii.Text = "ASCII";
            this.OptAscii.UseVisualStyleBackColor = true;
            // 
            // FrmText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(562, 122);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TxtCmd);
            this.Controls.Add(this.CmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Send Text to Printer";
            this.Load += new System.EventHandler(this.FrmText_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox TxtCmd;
        private System.Windows.Forms.Button CmdOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton OptUnicode;
        private System.Windows.Forms.RadioButton OptAscii;
    }
}
