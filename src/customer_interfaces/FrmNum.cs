/*
 * Collects up to three text fields and routes them by FrmQuavelor.choice_index. ASCII bytes go to
 * the owner's Transmitb, timeouts go into FrmQuavelor's static fields, licence and serial-number
 * commands go to static Support methods, and the HID printer pick goes through
 * HIDDevice.Find_HIDs. Load and CmdOk_Click both read choice_index, so it must keep one value
 * while the dialog is open for the layout to match the action. Most command paths clear the
 * owner's display, post a message, send the command, close the dialog, and only then call
 * m_parent.reset(). The ASCII/Unicode group writes the owner's Ascii_Flag, which Load resets to
 * true on each open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using USBHID;

namespace customer_interfaces
{
    /// <summary>
    /// One dialog shared by several numeric functions. The static FrmQuavelor.choice_index picks
    /// both the layout in Load and the action in CmdOk_Click, so a new function needs a case in
    /// both switches.
    /// </summary>
    public class FrmNum : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owner form that receives display text, bytes and flags, and connection calls for the HID
        /// choice.
        /// </summary>
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button CmdOk;
        
        private System.Windows.Forms.Label LblNum1;
        private System.Windows.Forms.Label LblNum2;
        private System.Windows.Forms.TextBox TxtNum1;
        private System.Windows.Forms.TextBox TxtNum2;
        private System.Windows.Forms.TextBox TxtNum3;
        private System.Windows.Forms.Label LblNum3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton OptUnicode;
        private System.Windows.Forms.RadioButton OptAscii;


        public FrmNum(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
        }

        private void FrmNum_Load(System.Object sender, System.EventArgs e)
        {
            // The format group stays hidden unless choice 18 or 19 shows it. OptAscii is already
            // checked by InitializeComponent before its handler is wired, so checking it again
            // raises no event. That is why Ascii_Flag is also set directly here.
            groupBox1.Visible = false;
            OptAscii.Checked = true;
            m_parent.Ascii_Flag = true;
            // A value with no case leaves the designer layout: the serial and password labels and
            // all three boxes are visible.
            switch (FrmQuavelor.choice_index)
            {
                case 3:
                    this.Text = "Send ASCII Value";
                    LblNum1.Text = "Decimal Ascii Value";
                    LblNum1.Visible = true;
                    LblNum2.Visible = false;
                    LblNum3.Visible = false;
                    TxtNum1.Visible = true;
                    TxtNum2.Visible = false;
                    TxtNum3.Visible = false;
                    break;
                    
                // Only LblNum2 is retitled, so LblNum1 keeps its designer text "Current Serial
                // Number". The same holds for choices 14, 15 and 18.
                case 10:      // Enable Expansion Flash
                    this.Text = "Enable Expansion Flash";
                    LblNum2.Text = "License Number";
                    LblNum1.Visible = true;
                    LblNum2.Visible = true;
                    LblNum3.Visible = false;
                    TxtNum1.Visible = true;
                    TxtNum2.Visible = true;
                    TxtNum3.Visible = false;
                    break;

                case 13:      // USB R/W Timeout
                    this.Text = "USB R/W Timeout - milliseconds";
                    LblNum1.Text = "Write Timeout";
                    LblNum2.Text = "Read Timeout";
                    LblNum1.Visible = true;
                    LblNum2.Visible = true;
                    LblNum3.Visible = false;
                    // The boxes are prefilled with the current timeouts, so pressing OK without
                    // edits stores the same values again.
                    TxtNum1.Text = Convert.ToString(FrmQuavelor.write_timeout);
                    TxtNum2.Text = Convert.ToString(FrmQuavelor.read_timeout);
                    TxtNum1.Visible = true;
                    TxtNum2.Visible = true;
                    TxtNum3.Visible = false;
                    break;

                case 14:      // Upgrade to 40's
                    this.Text = "Upgrade to 40's";
                    LblNum2.Text = "License Number";
                    LblNum1.Visible = true;
                    LblNum2.Visible = true;
                    LblNum3.Visible = false;
                    TxtNum1.Visible = true;
                    TxtNum2.Visible = true;
                    TxtNum3.Visible = false;
                    break;

                case 15:      // Downgrade to 20's
                    this.Text = "Downgrade to 20's";
                    LblNum2.Text = "License Number";
                    LblNum1.Visible = true;
                    LblNum2.Visible = true;
                    LblNum3.Visible = false;
                    TxtNum1.Visible = true;
                    TxtNum2.Visible = true;
                    TxtNum3.Visible = false;
                    break;

                case 18:      // Establish new default state
                    this.Text = "Establish New Default State";
                    LblNum1.Visible = true;
                    LblNum2.Visible = false;
                    LblNum3.Visible = false;
                    TxtNum1.Visible = true;
                    TxtNum2.Visible = false;
                    TxtNum3.Visible = false;
                    groupBox1.Visible = true;
                    break;

                case 19:      // Change Printer Serial Number
                    this.Text = "Change Printer Serial Number";
                    LblNum1.Visible = true;
                    LblNum2.Visible = true;
                    LblNum3.Visible = true;
                    TxtNum1.Visible = true;
                    TxtNum2.Visible = true;
                    TxtNum3.Visible = true;
                    groupBox1.Visible = true;
                    break;

                case 25:      // Pick HID Printer by Serial Number
                    this.Text = "Pick HID Printer by Serial Number";
                    LblNum1.Text = "Enter Serial Number";
                    LblNum1.Visible = true;
                    LblNum2.Visible = false;
                    LblNum3.Visible = false;
                    TxtNum1.Visible = true;
                    TxtNum2.Visible = false;
                    TxtNum3.Visible = false;
                    break;
            }
            TxtNum1.Focus();
        }

        /// <summary>
        /// TxtNum1 must be non-empty, or the dialog stays open with a message. An ASCII value or
        /// serial number that is not a decimal number in range is refused with a message, and such
        /// a timeout keeps the current value; the licence choices still throw on such text.
        /// </summary>
        private void CmdOk_Click(System.Object sender, System.EventArgs e)
        {
            int num;
            // msg and num_serial are set only by choice 25. ascii_byte is a one-byte buffer for
            // Transmitb.
            System.String msg = "";
            System.String num_serial = "";           
            Byte[] ascii_byte = new Byte[1];
            // The emptiness check and its message about a serial number apply to every choice,
            // including the ASCII value and the timeouts.
            if (TxtNum1.TextLength > 0)
            {
               switch (FrmQuavelor.choice_index)
               {
                   case 3:       // Send ASCII Value
                       // Byte.TryParse takes decimal text 0..255, so "256" or "-1" is refused.
                       // This case never calls Close, so further values can be sent from the same
                       // dialog.
                       if (Byte.TryParse(TxtNum1.Text, out ascii_byte[0]))
                          m_parent.Transmitb(ascii_byte);
                       else
                          m_parent.Display_Text("Invalid ASCII value, nothing sent.  Value must be >= 0 and <= 255");
                       break;

                   case 10:      // Enable Expansion Flash
                       // TxtNum2 is passed as raw text with no check.
                       num = Convert.ToInt32(TxtNum1.Text);
                       Support.enable_expansion_flash( num, TxtNum2.Text );
                       Close();
                       break;

                   case 13:      // USB R/W Timeout
                       // A non-numeric write timeout also keeps the current value. Any parsed int,
                       // including 0 or a negative number, is stored unchanged.
                       if (Int32.TryParse(TxtNum1.Text, out num))
                          FrmQuavelor.write_timeout = num;
                       // A blank or non-numeric read timeout keeps the current value.
                       if (Int32.TryParse(TxtNum2.Text, out num))
                          FrmQuavelor.read_timeout = num;
                       Close();
                       break;

                   case 14:      // Upgrade to 40's
                       // The display is cleared and the message posted before the command goes
                       // out. reset() runs only after the dialog has closed.
                       m_parent.Clear_Display();
                       m_parent.Display_Text("");
                       m_parent.Display_Text("An upgrade command has been sent to your printer.");
                       num = Convert.ToInt32(TxtNum1.Text);
                       Support.upgrade_to_40s( num, TxtNum2.Text );
                       Close();
                       m_parent.reset();
                       break;

                   case 15:      // Downgrade to 20's
                       m_parent.Clear_Display();
                       m_parent.Display_Text("");
                       m_parent.Display_Text("An downgrade command has been sent to your printer.");
                       num = Convert.ToInt32(TxtNum1.Text);
                       Support.downgrade_to_20s( num, TxtNum2.Text );
                       Close();
                       m_parent.reset();
                       break;

                   case 18:      // Establish New Default State
                       // Six decimal digits at most; other text counts as out of range. The same
                       // number is passed as both the old and new serial, so only the default
                       // state changes.
                       if (!Int32.TryParse(TxtNum1.Text, out num))
                         num = -1;
                       // Worked cases: "1234567" gives 1234567 and aborts, "-5" aborts, "abc"
                       // becomes -1 and aborts, and "42" sends reset_serial_number(42, 42).
                       if ((num >= 0) && (num <= 999999))
                       {
                         m_parent.Clear_Display();
                         m_parent.Display_Text("");
                         m_parent.Display_Text("Sent serial number reset command to printer to establish new default state.");
                         Support.reset_serial_number( num, num );
                         // Blocks the UI thread for 200 ms between sending the command and closing
                         // and resetting.
                         System.Threading.Thread.Sleep(200);
                         Close();
                         m_parent.reset();
                       }
                       else
                       {
                         m_parent.Display_Text("Invalid serial number so 'Establish new Factory Defaults' Aborted.  Serial Number must be >= 0 and <= 999999");
                         // Unlike choices 3 and 25, invalid input here still closes the dialog.
                         Close();
                       }
                       break;

                   // The braces scope old_num and new_num to this case. A field that is not a
                   // number counts as an invalid new number, reported after the password check.
                   case 19:      // Change Printer Serial Number (establish new default state)
                       { int old_num, new_num;
                       // If old_num fails to parse, the second TryParse is skipped and new_num is
                       // forced to -1. Only new_num is range-checked, so an old_num such as -3
                       // reaches reset_serial_number as parsed.
                       if (!Int32.TryParse(TxtNum1.Text, out old_num) || !Int32.TryParse(TxtNum2.Text, out new_num))
                          new_num = -1;
                       // Exact, case-sensitive string comparison against Support.password. A wrong
                       // password is reported no matter what the number fields hold.
                       if (TxtNum3.Text == Support.password)
                       {
                          if ((new_num >= 0) && (new_num <= 999999))
                          {
                            m_parent.Clear_Display();
                            m_parent.Display_Text("");
                            m_parent.Display_Text("Sent serial number change command to printer to establish new SN & default state.");
                            Support.reset_serial_number(old_num, new_num );
                            System.Threading.Thread.Sleep(200);
                            Close();
                            m_parent.reset();
                          }
                          else
                          {
                            m_parent.Display_Text("Invalid serial number so 'Change of Serial Number' Aborted.  Serial Number must be >= 0 and <= 999999");
                            Close();
                          }
                       }
                       else
                       {
                          m_parent.Display_Text("Invalid Password, Distributor Privileges denied.");
                          Close();
                       }
                       }
                       break;
                       
                   case 25:      // Pick HID Printer by Serial Number
                       int serial_number;
                       // Text that is not a number keeps the dialog and the current connection.
                       if (!Int32.TryParse(TxtNum1.Text, out serial_number))
                       { m_parent.Display_Text("Invalid serial number, no HID printer picked.");
                         break;
                       }
                       // The current connection is dropped before the search. On a failed search,
                       // port_shutdown leaves no printer connected.
                       m_parent.USBHID_Disconnect();
                       new USBHID.HIDDevice(m_parent);
                       // Only a return value of 1 counts as found; any other value takes the
                       // not-found path.
                       if (HIDDevice.Find_HIDs(serial_number) == 1)
                       { msg = "HID Printer with serial number " + TxtNum1.Text + " is currently selected.";
                         num_serial = TxtNum1.Text;
                         m_parent.printer_ready();                                      
                       }
                       else
                       { m_parent.port_shutdown();
                         msg = "HID Printer with serial number " + TxtNum1.Text + " was not found.";
                         num_serial = "";
                         m_parent.printer_not_found();
                       }
                       m_parent.Display_Text(msg);
                       // An empty num_serial is passed on failure, which blanks the serial number
                       // the owner displays.
                       m_parent.Display_SN(num_serial);
                       Close();
                       break;
               }
            }
            else
            {
                // The dialog stays open, so a value can still be entered and OK pressed again.
                msg = "No serial number entered, aborting current function."; 
                m_parent.Display_Text(msg);
            }
        }

        private void CmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }                 

        /// <summary>
        /// This form never reads Ascii_Flag itself, and the group that sets it is visible only for
        /// choices 18 and 19.
        /// </summary>
        private void OptAscii_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            m_parent.Ascii_Flag = true;
        }

        private void OptUnicode_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            m_parent.Ascii_Flag = false;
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
        /// The label texts set here serve as the defaults for any choice that does not retitle
        /// them. OptAscii is checked before its CheckedChanged handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmNum));
            this.CmdOk = new System.Windows.Forms.Button();
            this.LblNum1 = new System.Windows.Forms.Label();
            this.LblNum2 = new System.Windows.Forms.Label();
            this.TxtNum1 = new System.Windows.Forms.TextBox();
            this.TxtNum2 = new System.Windows.Forms.TextBox();
            this.TxtNum3 = new System.Windows.Forms.TextBox();
            this.LblNum3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OptUnicode = new System.Windows.Forms.RadioButton();
            this.OptAscii = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmdOk
            // 
            this.CmdOk.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdOk.Location = new System.Drawing.Point(129, 144);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(75, 23);
            this.CmdOk.TabIndex = 4;
            this.CmdOk.Text = "OK";
            this.CmdOk.UseVisualStyleBackColor = false;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // LblNum1
            // 
            this.LblNum1.AutoSize = true;
            this.LblNum1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNum1.Location = new System.Drawing.Point(5, 13);
            this.LblNum1.Name = "LblNum1";
            this.LblNum1.Size = new System.Drawing.Size(131, 16);
            this.LblNum1.TabIndex = 23;
            this.LblNum1.Text = "Current Serial Number";
            // 
            // LblNum2
            // 
            this.LblNum2.AutoSize = true;
            this.LblNum2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNum2.Location = new System.Drawing.Point(5, 39);
            this.LblNum2.Name = "LblNum2";
            this.LblNum2.Size = new System.Drawing.Size(114, 16);
            this.LblNum2.TabIndex = 24;
            this.LblNum2.Text = "New Serial Number";
            // 
            // TxtNum1
            // 
            this.TxtNum1.Location = new System.Drawing.Point(142, 12);
            this.TxtNum1.Name = "TxtNum1";
            this.TxtNum1.Size = new System.Drawing.Size(171, 20);
            this.TxtNum1.TabIndex = 0;
            // 
            // TxtNum2
            // 
            this.TxtNum2.Location = new System.Drawing.Point(142, 38);
            this.TxtNum2.Name = "TxtNum2";
            this.TxtNum2.Size = new System.Drawing.Size(171, 20);
            this.TxtNum2.TabIndex = 1;
            // 
            // TxtNum3
            // 
            this.TxtNum3.Location = new System.Drawing.Point(142, 64);
            this.TxtNum3.Name = "TxtNum3";
            this.TxtNum3.Size = new System.Drawing.Size(171, 20);
            this.TxtNum3.TabIndex = 3;
            // 
            // LblNum3
            // 
            this.LblNum3.AutoSize = true;
            this.LblNum3.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNum3.Location = new System.Drawing.Point(5, 65);
            this.LblNum3.Name = "LblNum3";
            this.LblNum3.Size = new System.Drawing.Size(118, 16);
            this.LblNum3.TabIndex = 27;
            this.LblNum3.Text = "Distributor Password";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OptUnicode);
            this.groupBox1.Controls.Add(this.OptAscii);
            this.groupBox1.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(70, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(205, 45);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Format";
            // 
            // OptUnicode
            // 
            this.OptUnicode.AutoSize = true;
            this.OptUnicode.Location = new System.Drawing.Point(97, 16);
            this.OptUnicode.Name = "OptUnicode";
            this.OptUnicode.Size = new System.Drawing.Size(70, 20);
            this.OptUnicode.TabIndex = 1;
            this.OptUnicode.TabStop = true;
            this.OptUnicode.Text = "Unicode";
            this.OptUnicode.UseVisualStyleBackColor = true;
            this.OptUnicode.CheckedChanged += new System.EventHandler(this.OptUnicode_CheckedChanged);
            // 
            // OptAscii
            // 
            this.OptAscii.AutoSize = true;
            this.OptAscii.Checked = true;
            this.OptAscii.Location = new System.Drawing.Point(8, 16);
            this.OptAscii.Name = "OptAscii";
            this.OptAscii.Size = new System.Drawing.Size(64, 20);
            this.OptAscii.TabIndex = 0;
            this.OptAscii.TabStop = true;
            this.OptAscii.Text = "ASCII";
            this.OptAscii.UseVisualStyleBackColor = true;
            this.OptAscii.CheckedChanged += new System.EventHandler(this.OptAscii_CheckedChanged);
            // 
            // FrmNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(349, 179);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TxtNum3);
            this.Controls.Add(this.LblNum3);
            this.Controls.Add(this.TxtNum2);
            this.Controls.Add(this.TxtNum1);
            this.Controls.Add(this.LblNum2);
            this.Controls.Add(this.LblNum1);
            this.Controls.Add(this.CmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serial Number";
            this.Load += new System.EventHandler(this.FrmNum_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
