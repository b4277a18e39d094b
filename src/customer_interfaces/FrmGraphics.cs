/*
 * Shows a small tool window for choosing a graphic format and a logo ID, then hands the work to
 * the owning FrmQuavelor form. The format radio handlers store an extension string in file_type.
 * The ID mode buttons and the text box decide what goes into the owner's Logo_ID_Number. The
 * download and print buttons both call the owner's select_file with file_type and a mode of 0 or
 * 1. The clear button calls the owner's clear_download_space, and disposing the form nulls the
 * owner's fg field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace customer_interfaces
{
    public class FrmGraphics : System.Windows.Forms.Form
    {
        /// <summary>
        /// Extension string passed to the owner's select_file. Load starts it at "pcx", and each
        /// format radio handler overwrites it with its own lower-case value.
        /// </summary>
        public string file_type;
        /// <summary>
        /// Owner form. This dialog reads and writes its Logo_ID_Number, calls its select_file,
        /// clear_download_space and Display_Text, and clears its fg field on dispose.
        /// </summary>
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton OptPng;
        private System.Windows.Forms.RadioButton OptBmp;
        private System.Windows.Forms.RadioButton OptPcx;
        private System.Windows.Forms.RadioButton OptJpg;
        private System.Windows.Forms.Button CmdPrint;

        private System.Windows.Forms.Button CmdDown;
        private System.Windows.Forms.Button CmdClearDown;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox ID_Num;
        private System.Windows.Forms.RadioButton OptManual;
        private System.Windows.Forms.RadioButton OptAuto;

        public FrmGraphics(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
        }

        private void FrmGraphics_Load(System.Object sender, System.EventArgs e)
        {
            // Every open starts with PCX, an empty logo ID on the owner and auto ID mode, whatever
            // the previous open left behind.
            file_type = "pcx";
            m_parent.Logo_ID_Number = "";
            ID_Num.Text = "";
            OptAuto.Checked = true;
        }

        /// <summary>
        /// Each format handler runs on any change to its button's checked state and writes
        /// file_type without reading Checked.
        /// </summary>
        private void OptPcx_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            file_type = "pcx";
        }

        private void OptJpg_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            file_type = "jpg";
        }

        private void OptBmp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            file_type = "bmp";
        }

        private void OptPng_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            file_type = "png";
        }

        private void CmdDown_Click(object sender, System.EventArgs e)
        {
           int id;
           // A manual ID is passed on only if it parses to 1..99, and the text itself is stored
           // rather than the number: "07" is sent as "07". A "0", a blank box or auto mode sends
           // "" instead.
           if ((OptManual.Checked == true) && int.TryParse(ID_Num.Text, out id) && (id > 0) && (id < 100))
           {
              m_parent.Logo_ID_Number = ID_Num.Text;
           }
           else
           {
              m_parent.Logo_ID_Number = "";
           }
           // Mode 0 here and mode 1 in CmdPrint_Click are the only difference between the two
           // calls. Print leaves Logo_ID_Number as it already is.
           m_parent.select_file(file_type, 0);          
        }

        private void CmdPrint_Click(System.Object sender, System.EventArgs e)
        {
           m_parent.select_file(file_type, 1);
        }

        private void CmdClearDown_Click(System.Object sender, System.EventArgs e)
        {
           m_parent.clear_download_space();
        }

        private void OptAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Auto mode hides the box and clears the owner's ID at once.
            if (OptAuto.Checked == true)
            {
               ID_Num.Visible = false;
               m_parent.Logo_ID_Number = "";
            }
        }

        private void OptManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (OptManual.Checked == true)
            {
               ID_Num.Visible = true;
               // Switching to manual empties the box, so a number has to be typed again.
               ID_Num.Text = "";
               m_parent.Logo_ID_Number = "";
            }
        }

        private void ID_Num_TextChanged(System.Object sender, System.EventArgs e)
        {
           string s1 = ID_Num.Text;
           int len = s1.Length;
           // Past two characters the whole entry is dropped. Clearing Text re-enters this handler
           // with length 0, which does nothing.
           if (len > 2)
           {
               m_parent.Display_Text("Logo ID field max length of 2 characters has been exceeded. Valid Range 1 to 99."); 
               MessageBox.Show("Logo ID field max length of 2 characters has been exceeded. Valid Range 1 to 99.");
               ID_Num.Text = "";
           }
           else if (len > 0)
           {
              // Only the last character is tested, so each character is checked as it is appended.
              // Trimming it re-enters the handler, which then tests the new last character: "5x"
              // becomes "5".
              char ch = s1[len - 1];
              if (validate_digit(ch) == false)
              {
                 m_parent.Display_Text("Invalid digit entered " + ch + ".  Each character must be 0 to 9. Valid Range 1 to 99."); 
                 MessageBox.Show("Invalid digit entered " + ch + ".  Each character must be 0 to 9. Valid Range 1 to 99."); 
                 ID_Num.Text = s1.Substring(0, len - 1); 
              }
           }                                           
        }

        private bool validate_digit(char character)
        {
            bool result;
            // Only the ASCII digits '0' to '9' pass; other characters, including other Unicode
            // digits, are refused.
            if ((character >= '0') && (character <= '9'))
             result = true;
            else
             result = false;
            return result;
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
            // Runs on every Dispose call, including disposing false, and after base.Dispose has
            // finished.
            m_parent.fg = null;
        }

        /// <summary>
        /// OptAuto starts checked and ID_Num hidden, which matches what Load sets again on every
        /// open.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGraphics));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OptJpg = new System.Windows.Forms.RadioButton();
            this.OptBmp = new System.Windows.Forms.RadioButton();
            this.OptPcx = new System.Windows.Forms.RadioButton();
            this.OptPng = new System.Windows.Forms.RadioButton();
            this.CmdPrint = new System.Windows.Forms.Button();
            this.CmdDown = new System.Windows.Forms.Button();
            this.CmdClearDown = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ID_Num = new System.Windows.Forms.TextBox();
            this.OptManual = new System.Windows.Forms.RadioButton();
            this.OptAuto = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OptPng);
            this.groupBox1.Controls.Add(this.OptBmp);
            this.groupBox1.Controls.Add(this.OptPcx);
            this.groupBox1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(202, 46);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Graphic Format";
            // 
            // OptPng
            // 
            this.OptPng.AutoSize = true;
            this.OptPng.Location = new System.Drawing.Point(10, 19);
            this.OptPng.Name = "OptPng";
            this.OptPng.Size = new System.Drawing.Size(50, 20);
            this.OptPng.TabIndex = 0;
            this.OptPng.TabStop = true;
            this.OptPng.Text = "PNG";
            this.OptPng.UseVisualStyleBackColor = true;
            this.OptPng.Visible = true;
            this.OptPng.CheckedChanged += new System.EventHandler(this.OptPng_CheckedChanged);
            // 
            // OptPcx
            // 
            this.OptPcx.AutoSize = true;
            this.OptPcx.Location = new System.Drawing.Point(75, 19);
            this.OptPcx.Name = "OptPcx";
            this.OptPcx.Size = new System.Drawing.Size(50, 20);
            this.OptPcx.TabIndex = 1;
            this.OptPcx.TabStop = true;
            this.OptPcx.Text = "PCX\r\n";
            this.OptPcx.UseVisualStyleBackColor = true;
            this.OptPcx.CheckedChanged += new System.EventHandler(this.OptPcx_CheckedChanged);
            // 
            // OptBmp
            // 
            this.OptBmp.AutoSize = true;
            this.OptBmp.Location = new System.Drawing.Point(134, 19);
            this.OptBmp.Name = "OptBmp";
            this.OptBmp.Size = new System.Drawing.Size(50, 20);
            this.OptBmp.TabIndex = 2;
            this.OptBmp.TabStop = true;
            this.OptBmp.Text = "BMP";
            this.OptBmp.UseVisualStyleBackColor = true;
            this.OptBmp.CheckedChanged += new System.EventHandler(this.OptBmp_CheckedChanged);
            // 
            // CmdPrint
            // 
            this.CmdPrint.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPrint.Location = new System.Drawing.Point(59, 64);
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(98, 30);
            this.CmdPrint.TabIndex = 1;
            this.CmdPrint.Text = "Print File";
            this.CmdPrint.UseVisualStyleBackColor = false;
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdDown
            // 
            this.CmdDown.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdDown.Location = new System.Drawing.Point(58, 182);
            this.CmdDown.Name = "CmdDown";
            this.CmdDown.Size = new System.Drawing.Size(98, 30);
            this.CmdDown.TabIndex = 2;
            this.CmdDown.Text = "Download File";
            this.CmdDown.UseVisualStyleBackColor = false;
            this.CmdDown.Click += new System.EventHandler(this.CmdDown_Click);
            // 
            // CmdClearDown
            // 
            this.CmdClearDown.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdClearDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdClearDown.Location = new System.Drawing.Point(12, 218);
            this.CmdClearDown.Name = "CmdClearDown";
            this.CmdClearDown.Size = new System.Drawing.Size(202, 30);
            this.CmdClearDown.TabIndex = 3;
            this.CmdClearDown.Text = "Clear Printer Download Space";
            this.CmdClearDown.UseVisualStyleBackColor = false;
            this.CmdClearDown.Click += new System.EventHandler(this.CmdClearDown_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ID_Num);
            this.groupBox2.Controls.Add(this.OptManual);
            this.groupBox2.Controls.Add(this.OptAuto);
            this.groupBox2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(12, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(202, 72);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Download Logo ID Number";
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
            this.OptManual.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold);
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
            this.OptAuto.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.OptAuto.Location = new System.Drawing.Point(11, 16);
            this.OptAuto.Name = "OptAuto";
            this.OptAuto.Size = new System.Drawing.Size(134, 20);
            this.OptAuto.TabIndex = 0;
            this.OptAuto.TabStop = true;
            this.OptAuto.Text = "Printer Allocates ID";
            this.OptAuto.UseVisualStyleBackColor = true;
            this.OptAuto.CheckedChanged += new System.EventHandler(this.OptAuto_CheckedChanged);
            // 
            // FrmGraphics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(230, 260);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.CmdClearDown);
            this.Controls.Add(this.CmdDown);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGraphics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quavelor Graphics";
            this.Load += new System.EventHandler(this.FrmGraphics_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
