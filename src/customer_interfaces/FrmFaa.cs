/*
 * Sends FAA commands to the printer and reads the reply back. Send encodes the typed text as ASCII
 * bytes and hands them to Support.faa_commands. Send File sets the shared static
 * FrmQuavelor.choice_index before calling the parent's select_file for any file type. Read
 * branches on the parent's Current_Port string: HID replies are decoded here, and other ports use
 * the parent's Receive. The form keeps no state of its own beyond the parent reference.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using USBHID;

namespace customer_interfaces
{
    /// <summary>
    /// Dialog for FAA commands. A typed command or a chosen file is sent in FAA packets through
    /// Support.faa_commands, and the printer's reply can be read back.
    /// </summary>
    public class FrmFaa : System.Windows.Forms.Form
    {
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtCmd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtResult;
        private System.Windows.Forms.Button CmdSend;
        private System.Windows.Forms.Button CmdFile;
        private System.Windows.Forms.Button CmdRead;
        private System.Windows.Forms.Button CmdCancel;

        public FrmFaa(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
        }

        private void CmdSend_Click(System.Object sender, System.EventArgs e)
        {
            // Encoding.ASCII turns each character above 127 into '?' (0x3F), so "é" goes out as
            // 0x3F. No terminator is added to the text.
            Support.faa_commands(Encoding.ASCII.GetBytes(TxtCmd.Text));
        }

        private void CmdFile_Click(System.Object sender, System.EventArgs e)
        {
            // Choice 175 makes download_binary_file send the file through faa_commands.
            FrmQuavelor.choice_index = 175;
            // choice_index is static and set before select_file, since the download started from
            // there goes by it. It stays at 175 after this call.
            m_parent.select_file("*", 1);
        }

        /// <summary>
        /// Over USB-HID the reply is shown here in hex: byte 0 of the FAA read is the count of
        /// the bytes after it, so { 3, 0x41, 0x42, 0x43 } shows "41 42 43". On other ports the
        /// reply goes through the parent's Receive and is shown in its list.
        /// </summary>
        private void CmdRead_Click(System.Object sender, System.EventArgs e)
        {
            // An exact string compare: any other value, including "hid" in lower case, takes the
            // Receive path.
            if (m_parent.Current_Port == "HID")
            {
                byte[] reply = HIDDevice.FAA_Read_HID();
                string hex = "";
                // Runs from 1 to reply[0] inclusive. A count of 0 leaves hex empty, which shows
                // "No Data Read", and a byte count allows at most 255 bytes.
                for (int i = 1; i <= reply[0]; i++)
                {
                    // Each byte becomes two upper-case hex digits plus a space. TrimEnd below
                    // drops the final space.
                    hex += reply[i].ToString("X2") + " ";
                }
                if (hex == "")
                    TxtResult.Text = "No Data Read";
                else
                    TxtResult.Text = hex.TrimEnd();
            }
            else
            {
                // On this path TxtResult is left as it was.
                m_parent.Receive();
            }
        }

        private void CmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.TxtCmd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtResult = new System.Windows.Forms.TextBox();
            this.CmdSend = new System.Windows.Forms.Button();
            this.CmdFile = new System.Windows.Forms.Button();
            this.CmdRead = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "FAA Command";
            // 
            // TxtCmd
            // 
            this.TxtCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtCmd.Location = new System.Drawing.Point(12, 31);
            this.TxtCmd.Name = "TxtCmd";
            this.TxtCmd.Size = new System.Drawing.Size(420, 22);
            this.TxtCmd.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Reply (Hex)";
            // 
            // TxtResult
            // 
            this.TxtResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtResult.Location = new System.Drawing.Point(12, 119);
            this.TxtResult.Multiline = true;
            this.TxtResult.Name = "TxtResult";
            this.TxtResult.ReadOnly = true;
            this.TxtResult.Size = new System.Drawing.Size(420, 60);
            this.TxtResult.TabIndex = 5;
            // 
            // CmdSend
            // 
            this.CmdSend.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSend.Location = new System.Drawing.Point(12, 62);
            this.CmdSend.Name = "CmdSend";
            this.CmdSend.Size = new System.Drawing.Size(98, 30);
            this.CmdSend.TabIndex = 1;
            this.CmdSend.Text = "Send";
            this.CmdSend.UseVisualStyleBackColor = false;
            this.CmdSend.Click += new System.EventHandler(this.CmdSend_Click);
            // 
            // CmdFile
            // 
            this.CmdFile.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFile.Location = new System.Drawing.Point(119, 62);
            this.CmdFile.Name = "CmdFile";
            this.CmdFile.Size = new System.Drawing.Size(98, 30);
            this.CmdFile.TabIndex = 2;
            this.CmdFile.Text = "Send File";
            this.CmdFile.UseVisualStyleBackColor = false;
            this.CmdFile.Click += new System.EventHandler(this.CmdFile_Click);
            // 
            // CmdRead
            // 
            this.CmdRead.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdRead.Location = new System.Drawing.Point(227, 62);
            this.CmdRead.Name = "CmdRead";
            this.CmdRead.Size = new System.Drawing.Size(98, 30);
            this.CmdRead.TabIndex = 3;
            this.CmdRead.Text = "Read";
            this.CmdRead.UseVisualStyleBackColor = false;
            this.CmdRead.Click += new System.EventHandler(this.CmdRead_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCancel.Location = new System.Drawing.Point(334, 62);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(98, 30);
            this.CmdCancel.TabIndex = 4;
            this.CmdCancel.Text = "Close";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmFaa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(444, 191);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdRead);
            this.Controls.Add(this.CmdFile);
            this.Controls.Add(this.CmdSend);
            this.Controls.Add(this.TxtResult);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TxtCmd);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmFaa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FAA";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
