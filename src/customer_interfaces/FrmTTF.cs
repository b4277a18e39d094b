/*
 * A dialog that collects a font format and a font ID choice, then hands both to the parent form,
 * which does the download. The format radio buttons keep file_type current, the auto and manual
 * buttons show or hide the ID box, and the text handler filters what is typed into it. The
 * Download click writes Font_ID_Number on the parent before it calls select_file. Load resets all
 * of this state each time the form is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace customer_interfaces
{
    /// <summary>
    /// Dialog for downloading TrueType (ttf) or soft font (sfp) files. It keeps only the chosen
    /// format and the font ID choice; the download itself is done by m_parent.
    /// </summary>
    public class FrmTTF : System.Windows.Forms.Form
    {
        /// <summary>
        /// "ttf" or "sfp", passed unchanged to select_file.
        /// </summary>
        public string file_type = "ttf";
        /// <summary>
        /// The parent form; it receives Font_ID_Number, the select_file call and the Display_Text
        /// messages.
        /// </summary>
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton OptTTF;
        private System.Windows.Forms.RadioButton OptSfp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox ID_Num;
        private System.Windows.Forms.RadioButton OptManual;
        private System.Windows.Forms.RadioButton OptAuto;
        private System.Windows.Forms.Button CmdDown;
        private System.Windows.Forms.Button CmdCancel;

        public FrmTTF(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
        }

        private void FrmTTF_Load(System.Object sender, System.EventArgs e)
        {
            // file_type is set directly because checking an already checked button raises no
            // CheckedChanged event.
            file_type = "ttf";
            OptTTF.Checked = true;
            // Font_ID_Number starts null on the parent; "" tells the download to let the printer
            // allocate the ID.
            m_parent.Font_ID_Number = "";
            // Clearing the box re-enters ID_Num_TextChanged with length 0, which does nothing.
            ID_Num.Text = "";
            OptAuto.Checked = true;
        }

        /// <summary>
        /// The format handlers are the only place file_type changes after Load.
        /// </summary>
        private void OptTTF_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            file_type = "ttf";
        }

        private void OptSfp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            file_type = "sfp";
        }

        private void OptAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Hiding the box keeps its text, but CmdDown_Click ignores that text unless OptManual
            // is checked.
            if (OptAuto.Checked == true)
            {
                ID_Num.Visible = false;
            }
        }

        private void OptManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (OptManual.Checked == true)
            {
                ID_Num.Visible = true;
                // Clearing on the switch to manual stops an ID typed in an earlier manual session
                // from being reused.
                ID_Num.Text = "";
            }
        }

        /// <summary>
        /// Checks the ID as it is typed, as the logo ID in FrmGraphics: over two characters clears
        /// the box, and a last character that is not a digit is dropped. The 1..99 range is
        /// enforced only at download.
        /// </summary>
        private void ID_Num_TextChanged(System.Object sender, System.EventArgs e)
        {
            string s1 = ID_Num.Text;
            int len = s1.Length;
            if (len > 2)
            {
                m_parent.Display_Text("Font ID field max length of 2 characters has been exceeded. Valid Range 1 to 99.");
                // Setting the text re-runs this handler with an empty string, which passes
                // untouched.
                ID_Num.Text = "";
            }
            else if (len > 0)
            {
                // Only the last character is tested. A pasted "a5" passes here, but int.TryParse
                // fails at download, so "" is sent. A typed "0" passes here too, and the id > 0
                // test rejects it.
                char ch = s1[len - 1];
                if ((ch < '0') || (ch > '9'))
                {
                    m_parent.Display_Text("Invalid digit entered " + ch + ".  Each character must be 0 to 9. Valid Range 1 to 99.");
                    // Removing the bad character re-runs the handler on the shorter text.
                    ID_Num.Text = s1.Substring(0, len - 1);
                }
            }
        }

        private void CmdDown_Click(System.Object sender, System.EventArgs e)
        {
            int id;
            // A manual ID in 1..99 is sent as typed ("07" stays "07"); anything else sends "",
            // which leaves the printer to allocate the ID.
            if ((OptManual.Checked == true) && int.TryParse(ID_Num.Text, out id) && (id > 0) && (id < 100))
            {
                m_parent.Font_ID_Number = ID_Num.Text;
            }
            else
            {
                m_parent.Font_ID_Number = "";
            }
            // Font_ID_Number is written on both branches first, so it always holds this click's
            // choice when select_file runs.
            m_parent.select_file(file_type, 1);
        }

        private void CmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Closing leaves any Font_ID_Number already written to the parent unchanged.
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
        /// The designer's initial state matches what Load sets: OptTTF and OptAuto checked and
        /// ID_Num hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OptTTF = new System.Windows.Forms.RadioButton();
            this.OptSfp = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ID_Num = new System.Windows.Forms.TextBox();
            this.OptManual = new System.Windows.Forms.RadioButton();
            this.OptAuto = new System.Windows.Forms.RadioButton();
            this.CmdDown = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OptSfp);
            this.groupBox1.Controls.Add(this.OptTTF);
            this.groupBox1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(202, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Font Format";
            // 
            // OptTTF
            // 
            this.OptTTF.AutoSize = true;
            this.OptTTF.Checked = true;
            this.OptTTF.Location = new System.Drawing.Point(11, 16);
            this.OptTTF.Name = "OptTTF";
            this.OptTTF.Size = new System.Drawing.Size(120, 20);
            this.OptTTF.TabIndex = 0;
            this.OptTTF.TabStop = true;
            this.OptTTF.Text = "True Type (ttf)";
            this.OptTTF.UseVisualStyleBackColor = true;
            this.OptTTF.CheckedChanged += new System.EventHandler(this.OptTTF_CheckedChanged);
            // 
            // OptSfp
            // 
            this.OptSfp.AutoSize = true;
            this.OptSfp.Location = new System.Drawing.Point(11, 39);
            this.OptSfp.Name = "OptSfp";
            this.OptSfp.Size = new System.Drawing.Size(120, 20);
            this.OptSfp.TabIndex = 1;
            this.OptSfp.Text = "Soft Font (sfp)";
            this.OptSfp.UseVisualStyleBackColor = true;
            this.OptSfp.CheckedChanged += new System.EventHandler(this.OptSfp_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ID_Num);
            this.groupBox2.Controls.Add(this.OptManual);
            this.groupBox2.Controls.Add(this.OptAuto);
            this.groupBox2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(12, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(202, 72);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Download Font ID Number";
            // 
            // ID_Num
            // 
            this.ID_Num.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ID_Num.Location = new System.Drawing.Point(135, 38);
            this.ID_Num.Name = "ID_Num";
            this.ID_Num.Size = new System.Drawing.Size(46, 23);
            this.ID_Num.TabIndex = 2;
            this.ID_Num.Visible = false;
            this.ID_Num.TextChanged += new System.EventHandler(this.ID_Num_TextChanged);
            // 
            // OptManual
            // 
            this.OptManual.AutoSize = true;
            this.OptManual.Location = new System.Drawing.Point(11, 39);
            this.OptManual.Name = "OptManual";
            this.OptManual.Size = new System.Drawing.Size(125, 20);
            this.OptManual.TabIndex = 1;
            this.OptManual.Text = "Assign ID 1 to 99";
            this.OptManual.UseVisualStyleBackColor = true;
            this.OptManual.CheckedChanged += new System.EventHandler(this.OptManual_CheckedChanged);
            // 
            // OptAuto
            // 
            this.OptAuto.AutoSize = true;
            this.OptAuto.Checked = true;
            this.OptAuto.Location = new System.Drawing.Point(11, 16);
            this.OptAuto.Name = "OptAuto";
            this.OptAuto.Size = new System.Drawing.Size(134, 20);
            this.OptAuto.TabIndex = 0;
            this.OptAuto.TabStop = true;
            this.OptAuto.Text = "Printer Allocates ID";
            this.OptAuto.UseVisualStyleBackColor = true;
            this.OptAuto.CheckedChanged += new System.EventHandler(this.OptAuto_CheckedChanged);
            // 
            // CmdDown
            // 
            this.CmdDown.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdDown.Location = new System.Drawing.Point(12, 172);
            this.CmdDown.Name = "CmdDown";
            this.CmdDown.Size = new System.Drawing.Size(98, 30);
            this.CmdDown.TabIndex = 2;
            this.CmdDown.Text = "Download File";
            this.CmdDown.UseVisualStyleBackColor = false;
            this.CmdDown.Click += new System.EventHandler(this.CmdDown_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCancel.Location = new System.Drawing.Point(116, 172);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(98, 30);
            this.CmdCancel.TabIndex = 3;
            this.CmdCancel.Text = "Close";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmTTF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(226, 214);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdDown);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmTTF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download Font Files";
            this.Load += new System.EventHandler(this.FrmTTF_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
