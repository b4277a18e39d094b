/*
 * Lets the user choose the serial speed, parity and data bits, and applies them to the printer and
 * to the PC's port. On load, the three lists are preselected from the static settings held in
 * Serial_Port.PortAccess. OK converts the parity choice to a letter. If a port is already open, it
 * sends the printer a baud-rate command, then calls Open_Serial with the parent's current port
 * name and the chosen values. The printer command goes out before Open_Serial, while the port is
 * still open at its present setting. Cancel only closes the dialog.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;

namespace customer_interfaces
{
    /// <summary>
    /// Serial settings dialog. It is opened by Open_Serial_Port when automatic detection is off or
    /// fails, and by the Set Serial Baud Rate button; OK opens the PC's port at the chosen speed,
    /// parity and data bits.
    /// </summary>
    public class FrmComm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The main form, which sends the printer command, lists messages and supplies
        /// Current_Port_Name.
        /// </summary>
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button CmdOk;
        private System.Windows.Forms.Button CmdCancel;
        private System.Windows.Forms.ComboBox LstSpeed;
        private System.Windows.Forms.ComboBox LstParity;
        private System.Windows.Forms.ComboBox LstBits;
        private System.Windows.Forms.Label LblSpeed;
        private System.Windows.Forms.Label LblParity;
        private System.Windows.Forms.Label LblBits;

        public FrmComm(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
        }

        private void FrmComm_Load(System.Object sender, System.EventArgs e)
        {
            // The lists start at the settings last used by PortAccess (9600 None 8 before any
            // port has been opened).
            LstSpeed.SelectedIndex = LstSpeed.Items.IndexOf(Serial_Port.PortAccess.baud.ToString());
            // The cases follow the list order None, Even, Odd. Any other Parity value, such as
            // Mark or Space, falls to index 0 and shows None.
            switch (Serial_Port.PortAccess.parity)
            {
                case Parity.Even:
                    LstParity.SelectedIndex = 1;
                    break;
                case Parity.Odd:
                    LstParity.SelectedIndex = 2;
                    break;
                default:
                    LstParity.SelectedIndex = 0;
                    break;
            }
            // IndexOf returns -1 for a value not in the list, such as 6 data bits or a baud of
            // 14400. SelectedIndex -1 then leaves that list blank, so its Text is empty if OK is
            // pressed.
            LstBits.SelectedIndex = LstBits.Items.IndexOf(Serial_Port.PortAccess.databits.ToString());
        }

        /// <summary>
        /// With the serial port already open (the Set Serial Baud Rate case) the printer is told
        /// the new setting first, e.g. "&lt;n&gt;&lt;BR19200,E,7&gt;", and the PC's port is then
        /// reopened at it. Open_Serial reports success or failure in the message list.
        /// </summary>
        private void CmdOk_Click(System.Object sender, System.EventArgs e)
        {
            // Speed and bits are passed on as the list text, e.g. "19200" and "7", never as
            // numbers.
            string speed = LstSpeed.Text;
            string bits = LstBits.Text;
            // The parity list order None, Even, Odd matches the letters N, E, O.
            string parity = "N";
            if (LstParity.SelectedIndex == 1)
                parity = "E";
            else if (LstParity.SelectedIndex == 2)
                parity = "O";

            // The null test comes first, so IsOpen is read only when a port object exists. With no
            // open port, nothing is sent to the printer and only the PC side is set.
            if (Serial_Port.PortAccess.Quavelor_Serial != null && Serial_Port.PortAccess.Quavelor_Serial.IsOpen)
            {
                string cmd = "<n><BR" + speed + "," + parity + "," + bits + ">";
                m_parent.Transmit(cmd);
                m_parent.Display_Text("Sent command " + cmd + " to the printer.");
            }
            // Reached whether or not the command was sent, so the PC's port always follows the
            // dialog's choice.
            Serial_Port.PortAccess.Open_Serial(m_parent.Current_Port_Name, speed, parity, bits);
            Close();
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
        /// Load and OK depend on the item orders: parity None, Even, Odd at indexes 0 to 2. Speed
        /// and bit items are strings, so they must match PortAccess values' ToString exactly.
        /// </summary>
        private void InitializeComponent()
        {
            this.CmdOk = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.LstSpeed = new System.Windows.Forms.ComboBox();
            this.LstParity = new System.Windows.Forms.ComboBox();
            this.LstBits = new System.Windows.Forms.ComboBox();
            this.LblSpeed = new System.Windows.Forms.Label();
            this.LblParity = new System.Windows.Forms.Label();
            this.LblBits = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LblSpeed
            // 
            this.LblSpeed.AutoSize = true;
            this.LblSpeed.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSpeed.Location = new System.Drawing.Point(12, 15);
            this.LblSpeed.Name = "LblSpeed";
            this.LblSpeed.Size = new System.Drawing.Size(63, 16);
            this.LblSpeed.TabIndex = 10;
            this.LblSpeed.Text = "Baud Rate";
            // 
            // LstSpeed
            // 
            this.LstSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LstSpeed.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LstSpeed.FormattingEnabled = true;
            this.LstSpeed.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
            this.LstSpeed.Location = new System.Drawing.Point(100, 12);
            this.LstSpeed.Name = "LstSpeed";
            this.LstSpeed.Size = new System.Drawing.Size(121, 24);
            this.LstSpeed.TabIndex = 0;
            // 
            // LblParity
            // 
            this.LblParity.AutoSize = true;
            this.LblParity.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblParity.Location = new System.Drawing.Point(12, 45);
            this.LblParity.Name = "LblParity";
            this.LblParity.Size = new System.Drawing.Size(42, 16);
            this.LblParity.TabIndex = 11;
            this.LblParity.Text = "Parity";
            // 
            // LstParity
            // 
            this.LstParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LstParity.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LstParity.FormattingEnabled = true;
            this.LstParity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.LstParity.Location = new System.Drawing.Point(100, 42);
            this.LstParity.Name = "LstParity";
            this.LstParity.Size = new System.Drawing.Size(121, 24);
            this.LstParity.TabIndex = 1;
            // 
            // LblBits
            // 
            this.LblBits.AutoSize = true;
            this.LblBits.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBits.Location = new System.Drawing.Point(12, 75);
            this.LblBits.Name = "LblBits";
            this.LblBits.Size = new System.Drawing.Size(63, 16);
            this.LblBits.TabIndex = 12;
            this.LblBits.Text = "Data Bits";
            // 
            // LstBits
            // 
            this.LstBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LstBits.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LstBits.FormattingEnabled = true;
            this.LstBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.LstBits.Location = new System.Drawing.Point(100, 72);
            this.LstBits.Name = "LstBits";
            this.LstBits.Size = new System.Drawing.Size(121, 24);
            this.LstBits.TabIndex = 2;
            // 
            // CmdOk
            // 
            this.CmdOk.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdOk.Location = new System.Drawing.Point(35, 110);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(75, 23);
            this.CmdOk.TabIndex = 3;
            this.CmdOk.Text = "OK";
            this.CmdOk.UseVisualStyleBackColor = false;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCancel.Location = new System.Drawing.Point(130, 110);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(75, 23);
            this.CmdCancel.TabIndex = 4;
            this.CmdCancel.Text = "Cancel";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmComm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(240, 145);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOk);
            this.Controls.Add(this.LstBits);
            this.Controls.Add(this.LblBits);
            this.Controls.Add(this.LstParity);
            this.Controls.Add(this.LblParity);
            this.Controls.Add(this.LstSpeed);
            this.Controls.Add(this.LblSpeed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmComm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serial Port Settings";
            this.Load += new System.EventHandler(this.FrmComm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
