/*
 * Collects a network name, a security choice and a key, and checks them when Send is clicked. If
 * they pass, it sends one bracketed command string through the parent's Transmit. Each message,
 * whether an error or a confirmation, goes to the parent's Display_Text. The checks run in order,
 * and the first one that fails reports and sends nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace customer_interfaces
{
    /// <summary>
    /// Dialog for the printer's wireless settings. The network name, security and key must match
    /// the settings of the local wireless router; they are sent in one command through m_parent.
    /// </summary>
    public class FrmWiFi : System.Windows.Forms.Form
    {
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtSSID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbSecurity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtKey;
        private System.Windows.Forms.Button CmdSend;
        private System.Windows.Forms.Button CmdCancel;

        public FrmWiFi(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
        }

        /// <summary>
        /// The security index is sent as it is in the list: 0 None, 1 WEP, 2 WPA, 3 WPA2. For
        /// example network "Office" with WPA2 and key "abc12345" sends
        /// "&lt;n&gt;&lt;WSSIDOffice&gt;&lt;WSEC3&gt;&lt;WKEYabc12345&gt;".
        /// </summary>
        private void CmdSend_Click(System.Object sender, System.EventArgs e)
        {
            string ssid = TxtSSID.Text;
            // The list is DropDownList with index 0 preset, so the value stays within 0 to 3.
            int security = CmbSecurity.SelectedIndex;

            // Only an empty name is rejected; a name of spaces is sent as typed.
            if (ssid == "")
            {
                m_parent.Display_Text("No network name (SSID) entered, nothing sent.");
            }
            else if ((security > 0) && (TxtKey.Text == ""))
            {
                m_parent.Display_Text("A key is needed for WEP, WPA and WPA2, nothing sent.");
            }
            else
            {
                // The key box is sent even with None, so a key left there appears in WKEY, and an
                // empty one gives "<WKEY>".
                m_parent.Transmit("<n><WSSID" + ssid + "><WSEC" + security + "><WKEY" + TxtKey.Text + ">");
                m_parent.Display_Text("Sent WiFi settings for network " + ssid + " to the printer.");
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
        /// The order of CmbSecurity's items fixes the numbers sent as WSEC, so reordering the list
        /// changes the command.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtSSID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CmbSecurity = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtKey = new System.Windows.Forms.TextBox();
            this.CmdSend = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TxtKey);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CmbSecurity);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TxtSSID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wireless Router Settings";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Network Name (SSID)";
            // 
            // TxtSSID
            // 
            this.TxtSSID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSSID.Location = new System.Drawing.Point(140, 20);
            this.TxtSSID.Name = "TxtSSID";
            this.TxtSSID.Size = new System.Drawing.Size(150, 20);
            this.TxtSSID.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Security";
            // 
            // CmbSecurity
            // 
            this.CmbSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSecurity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbSecurity.Items.AddRange(new object[] {
            "None",
            "WEP",
            "WPA",
            "WPA2"});
            this.CmbSecurity.Location = new System.Drawing.Point(140, 48);
            this.CmbSecurity.Name = "CmbSecurity";
            this.CmbSecurity.Size = new System.Drawing.Size(150, 21);
            this.CmbSecurity.TabIndex = 1;
            this.CmbSecurity.SelectedIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 16);
            this.label3.TabIndex = 12;
            this.label3.Text = "Key";
            // 
            // TxtKey
            // 
            this.TxtKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtKey.Location = new System.Drawing.Point(140, 76);
            this.TxtKey.Name = "TxtKey";
            this.TxtKey.Size = new System.Drawing.Size(150, 20);
            this.TxtKey.TabIndex = 2;
            // 
            // CmdSend
            // 
            this.CmdSend.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSend.Location = new System.Drawing.Point(54, 132);
            this.CmdSend.Name = "CmdSend";
            this.CmdSend.Size = new System.Drawing.Size(98, 30);
            this.CmdSend.TabIndex = 1;
            this.CmdSend.Text = "Send";
            this.CmdSend.UseVisualStyleBackColor = false;
            this.CmdSend.Click += new System.EventHandler(this.CmdSend_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCancel.Location = new System.Drawing.Point(172, 132);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(98, 30);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "Close";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmWiFi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(324, 174);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdSend);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmWiFi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup WiFi";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
