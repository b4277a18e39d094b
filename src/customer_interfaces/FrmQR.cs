/*
 * A small dialog that takes the text typed in TxtData and sends the printer a single ticket
 * holding three QR codes of it, using the owning FrmQuavelor for both sending (Transmit) and
 * status messages (Display_Text). The constructor builds the controls first and then stores the
 * owner, so every click handler can rely on it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace customer_interfaces
{
    /// <summary>
    /// QR barcode test. Prints one ticket with the entered data as three QR codes of module size
    /// 4, 6 and 8 side by side, each with the data printed under it.
    /// </summary>
    public class FrmQR : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owner form that receives every command and status message; set only in the constructor
        /// and not checked for null before use.
        /// </summary>
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtData;
        private System.Windows.Forms.Button CmdPrint;
        private System.Windows.Forms.Button CmdCancel;

        public FrmQR(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
        }

        /// <summary>
        /// The codes start at row 100, in columns 100, 400 and 700, and the text goes at row 350
        /// under each. For "Quavelor" the first code is "&lt;RC100,100&gt;&lt;QR4&gt;^Quavelor^"
        /// followed by "&lt;RC350,100&gt;&lt;F2&gt;Quavelor". The whole ticket goes out in one
        /// Transmit, ending with "&lt;p&gt;".
        /// </summary>
        private void CmdPrint_Click(System.Object sender, System.EventArgs e)
        {
            string data = TxtData.Text;
            // The start marker is written before the empty check but is only sent on the non-empty
            // path.
            string cmd = "<n>";

            // Only the exact empty string is rejected, so text of just spaces still prints.
            if (data == "")
            {
                m_parent.Display_Text("No data entered for the QR code, nothing sent.");
            }
            else
            {
                // Each of these three lines adds one code and its caption; the rows stay 100 and
                // 350, and only the column changes.
                cmd += "<RC100,100><QR4>^" + data + "^<RC350,100><F2>" + data;
                cmd += "<RC100,400><QR6>^" + data + "^<RC350,400><F2>" + data;
                cmd += "<RC100,700><QR8>^" + data + "^<RC350,700><F2>" + data;
                cmd += "<p>";
                m_parent.Transmit(cmd);
                // This message appears whenever Transmit returns, since its outcome is not
                // inspected here.
                m_parent.Display_Text("Sent QR Barcode test ticket to the printer.");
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
                // InitializeComponent here never assigns components, so this check is what keeps
                // Dispose from touching a null field.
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
            this.TxtData = new System.Windows.Forms.TextBox();
            this.CmdPrint = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Data to Encode";
            // 
            // TxtData
            // 
            this.TxtData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtData.Location = new System.Drawing.Point(12, 31);
            this.TxtData.Name = "TxtData";
            this.TxtData.Size = new System.Drawing.Size(276, 22);
            this.TxtData.TabIndex = 0;
            this.TxtData.Text = "Quavelor";
            // 
            // CmdPrint
            // 
            this.CmdPrint.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPrint.Location = new System.Drawing.Point(42, 64);
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(98, 30);
            this.CmdPrint.TabIndex = 1;
            this.CmdPrint.Text = "Print";
            this.CmdPrint.UseVisualStyleBackColor = false;
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCancel.Location = new System.Drawing.Point(160, 64);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(98, 30);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "Close";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmQR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(300, 106);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.TxtData);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmQR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QR Barcode Test";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
