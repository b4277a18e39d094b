/*
 * Asks for the Ethernet download delay in seconds, stores it on the parent form, and then starts
 * file selection. The constructor fills the box from the parent's EthernetDownloadDelayTime.
 * Select File validates the text, writes it back, closes this dialog and calls select_file with
 * the parent's Current_File_Type. On invalid input the old delay stays unchanged and the dialog
 * stays open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace customer_interfaces
{
    /// <summary>
    /// Shown before a firmware or font download over Ethernet. It lets the user set how many
    /// seconds download_file waits after sending, before reset closes the port. The file kind
    /// ("bin" or "fnt") is read from m_parent.Current_File_Type.
    /// </summary>
    public class FrmEthDown : System.Windows.Forms.Form
    {
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtDelay;
        private System.Windows.Forms.Button CmdFile;
        private System.Windows.Forms.Button CmdCancel;

        public FrmEthDown(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
            // The box starts at the delay held on the parent, so a value entered once is offered
            // again the next time.
            TxtDelay.Text = Convert.ToString(m_parent.EthernetDownloadDelayTime);
        }

        private void CmdFile_Click(System.Object sender, System.EventArgs e)
        {
            int delay;
            // TryParse rejects blanks, decimals such as "2.5" and numbers beyond int range. The
            // delay >= 1 test also refuses "0" and "-3", so only whole seconds of 1 or more reach
            // the parent.
            if (int.TryParse(TxtDelay.Text, out delay) && (delay >= 1))
            {
                m_parent.EthernetDownloadDelayTime = delay;
                // Closed first, so this dialog is gone while the file dialog and the download run.
                Close();
                m_parent.select_file(m_parent.Current_File_Type, 1);
            }
            else
            {
                m_parent.Display_Text("Invalid delay time " + TxtDelay.Text + ", it must be a whole number of seconds, 1 or more.");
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

        /// <summary>
        /// TxtDelay gets no text here; the constructor fills it after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtDelay = new System.Windows.Forms.TextBox();
            this.CmdFile = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 64);
            this.label1.TabIndex = 10;
            this.label1.Text = "Over Ethernet the printer needs time to take in the whole file before the port is closed. " +
                "After the file is sent the port is kept open for the delay time below.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Delay Time (seconds)";
            // 
            // TxtDelay
            // 
            this.TxtDelay.Location = new System.Drawing.Point(170, 80);
            this.TxtDelay.Name = "TxtDelay";
            this.TxtDelay.Size = new System.Drawing.Size(60, 20);
            this.TxtDelay.TabIndex = 0;
            // 
            // CmdFile
            // 
            this.CmdFile.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFile.Location = new System.Drawing.Point(54, 112);
            this.CmdFile.Name = "CmdFile";
            this.CmdFile.Size = new System.Drawing.Size(98, 30);
            this.CmdFile.TabIndex = 1;
            this.CmdFile.Text = "Select File";
            this.CmdFile.UseVisualStyleBackColor = false;
            this.CmdFile.Click += new System.EventHandler(this.CmdFile_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCancel.Location = new System.Drawing.Point(166, 112);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(98, 30);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "Cancel";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmEthDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(318, 154);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdFile);
            this.Controls.Add(this.TxtDelay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmEthDown";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download over Ethernet";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
