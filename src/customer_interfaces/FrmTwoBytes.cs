/*
 * Encodes typed text with a code page chosen in the form and hands the bytes to the parent's
 * Transmitb, or hands a file choice to the parent's select_file. Both paths first run
 * set_code_page, which checks the box and writes the parent's shared codepage field. The send path
 * then reads that field back, so the check has to come before the encoding. Dispose clears the
 * parent's ftb reference.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace customer_interfaces
{
    /// <summary>
    /// Dialog for text with two bytes per character. The text, or a chosen text file, is encoded
    /// in the code page from the box and sent through m_parent. The parent keeps this form in ftb
    /// so that only one is open at a time.
    /// </summary>
    public class FrmTwoBytes : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning form; this dialog reads and writes its codepage field and clears its ftb field on
        /// disposal.
        /// </summary>
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbCodePage;
        private System.Windows.Forms.Button CmdSend;
        private System.Windows.Forms.Button CmdFile;
        private System.Windows.Forms.Button CmdCancel;

        public FrmTwoBytes(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
            // The box starts at the code page last used, 1252 until one is chosen here.
            CmbCodePage.Text = Convert.ToString(m_parent.codepage);
        }

        /// <summary>
        /// Reads the code page from the box and, if it is a number the system knows, makes it the
        /// parent's codepage. Otherwise it shows a message and returns false, and the caller sends
        /// nothing.
        /// </summary>
        private bool set_code_page()
        {
            int cp;
            bool known = false;

            // TryParse rejects empty text, non-numeric text and numbers outside the int range, so
            // "abc" or "" leave known false.
            if (int.TryParse(CmbCodePage.Text, out cp))
            {
                try
                {
                    // The returned encoding is discarded; the call only tests whether the number
                    // names a code page, and either caught exception leaves known false.
                    Encoding.GetEncoding(cp);
                    known = true;
                }
                catch (ArgumentException) { }
                catch (NotSupportedException) { }
            }
            if (known == false)
            {
                m_parent.Display_Text("Invalid code page " + CmbCodePage.Text + ", nothing sent.");
                return false;
            }
            // Written only after the check passes, so a bad entry leaves the previous code page in
            // place for later sends.
            m_parent.codepage = cp;
            return true;
        }

        private void CmdSend_Click(System.Object sender, System.EventArgs e)
        {
            // On failure set_code_page has already shown the message, and nothing is encoded or
            // sent.
            if (set_code_page())
            {
                // For example U+65E5 U+672C in code page 932 goes out as the Shift-JIS bytes
                // 93 FA 96 7B.
                byte[] buffer = Encoding.GetEncoding(m_parent.codepage).GetBytes(TxtText.Text);
                // Empty text gives an empty array, which is still passed to Transmitb.
                m_parent.Transmitb(buffer);
                m_parent.Display_Text("Sent text using code page: " + m_parent.codepage);
            }
        }

        private void CmdFile_Click(System.Object sender, System.EventArgs e)
        {
            // The file is also sent in the code page from the box, so the code page is taken here
            // as well. A ticket count of -1 makes select_file send it as a two-byte text file.
            if (set_code_page())
            {
                m_parent.select_file("txt", -1);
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
            // Cleared after base disposal, so the parent's button opens a new form next time.
            m_parent.ftb = null;
        }

        /// <summary>
        /// The code page box is DropDown style, so a number not in the list can be typed;
        /// set_code_page decides whether it is usable.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.TxtText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CmbCodePage = new System.Windows.Forms.ComboBox();
            this.CmdSend = new System.Windows.Forms.Button();
            this.CmdFile = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Enter Text";
            // 
            // TxtText
            // 
            this.TxtText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtText.Location = new System.Drawing.Point(12, 31);
            this.TxtText.Name = "TxtText";
            this.TxtText.Size = new System.Drawing.Size(438, 22);
            this.TxtText.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Code Page";
            // 
            // CmbCodePage
            // 
            this.CmbCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CmbCodePage.Items.AddRange(new object[] {
            "932",
            "936",
            "949",
            "950",
            "65001"});
            this.CmbCodePage.Location = new System.Drawing.Point(84, 64);
            this.CmbCodePage.Name = "CmbCodePage";
            this.CmbCodePage.Size = new System.Drawing.Size(80, 21);
            this.CmbCodePage.TabIndex = 1;
            // 
            // CmdSend
            // 
            this.CmdSend.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSend.Location = new System.Drawing.Point(12, 98);
            this.CmdSend.Name = "CmdSend";
            this.CmdSend.Size = new System.Drawing.Size(98, 30);
            this.CmdSend.TabIndex = 2;
            this.CmdSend.Text = "Send";
            this.CmdSend.UseVisualStyleBackColor = false;
            this.CmdSend.Click += new System.EventHandler(this.CmdSend_Click);
            // 
            // CmdFile
            // 
            this.CmdFile.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFile.Location = new System.Drawing.Point(182, 98);
            this.CmdFile.Name = "CmdFile";
            this.CmdFile.Size = new System.Drawing.Size(98, 30);
            this.CmdFile.TabIndex = 3;
            this.CmdFile.Text = "Select File";
            this.CmdFile.UseVisualStyleBackColor = false;
            this.CmdFile.Click += new System.EventHandler(this.CmdFile_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCancel.Location = new System.Drawing.Point(352, 98);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(98, 30);
            this.CmdCancel.TabIndex = 4;
            this.CmdCancel.Text = "Close";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmTwoBytes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(462, 140);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdFile);
            this.Controls.Add(this.CmdSend);
            this.Controls.Add(this.CmbCodePage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TxtText);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmTwoBytes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Send 2 Byte Text";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
