namespace customer_interfaces
{
    partial class FrmQuavelor
    {
        /// <summary>
        /// Builds the main window. The control fields and Dispose are in the other parts of this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LstInterface = new System.Windows.Forms.ComboBox();
            this.CmdProperties = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Txtinterface = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Txtready = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtStatus = new System.Windows.Forms.TextBox();
            this.OSText = new System.Windows.Forms.TextBox();
            this.FrmUSB = new System.Windows.Forms.GroupBox();
            this.lblsn = new System.Windows.Forms.Label();
            this.serial_number = new System.Windows.Forms.TextBox();
            this.CmdScan = new System.Windows.Forms.Button();
            this.CmdStatus = new System.Windows.Forms.Button();
            this.CmdTime = new System.Windows.Forms.Button();
            this.CmdPick = new System.Windows.Forms.Button();
            this.FrmEth = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.IP_Address = new System.Windows.Forms.TextBox();
            this.CmdPing = new System.Windows.Forms.Button();
            this.CmdConnect = new System.Windows.Forms.Button();
            this.FrmParallel = new System.Windows.Forms.GroupBox();
            this.FrmStatus = new System.Windows.Forms.GroupBox();
            this.OptYes = new System.Windows.Forms.RadioButton();
            this.OptNo = new System.Windows.Forms.RadioButton();
            this.FrmSound = new System.Windows.Forms.GroupBox();
            this.OptOn = new System.Windows.Forms.RadioButton();
            this.OptOff = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DRMode1 = new System.Windows.Forms.RadioButton();
            this.DRMode2 = new System.Windows.Forms.RadioButton();
            this.DRMode3 = new System.Windows.Forms.RadioButton();
            this.FrmOperation = new System.Windows.Forms.GroupBox();
            this.CmdFGLTT = new System.Windows.Forms.Button();
            this.CmdPCLTT = new System.Windows.Forms.Button();
            this.CmdFGLFF = new System.Windows.Forms.Button();
            this.CmdPCLFF = new System.Windows.Forms.Button();
            this.CmdText = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.CmdValue = new System.Windows.Forms.Button();
            this.CmdGraph = new System.Windows.Forms.Button();
            this.CmdRead = new System.Windows.Forms.Button();
            this.CmdSN = new System.Windows.Forms.Button();
            this.CmdINV = new System.Windows.Forms.Button();
            this.CmdClrDls = new System.Windows.Forms.Button();
            this.CmdTTF = new System.Windows.Forms.Button();
            this.CmdOther = new System.Windows.Forms.Button();
            this.CmdPDF = new System.Windows.Forms.Button();
            this.FrmRfid = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtStBlk = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtTestData = new System.Windows.Forms.TextBox();
            this.RFRead = new System.Windows.Forms.Button();
            this.RFWrite = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtStat = new System.Windows.Forms.TextBox();
            this.CmdS1 = new System.Windows.Forms.Button();
            this.CmdS2 = new System.Windows.Forms.Button();
            this.CmdFaa = new System.Windows.Forms.Button();
            this.CMDQR = new System.Windows.Forms.Button();
            this.FrmConfiguration = new System.Windows.Forms.GroupBox();
            this.CmdFirm = new System.Windows.Forms.Button();
            this.CmdFont = new System.Windows.Forms.Button();
            this.CmdPath = new System.Windows.Forms.Button();
            this.CmdSpHead = new System.Windows.Forms.Button();
            this.Cmd40 = new System.Windows.Forms.Button();
            this.Cmd20 = new System.Windows.Forms.Button();
            this.CmdEstDef = new System.Windows.Forms.Button();
            this.CmdChangeSN = new System.Windows.Forms.Button();
            this.CmdExpFlash = new System.Windows.Forms.Button();
            this.CmdReturnStatus = new System.Windows.Forms.Button();
            this.CmdFGLProc = new System.Windows.Forms.Button();
            this.CmdEthernet = new System.Windows.Forms.Button();
            this.CmdParallel = new System.Windows.Forms.Button();
            this.CmdSerial = new System.Windows.Forms.Button();
            this.CmdWifi = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Ready = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Jam = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Low = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Out = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.Offline = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Ready2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Jam2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.Low2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Out2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.Offline2 = new System.Windows.Forms.TextBox();
            this.MonitorBox = new System.Windows.Forms.GroupBox();
            this.MonYes = new System.Windows.Forms.RadioButton();
            this.MonNo = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.QuavelorStatus = new System.Windows.Forms.RadioButton();
            this.EpsonStatus = new System.Windows.Forms.RadioButton();
            this.FrmSerial = new System.Windows.Forms.GroupBox();
            this.LblSer = new System.Windows.Forms.Label();
            this.TxtBaud = new System.Windows.Forms.TextBox();
            this.TxtParity = new System.Windows.Forms.TextBox();
            this.TxtBits = new System.Windows.Forms.TextBox();
            this.LblCTS = new System.Windows.Forms.Label();
            this.ShpCTS = new System.Windows.Forms.TextBox();
            this.LblDSR = new System.Windows.Forms.Label();
            this.ShpDSR = new System.Windows.Forms.TextBox();
            this.LblCD = new System.Windows.Forms.Label();
            this.ShpCD = new System.Windows.Forms.TextBox();
            this.LblDTR = new System.Windows.Forms.Label();
            this.ShpDTR = new System.Windows.Forms.TextBox();
            this.LblRTS = new System.Windows.Forms.Label();
            this.ShpRTS = new System.Windows.Forms.TextBox();
            this.LblTD = new System.Windows.Forms.Label();
            this.ShpTD = new System.Windows.Forms.TextBox();
            this.LblRD = new System.Windows.Forms.Label();
            this.ShpRD = new System.Windows.Forms.TextBox();
            this.NegotiateBox = new System.Windows.Forms.GroupBox();
            this.AutoYes = new System.Windows.Forms.RadioButton();
            this.AutoNo = new System.Windows.Forms.RadioButton();
            this.BTBox = new System.Windows.Forms.GroupBox();
            this.BTYes = new System.Windows.Forms.RadioButton();
            this.BTNo = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.USBYes = new System.Windows.Forms.RadioButton();
            this.USBNo = new System.Windows.Forms.RadioButton();
            this.FrmLinks = new System.Windows.Forms.GroupBox();
            this.LnkQuavelor1 = new System.Windows.Forms.LinkLabel();
            this.LnkQuavelor2 = new System.Windows.Forms.LinkLabel();
            this.LnkQuavelor3 = new System.Windows.Forms.LinkLabel();
            this.CmdUpdate = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.CMDDev = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.FrmMessage = new System.Windows.Forms.GroupBox();
            this.lstResult = new System.Windows.Forms.ListBox();
            this.CmdClear = new System.Windows.Forms.Button();
            this.CmdHelp = new System.Windows.Forms.Button();
            this.contextMenuHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FrmUSB.SuspendLayout();
            this.FrmEth.SuspendLayout();
            this.FrmParallel.SuspendLayout();
            this.FrmStatus.SuspendLayout();
            this.FrmSound.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.FrmOperation.SuspendLayout();
            this.FrmRfid.SuspendLayout();
            this.FrmConfiguration.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.MonitorBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.FrmSerial.SuspendLayout();
            this.NegotiateBox.SuspendLayout();
            this.BTBox.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.FrmLinks.SuspendLayout();
            this.FrmMessage.SuspendLayout();
            this.contextMenuHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // LstInterface
            // 
            this.LstInterface.ContextMenuStrip = this.contextMenuHelp;
            this.LstInterface.DropDownWidth = 270;
            this.LstInterface.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LstInterface.FormattingEnabled = true;
            this.LstInterface.Items.AddRange(new object[] {
            "Printer Driver",
            "Interface (Serial, Parallel, USB, Ethernet)"});
            this.LstInterface.Location = new System.Drawing.Point(8, 10);
            this.LstInterface.Name = "LstInterface";
            this.LstInterface.Size = new System.Drawing.Size(170, 24);
            this.LstInterface.TabIndex = 0;
            this.LstInterface.Text = "Select A Printer";
            this.LstInterface.SelectedIndexChanged += new System.EventHandler(this.LstInterface_SelectedIndexChanged);
            // 
            // CmdProperties
            // 
            this.CmdProperties.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdProperties.ContextMenuStrip = this.contextMenuHelp;
            this.CmdProperties.Enabled = false;
            this.CmdProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdProperties.Location = new System.Drawing.Point(184, 9);
            this.CmdProperties.Name = "CmdProperties";
            this.CmdProperties.Size = new System.Drawing.Size(94, 26);
            this.CmdProperties.TabIndex = 1;
            this.CmdProperties.Text = "Properties";
            this.CmdProperties.UseVisualStyleBackColor = false;
            this.CmdProperties.Click += new System.EventHandler(this.CmdProperties_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Current Port";
            // 
            // Txtinterface
            // 
            this.Txtinterface.Location = new System.Drawing.Point(114, 40);
            this.Txtinterface.Name = "Txtinterface";
            this.Txtinterface.Size = new System.Drawing.Size(164, 20);
            this.Txtinterface.TabIndex = 3;
            this.Txtinterface.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Printer Status";
            // 
            // Txtready
            // 
            this.Txtready.BackColor = System.Drawing.Color.White;
            this.Txtready.Location = new System.Drawing.Point(114, 64);
            this.Txtready.Name = "Txtready";
            this.Txtready.Size = new System.Drawing.Size(164, 20);
            this.Txtready.TabIndex = 5;
            this.Txtready.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Connection";
            // 
            // TxtStatus
            // 
            this.TxtStatus.Location = new System.Drawing.Point(114, 88);
            this.TxtStatus.Name = "TxtStatus";
            this.TxtStatus.Size = new System.Drawing.Size(164, 20);
            this.TxtStatus.TabIndex = 7;
            this.TxtStatus.TabStop = false;
            // 
            // OSText
            // 
            this.OSText.BackColor = System.Drawing.Color.LightSteelBlue;
            this.OSText.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OSText.Location = new System.Drawing.Point(8, 114);
            this.OSText.Name = "OSText";
            this.OSText.ReadOnly = true;
            this.OSText.Size = new System.Drawing.Size(270, 20);
            this.OSText.TabIndex = 8;
            this.OSText.TabStop = false;
            this.OSText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FrmUSB
            // 
            this.FrmUSB.Controls.Add(this.CmdPick);
            this.FrmUSB.Controls.Add(this.CmdTime);
            this.FrmUSB.Controls.Add(this.CmdStatus);
            this.FrmUSB.Controls.Add(this.CmdScan);
            this.FrmUSB.Controls.Add(this.serial_number);
            this.FrmUSB.Controls.Add(this.lblsn);
            this.FrmUSB.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmUSB.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmUSB.Location = new System.Drawing.Point(8, 140);
            this.FrmUSB.Name = "FrmUSB";
            this.FrmUSB.Size = new System.Drawing.Size(270, 104);
            this.FrmUSB.TabIndex = 9;
            this.FrmUSB.TabStop = false;
            this.FrmUSB.Text = "USB / HID";
            // 
            // lblsn
            // 
            this.lblsn.AutoSize = true;
            this.lblsn.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsn.Location = new System.Drawing.Point(8, 22);
            this.lblsn.Name = "lblsn";
            this.lblsn.Size = new System.Drawing.Size(95, 16);
            this.lblsn.TabIndex = 0;
            this.lblsn.Text = "Serial Number";
            // 
            // serial_number
            // 
            this.serial_number.Location = new System.Drawing.Point(114, 20);
            this.serial_number.Name = "serial_number";
            this.serial_number.Size = new System.Drawing.Size(148, 20);
            this.serial_number.TabIndex = 1;
            // 
            // CmdScan
            // 
            this.CmdScan.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdScan.ContextMenuStrip = this.contextMenuHelp;
            this.CmdScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdScan.Location = new System.Drawing.Point(8, 46);
            this.CmdScan.Name = "CmdScan";
            this.CmdScan.Size = new System.Drawing.Size(123, 26);
            this.CmdScan.TabIndex = 2;
            this.CmdScan.Text = "Scan";
            this.CmdScan.UseVisualStyleBackColor = false;
            this.CmdScan.Click += new System.EventHandler(this.CmdScan_Click);
            // 
            // CmdStatus
            // 
            this.CmdStatus.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdStatus.ContextMenuStrip = this.contextMenuHelp;
            this.CmdStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdStatus.Location = new System.Drawing.Point(139, 46);
            this.CmdStatus.Name = "CmdStatus";
            this.CmdStatus.Size = new System.Drawing.Size(123, 26);
            this.CmdStatus.TabIndex = 3;
            this.CmdStatus.Text = "Status";
            this.CmdStatus.UseVisualStyleBackColor = false;
            this.CmdStatus.Click += new System.EventHandler(this.CmdStatus_Click);
            // 
            // CmdTime
            // 
            this.CmdTime.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdTime.ContextMenuStrip = this.contextMenuHelp;
            this.CmdTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdTime.Location = new System.Drawing.Point(8, 74);
            this.CmdTime.Name = "CmdTime";
            this.CmdTime.Size = new System.Drawing.Size(123, 26);
            this.CmdTime.TabIndex = 4;
            this.CmdTime.Text = "Timeout";
            this.CmdTime.UseVisualStyleBackColor = false;
            this.CmdTime.Click += new System.EventHandler(this.CmdTime_Click);
            // 
            // CmdPick
            // 
            this.CmdPick.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdPick.ContextMenuStrip = this.contextMenuHelp;
            this.CmdPick.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPick.Location = new System.Drawing.Point(139, 74);
            this.CmdPick.Name = "CmdPick";
            this.CmdPick.Size = new System.Drawing.Size(123, 26);
            this.CmdPick.TabIndex = 5;
            this.CmdPick.Text = "Pick";
            this.CmdPick.UseVisualStyleBackColor = false;
            this.CmdPick.Click += new System.EventHandler(this.CmdPick_Click);
            // 
            // FrmEth
            // 
            this.FrmEth.Controls.Add(this.CmdConnect);
            this.FrmEth.Controls.Add(this.CmdPing);
            this.FrmEth.Controls.Add(this.IP_Address);
            this.FrmEth.Controls.Add(this.label4);
            this.FrmEth.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmEth.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmEth.Location = new System.Drawing.Point(8, 248);
            this.FrmEth.Name = "FrmEth";
            this.FrmEth.Size = new System.Drawing.Size(270, 78);
            this.FrmEth.TabIndex = 10;
            this.FrmEth.TabStop = false;
            this.FrmEth.Text = "Ethernet";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "IP Address";
            // 
            // IP_Address
            // 
            this.IP_Address.Location = new System.Drawing.Point(114, 20);
            this.IP_Address.Name = "IP_Address";
            this.IP_Address.Size = new System.Drawing.Size(148, 20);
            this.IP_Address.TabIndex = 1;
            // 
            // CmdPing
            // 
            this.CmdPing.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdPing.ContextMenuStrip = this.contextMenuHelp;
            this.CmdPing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPing.Location = new System.Drawing.Point(8, 46);
            this.CmdPing.Name = "CmdPing";
            this.CmdPing.Size = new System.Drawing.Size(123, 26);
            this.CmdPing.TabIndex = 2;
            this.CmdPing.Text = "Ping";
            this.CmdPing.UseVisualStyleBackColor = false;
            this.CmdPing.Click += new System.EventHandler(this.CmdPing_Click);
            // 
            // CmdConnect
            // 
            this.CmdConnect.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdConnect.ContextMenuStrip = this.contextMenuHelp;
            this.CmdConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdConnect.Location = new System.Drawing.Point(139, 46);
            this.CmdConnect.Name = "CmdConnect";
            this.CmdConnect.Size = new System.Drawing.Size(123, 26);
            this.CmdConnect.TabIndex = 3;
            this.CmdConnect.Text = "Connect";
            this.CmdConnect.UseVisualStyleBackColor = false;
            this.CmdConnect.Click += new System.EventHandler(this.CmdConnect_Click);
            // 
            // FrmParallel
            // 
            this.FrmParallel.Controls.Add(this.FrmStatus);
            this.FrmParallel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmParallel.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmParallel.Location = new System.Drawing.Point(8, 330);
            this.FrmParallel.Name = "FrmParallel";
            this.FrmParallel.Size = new System.Drawing.Size(270, 78);
            this.FrmParallel.TabIndex = 11;
            this.FrmParallel.TabStop = false;
            this.FrmParallel.Text = "Parallel";
            // 
            // FrmStatus
            // 
            this.FrmStatus.Controls.Add(this.OptNo);
            this.FrmStatus.Controls.Add(this.OptYes);
            this.FrmStatus.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmStatus.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmStatus.Location = new System.Drawing.Point(8, 18);
            this.FrmStatus.Name = "FrmStatus";
            this.FrmStatus.Size = new System.Drawing.Size(254, 50);
            this.FrmStatus.TabIndex = 0;
            this.FrmStatus.TabStop = false;
            this.FrmStatus.Text = "Wait For Status";
            // 
            // OptYes
            // 
            this.OptYes.AutoSize = true;
            this.OptYes.Location = new System.Drawing.Point(12, 20);
            this.OptYes.Name = "OptYes";
            this.OptYes.Size = new System.Drawing.Size(45, 20);
            this.OptYes.TabIndex = 0;
            this.OptYes.TabStop = true;
            this.OptYes.Text = "Yes";
            this.OptYes.UseVisualStyleBackColor = true;
            this.OptYes.CheckedChanged += new System.EventHandler(this.OptYes_CheckedChanged);
            // 
            // OptNo
            // 
            this.OptNo.AutoSize = true;
            this.OptNo.Checked = true;
            this.OptNo.Location = new System.Drawing.Point(100, 20);
            this.OptNo.Name = "OptNo";
            this.OptNo.Size = new System.Drawing.Size(38, 20);
            this.OptNo.TabIndex = 1;
            this.OptNo.TabStop = true;
            this.OptNo.Text = "No";
            this.OptNo.UseVisualStyleBackColor = true;
            this.OptNo.CheckedChanged += new System.EventHandler(this.OptNo_CheckedChanged);
            // 
            // FrmSound
            // 
            this.FrmSound.Controls.Add(this.OptOff);
            this.FrmSound.Controls.Add(this.OptOn);
            this.FrmSound.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmSound.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmSound.Location = new System.Drawing.Point(8, 412);
            this.FrmSound.Name = "FrmSound";
            this.FrmSound.Size = new System.Drawing.Size(270, 48);
            this.FrmSound.TabIndex = 12;
            this.FrmSound.TabStop = false;
            this.FrmSound.Text = "Sound";
            // 
            // OptOn
            // 
            this.OptOn.AutoSize = true;
            this.OptOn.Checked = true;
            this.OptOn.Location = new System.Drawing.Point(12, 20);
            this.OptOn.Name = "OptOn";
            this.OptOn.Size = new System.Drawing.Size(38, 20);
            this.OptOn.TabIndex = 0;
            this.OptOn.TabStop = true;
            this.OptOn.Text = "On";
            this.OptOn.UseVisualStyleBackColor = true;
            this.OptOn.CheckedChanged += new System.EventHandler(this.OptOn_CheckedChanged);
            // 
            // OptOff
            // 
            this.OptOff.AutoSize = true;
            this.OptOff.Location = new System.Drawing.Point(100, 20);
            this.OptOff.Name = "OptOff";
            this.OptOff.Size = new System.Drawing.Size(45, 20);
            this.OptOff.TabIndex = 1;
            this.OptOff.TabStop = true;
            this.OptOff.Text = "Off";
            this.OptOff.UseVisualStyleBackColor = true;
            this.OptOff.CheckedChanged += new System.EventHandler(this.OptOff_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.DRMode3);
            this.groupBox3.Controls.Add(this.DRMode2);
            this.groupBox3.Controls.Add(this.DRMode1);
            this.groupBox3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox3.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(8, 464);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(270, 48);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Driver Mode";
            // 
            // DRMode1
            // 
            this.DRMode1.AutoSize = true;
            this.DRMode1.Location = new System.Drawing.Point(12, 20);
            this.DRMode1.Name = "DRMode1";
            this.DRMode1.Size = new System.Drawing.Size(66, 20);
            this.DRMode1.TabIndex = 0;
            this.DRMode1.TabStop = true;
            this.DRMode1.Text = "Mode 1";
            this.DRMode1.UseVisualStyleBackColor = true;
            // 
            // DRMode2
            // 
            this.DRMode2.AutoSize = true;
            this.DRMode2.Location = new System.Drawing.Point(96, 20);
            this.DRMode2.Name = "DRMode2";
            this.DRMode2.Size = new System.Drawing.Size(66, 20);
            this.DRMode2.TabIndex = 1;
            this.DRMode2.TabStop = true;
            this.DRMode2.Text = "Mode 2";
            this.DRMode2.UseVisualStyleBackColor = true;
            // 
            // DRMode3
            // 
            this.DRMode3.AutoSize = true;
            this.DRMode3.Location = new System.Drawing.Point(180, 20);
            this.DRMode3.Name = "DRMode3";
            this.DRMode3.Size = new System.Drawing.Size(66, 20);
            this.DRMode3.TabIndex = 2;
            this.DRMode3.TabStop = true;
            this.DRMode3.Text = "Mode 3";
            this.DRMode3.UseVisualStyleBackColor = true;
            // 
            // FrmOperation
            // 
            this.FrmOperation.Controls.Add(this.CmdPDF);
            this.FrmOperation.Controls.Add(this.CmdOther);
            this.FrmOperation.Controls.Add(this.CmdTTF);
            this.FrmOperation.Controls.Add(this.CmdClrDls);
            this.FrmOperation.Controls.Add(this.CmdINV);
            this.FrmOperation.Controls.Add(this.CmdSN);
            this.FrmOperation.Controls.Add(this.CmdRead);
            this.FrmOperation.Controls.Add(this.CmdGraph);
            this.FrmOperation.Controls.Add(this.CmdValue);
            this.FrmOperation.Controls.Add(this.button1);
            this.FrmOperation.Controls.Add(this.CmdText);
            this.FrmOperation.Controls.Add(this.CmdPCLFF);
            this.FrmOperation.Controls.Add(this.CmdFGLFF);
            this.FrmOperation.Controls.Add(this.CmdPCLTT);
            this.FrmOperation.Controls.Add(this.CmdFGLTT);
            this.FrmOperation.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmOperation.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmOperation.Location = new System.Drawing.Point(286, 4);
            this.FrmOperation.Name = "FrmOperation";
            this.FrmOperation.Size = new System.Drawing.Size(344, 272);
            this.FrmOperation.TabIndex = 14;
            this.FrmOperation.TabStop = false;
            this.FrmOperation.Text = "Operation";
            // 
            // CmdFGLTT
            // 
            this.CmdFGLTT.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdFGLTT.ContextMenuStrip = this.contextMenuHelp;
            this.CmdFGLTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFGLTT.Location = new System.Drawing.Point(8, 20);
            this.CmdFGLTT.Name = "CmdFGLTT";
            this.CmdFGLTT.Size = new System.Drawing.Size(160, 26);
            this.CmdFGLTT.TabIndex = 0;
            this.CmdFGLTT.Text = "FGL Test Ticket";
            this.CmdFGLTT.UseVisualStyleBackColor = false;
            this.CmdFGLTT.Click += new System.EventHandler(this.CmdFGLTT_Click);
            // 
            // CmdPCLTT
            // 
            this.CmdPCLTT.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdPCLTT.ContextMenuStrip = this.contextMenuHelp;
            this.CmdPCLTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPCLTT.Location = new System.Drawing.Point(176, 20);
            this.CmdPCLTT.Name = "CmdPCLTT";
            this.CmdPCLTT.Size = new System.Drawing.Size(160, 26);
            this.CmdPCLTT.TabIndex = 1;
            this.CmdPCLTT.Text = "PCL Test Ticket";
            this.CmdPCLTT.UseVisualStyleBackColor = false;
            this.CmdPCLTT.Click += new System.EventHandler(this.CmdPCLTT_Click);
            // 
            // CmdFGLFF
            // 
            this.CmdFGLFF.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdFGLFF.ContextMenuStrip = this.contextMenuHelp;
            this.CmdFGLFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFGLFF.Location = new System.Drawing.Point(8, 51);
            this.CmdFGLFF.Name = "CmdFGLFF";
            this.CmdFGLFF.Size = new System.Drawing.Size(160, 26);
            this.CmdFGLFF.TabIndex = 2;
            this.CmdFGLFF.Text = "FGL Form Feed";
            this.CmdFGLFF.UseVisualStyleBackColor = false;
            this.CmdFGLFF.Click += new System.EventHandler(this.CmdFGLFF_Click);
            // 
            // CmdPCLFF
            // 
            this.CmdPCLFF.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdPCLFF.ContextMenuStrip = this.contextMenuHelp;
            this.CmdPCLFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPCLFF.Location = new System.Drawing.Point(176, 51);
            this.CmdPCLFF.Name = "CmdPCLFF";
            this.CmdPCLFF.Size = new System.Drawing.Size(160, 26);
            this.CmdPCLFF.TabIndex = 3;
            this.CmdPCLFF.Text = "PCL Form Feed";
            this.CmdPCLFF.UseVisualStyleBackColor = false;
            this.CmdPCLFF.Click += new System.EventHandler(this.CmdPCLFF_Click);
            // 
            // CmdText
            // 
            this.CmdText.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdText.ContextMenuStrip = this.contextMenuHelp;
            this.CmdText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdText.Location = new System.Drawing.Point(8, 82);
            this.CmdText.Name = "CmdText";
            this.CmdText.Size = new System.Drawing.Size(160, 26);
            this.CmdText.TabIndex = 4;
            this.CmdText.Text = "Send Text";
            this.CmdText.UseVisualStyleBackColor = false;
            this.CmdText.Click += new System.EventHandler(this.CmdText_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.button1.ContextMenuStrip = this.contextMenuHelp;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(176, 82);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 26);
            this.button1.TabIndex = 5;
            this.button1.Text = "Send 2 Byte Text";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // CmdValue
            // 
            this.CmdValue.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdValue.ContextMenuStrip = this.contextMenuHelp;
            this.CmdValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdValue.Location = new System.Drawing.Point(8, 113);
            this.CmdValue.Name = "CmdValue";
            this.CmdValue.Size = new System.Drawing.Size(160, 26);
            this.CmdValue.TabIndex = 6;
            this.CmdValue.Text = "Send ASCII Value";
            this.CmdValue.UseVisualStyleBackColor = false;
            this.CmdValue.Click += new System.EventHandler(this.CmdValue_Click);
            // 
            // CmdGraph
            // 
            this.CmdGraph.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdGraph.ContextMenuStrip = this.contextMenuHelp;
            this.CmdGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdGraph.Location = new System.Drawing.Point(176, 113);
            this.CmdGraph.Name = "CmdGraph";
            this.CmdGraph.Size = new System.Drawing.Size(160, 26);
            this.CmdGraph.TabIndex = 7;
            this.CmdGraph.Text = "Graphics";
            this.CmdGraph.UseVisualStyleBackColor = false;
            this.CmdGraph.Click += new System.EventHandler(this.CmdGraph_Click);
            // 
            // CmdRead
            // 
            this.CmdRead.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdRead.ContextMenuStrip = this.contextMenuHelp;
            this.CmdRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdRead.Location = new System.Drawing.Point(8, 144);
            this.CmdRead.Name = "CmdRead";
            this.CmdRead.Size = new System.Drawing.Size(160, 26);
            this.CmdRead.TabIndex = 8;
            this.CmdRead.Text = "Read Status";
            this.CmdRead.UseVisualStyleBackColor = false;
            this.CmdRead.Click += new System.EventHandler(this.CmdRead_Click);
            // 
            // CmdSN
            // 
            this.CmdSN.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdSN.ContextMenuStrip = this.contextMenuHelp;
            this.CmdSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSN.Location = new System.Drawing.Point(176, 144);
            this.CmdSN.Name = "CmdSN";
            this.CmdSN.Size = new System.Drawing.Size(160, 26);
            this.CmdSN.TabIndex = 9;
            this.CmdSN.Text = "Get Serial Number";
            this.CmdSN.UseVisualStyleBackColor = false;
            this.CmdSN.Click += new System.EventHandler(this.CmdSN_Click);
            // 
            // CmdINV
            // 
            this.CmdINV.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdINV.ContextMenuStrip = this.contextMenuHelp;
            this.CmdINV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdINV.Location = new System.Drawing.Point(8, 175);
            this.CmdINV.Name = "CmdINV";
            this.CmdINV.Size = new System.Drawing.Size(160, 26);
            this.CmdINV.TabIndex = 10;
            this.CmdINV.Text = "Inventory Report";
            this.CmdINV.UseVisualStyleBackColor = false;
            this.CmdINV.Click += new System.EventHandler(this.CmdINV_Click);
            // 
            // CmdClrDls
            // 
            this.CmdClrDls.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdClrDls.ContextMenuStrip = this.contextMenuHelp;
            this.CmdClrDls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdClrDls.Location = new System.Drawing.Point(176, 175);
            this.CmdClrDls.Name = "CmdClrDls";
            this.CmdClrDls.Size = new System.Drawing.Size(160, 26);
            this.CmdClrDls.TabIndex = 11;
            this.CmdClrDls.Text = "Clr Download Space";
            this.CmdClrDls.UseVisualStyleBackColor = false;
            this.CmdClrDls.Click += new System.EventHandler(this.CmdClrDls_Click);
            // 
            // CmdTTF
            // 
            this.CmdTTF.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdTTF.ContextMenuStrip = this.contextMenuHelp;
            this.CmdTTF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdTTF.Location = new System.Drawing.Point(8, 206);
            this.CmdTTF.Name = "CmdTTF";
            this.CmdTTF.Size = new System.Drawing.Size(160, 26);
            this.CmdTTF.TabIndex = 12;
            this.CmdTTF.Text = "Download Font Files";
            this.CmdTTF.UseVisualStyleBackColor = false;
            this.CmdTTF.Click += new System.EventHandler(this.CmdTTF_Click);
            // 
            // CmdOther
            // 
            this.CmdOther.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdOther.ContextMenuStrip = this.contextMenuHelp;
            this.CmdOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdOther.Location = new System.Drawing.Point(176, 206);
            this.CmdOther.Name = "CmdOther";
            this.CmdOther.Size = new System.Drawing.Size(160, 26);
            this.CmdOther.TabIndex = 13;
            this.CmdOther.Text = "Download Other Files";
            this.CmdOther.UseVisualStyleBackColor = false;
            this.CmdOther.Click += new System.EventHandler(this.CmdOther_Click);
            // 
            // CmdPDF
            // 
            this.CmdPDF.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdPDF.ContextMenuStrip = this.contextMenuHelp;
            this.CmdPDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPDF.Location = new System.Drawing.Point(8, 237);
            this.CmdPDF.Name = "CmdPDF";
            this.CmdPDF.Size = new System.Drawing.Size(160, 26);
            this.CmdPDF.TabIndex = 14;
            this.CmdPDF.Text = "Print PDF";
            this.CmdPDF.UseVisualStyleBackColor = false;
            this.CmdPDF.Click += new System.EventHandler(this.CmdPDF_Click);
            // 
            // FrmRfid
            // 
            this.FrmRfid.Controls.Add(this.TxtStat);
            this.FrmRfid.Controls.Add(this.label9);
            this.FrmRfid.Controls.Add(this.RFWrite);
            this.FrmRfid.Controls.Add(this.RFRead);
            this.FrmRfid.Controls.Add(this.TxtTestData);
            this.FrmRfid.Controls.Add(this.label7);
            this.FrmRfid.Controls.Add(this.TxtStBlk);
            this.FrmRfid.Controls.Add(this.label10);
            this.FrmRfid.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmRfid.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmRfid.Location = new System.Drawing.Point(286, 280);
            this.FrmRfid.Name = "FrmRfid";
            this.FrmRfid.Size = new System.Drawing.Size(344, 84);
            this.FrmRfid.TabIndex = 15;
            this.FrmRfid.TabStop = false;
            this.FrmRfid.Text = "RFID";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(8, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Start Block";
            // 
            // TxtStBlk
            // 
            this.TxtStBlk.Location = new System.Drawing.Point(96, 20);
            this.TxtStBlk.Name = "TxtStBlk";
            this.TxtStBlk.Size = new System.Drawing.Size(36, 20);
            this.TxtStBlk.TabIndex = 1;
            this.TxtStBlk.Text = "5";
            this.TxtStBlk.TextChanged += new System.EventHandler(this.TxtStBlk_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(142, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 16);
            this.label7.TabIndex = 2;
            this.label7.Text = "Test Data";
            // 
            // TxtTestData
            // 
            this.TxtTestData.Location = new System.Drawing.Point(222, 20);
            this.TxtTestData.Name = "TxtTestData";
            this.TxtTestData.Size = new System.Drawing.Size(114, 20);
            this.TxtTestData.TabIndex = 3;
            this.TxtTestData.Text = "Quavelor";
            this.TxtTestData.TextChanged += new System.EventHandler(this.TxtTestData_TextChanged);
            // 
            // RFRead
            // 
            this.RFRead.BackColor = System.Drawing.SystemColors.ControlDark;
            this.RFRead.ContextMenuStrip = this.contextMenuHelp;
            this.RFRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RFRead.Location = new System.Drawing.Point(8, 48);
            this.RFRead.Name = "RFRead";
            this.RFRead.Size = new System.Drawing.Size(104, 26);
            this.RFRead.TabIndex = 4;
            this.RFRead.Text = "Read UID";
            this.RFRead.UseVisualStyleBackColor = false;
            this.RFRead.Click += new System.EventHandler(this.RFRead_Click);
            // 
            // RFWrite
            // 
            this.RFWrite.BackColor = System.Drawing.SystemColors.ControlDark;
            this.RFWrite.ContextMenuStrip = this.contextMenuHelp;
            this.RFWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RFWrite.Location = new System.Drawing.Point(118, 48);
            this.RFWrite.Name = "RFWrite";
            this.RFWrite.Size = new System.Drawing.Size(104, 26);
            this.RFWrite.TabIndex = 5;
            this.RFWrite.Text = "Write/Verify";
            this.RFWrite.UseVisualStyleBackColor = false;
            this.RFWrite.Click += new System.EventHandler(this.RFWrite_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(228, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 16);
            this.label9.TabIndex = 6;
            this.label9.Text = "Result";
            // 
            // TxtStat
            // 
            this.TxtStat.Location = new System.Drawing.Point(284, 50);
            this.TxtStat.Name = "TxtStat";
            this.TxtStat.ReadOnly = true;
            this.TxtStat.Size = new System.Drawing.Size(52, 20);
            this.TxtStat.TabIndex = 7;
            this.TxtStat.TabStop = false;
            // 
            // CmdS1
            // 
            this.CmdS1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdS1.ContextMenuStrip = this.contextMenuHelp;
            this.CmdS1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdS1.Location = new System.Drawing.Point(294, 372);
            this.CmdS1.Name = "CmdS1";
            this.CmdS1.Size = new System.Drawing.Size(160, 26);
            this.CmdS1.TabIndex = 16;
            this.CmdS1.Text = "<S1>";
            this.CmdS1.UseVisualStyleBackColor = false;
            this.CmdS1.Click += new System.EventHandler(this.CmdS1_Click);
            // 
            // CmdS2
            // 
            this.CmdS2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdS2.ContextMenuStrip = this.contextMenuHelp;
            this.CmdS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdS2.Location = new System.Drawing.Point(462, 372);
            this.CmdS2.Name = "CmdS2";
            this.CmdS2.Size = new System.Drawing.Size(160, 26);
            this.CmdS2.TabIndex = 17;
            this.CmdS2.Text = "<S2>";
            this.CmdS2.UseVisualStyleBackColor = false;
            this.CmdS2.Click += new System.EventHandler(this.CmdS2_Click);
            // 
            // CmdFaa
            // 
            this.CmdFaa.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdFaa.ContextMenuStrip = this.contextMenuHelp;
            this.CmdFaa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFaa.Location = new System.Drawing.Point(294, 403);
            this.CmdFaa.Name = "CmdFaa";
            this.CmdFaa.Size = new System.Drawing.Size(160, 26);
            this.CmdFaa.TabIndex = 18;
            this.CmdFaa.Text = "FAA";
            this.CmdFaa.UseVisualStyleBackColor = false;
            this.CmdFaa.Click += new System.EventHandler(this.CmdFaa_Click);
            // 
            // CMDQR
            // 
            this.CMDQR.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CMDQR.ContextMenuStrip = this.contextMenuHelp;
            this.CMDQR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDQR.Location = new System.Drawing.Point(462, 403);
            this.CMDQR.Name = "CMDQR";
            this.CMDQR.Size = new System.Drawing.Size(160, 26);
            this.CMDQR.TabIndex = 19;
            this.CMDQR.Text = "QR Barcode Test";
            this.CMDQR.UseVisualStyleBackColor = false;
            this.CMDQR.Click += new System.EventHandler(this.CMDQR_Click);
            // 
            // FrmConfiguration
            // 
            this.FrmConfiguration.Controls.Add(this.CmdWifi);
            this.FrmConfiguration.Controls.Add(this.CmdSerial);
            this.FrmConfiguration.Controls.Add(this.CmdParallel);
            this.FrmConfiguration.Controls.Add(this.CmdEthernet);
            this.FrmConfiguration.Controls.Add(this.CmdFGLProc);
            this.FrmConfiguration.Controls.Add(this.CmdReturnStatus);
            this.FrmConfiguration.Controls.Add(this.CmdExpFlash);
            this.FrmConfiguration.Controls.Add(this.CmdChangeSN);
            this.FrmConfiguration.Controls.Add(this.CmdEstDef);
            this.FrmConfiguration.Controls.Add(this.Cmd20);
            this.FrmConfiguration.Controls.Add(this.Cmd40);
            this.FrmConfiguration.Controls.Add(this.CmdSpHead);
            this.FrmConfiguration.Controls.Add(this.CmdPath);
            this.FrmConfiguration.Controls.Add(this.CmdFont);
            this.FrmConfiguration.Controls.Add(this.CmdFirm);
            this.FrmConfiguration.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmConfiguration.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmConfiguration.Location = new System.Drawing.Point(638, 4);
            this.FrmConfiguration.Name = "FrmConfiguration";
            this.FrmConfiguration.Size = new System.Drawing.Size(344, 272);
            this.FrmConfiguration.TabIndex = 20;
            this.FrmConfiguration.TabStop = false;
            this.FrmConfiguration.Text = "Configuration";
            // 
            // CmdFirm
            // 
            this.CmdFirm.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdFirm.ContextMenuStrip = this.contextMenuHelp;
            this.CmdFirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFirm.Location = new System.Drawing.Point(8, 20);
            this.CmdFirm.Name = "CmdFirm";
            this.CmdFirm.Size = new System.Drawing.Size(160, 26);
            this.CmdFirm.TabIndex = 0;
            this.CmdFirm.Text = "Update Firmware";
            this.CmdFirm.UseVisualStyleBackColor = false;
            this.CmdFirm.Click += new System.EventHandler(this.CmdFirm_Click);
            // 
            // CmdFont
            // 
            this.CmdFont.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdFont.ContextMenuStrip = this.contextMenuHelp;
            this.CmdFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFont.Location = new System.Drawing.Point(176, 20);
            this.CmdFont.Name = "CmdFont";
            this.CmdFont.Size = new System.Drawing.Size(160, 26);
            this.CmdFont.TabIndex = 1;
            this.CmdFont.Text = "Update Font";
            this.CmdFont.UseVisualStyleBackColor = false;
            this.CmdFont.Click += new System.EventHandler(this.CmdFont_Click);
            // 
            // CmdPath
            // 
            this.CmdPath.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdPath.ContextMenuStrip = this.contextMenuHelp;
            this.CmdPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPath.Location = new System.Drawing.Point(8, 51);
            this.CmdPath.Name = "CmdPath";
            this.CmdPath.Size = new System.Drawing.Size(160, 26);
            this.CmdPath.TabIndex = 2;
            this.CmdPath.Text = "Set Path";
            this.CmdPath.UseVisualStyleBackColor = false;
            this.CmdPath.Click += new System.EventHandler(this.CmdPath_Click);
            // 
            // CmdSpHead
            // 
            this.CmdSpHead.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdSpHead.ContextMenuStrip = this.contextMenuHelp;
            this.CmdSpHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSpHead.Location = new System.Drawing.Point(176, 51);
            this.CmdSpHead.Name = "CmdSpHead";
            this.CmdSpHead.Size = new System.Drawing.Size(160, 26);
            this.CmdSpHead.TabIndex = 3;
            this.CmdSpHead.Text = "Change Ticket Width";
            this.CmdSpHead.UseVisualStyleBackColor = false;
            this.CmdSpHead.Click += new System.EventHandler(this.CmdSpHead_Click);
            // 
            // Cmd40
            // 
            this.Cmd40.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Cmd40.ContextMenuStrip = this.contextMenuHelp;
            this.Cmd40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmd40.Location = new System.Drawing.Point(8, 82);
            this.Cmd40.Name = "Cmd40";
            this.Cmd40.Size = new System.Drawing.Size(160, 26);
            this.Cmd40.TabIndex = 4;
            this.Cmd40.Text = "Upgrade to 46";
            this.Cmd40.UseVisualStyleBackColor = false;
            this.Cmd40.Click += new System.EventHandler(this.Cmd40_Click);
            // 
            // Cmd20
            // 
            this.Cmd20.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Cmd20.ContextMenuStrip = this.contextMenuHelp;
            this.Cmd20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmd20.Location = new System.Drawing.Point(176, 82);
            this.Cmd20.Name = "Cmd20";
            this.Cmd20.Size = new System.Drawing.Size(160, 26);
            this.Cmd20.TabIndex = 5;
            this.Cmd20.Text = "Downgrade to 26";
            this.Cmd20.UseVisualStyleBackColor = false;
            this.Cmd20.Click += new System.EventHandler(this.Cmd20_Click);
            // 
            // CmdEstDef
            // 
            this.CmdEstDef.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdEstDef.ContextMenuStrip = this.contextMenuHelp;
            this.CmdEstDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdEstDef.Location = new System.Drawing.Point(8, 113);
            this.CmdEstDef.Name = "CmdEstDef";
            this.CmdEstDef.Size = new System.Drawing.Size(160, 26);
            this.CmdEstDef.TabIndex = 6;
            this.CmdEstDef.Text = "Establish New Default";
            this.CmdEstDef.UseVisualStyleBackColor = false;
            this.CmdEstDef.Click += new System.EventHandler(this.CmdEstDef_Click);
            // 
            // CmdChangeSN
            // 
            this.CmdChangeSN.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdChangeSN.ContextMenuStrip = this.contextMenuHelp;
            this.CmdChangeSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdChangeSN.Location = new System.Drawing.Point(176, 113);
            this.CmdChangeSN.Name = "CmdChangeSN";
            this.CmdChangeSN.Size = new System.Drawing.Size(160, 26);
            this.CmdChangeSN.TabIndex = 7;
            this.CmdChangeSN.Text = "Change Serial #";
            this.CmdChangeSN.UseVisualStyleBackColor = false;
            this.CmdChangeSN.Click += new System.EventHandler(this.CmdChangeSN_Click);
            // 
            // CmdExpFlash
            // 
            this.CmdExpFlash.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdExpFlash.ContextMenuStrip = this.contextMenuHelp;
            this.CmdExpFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdExpFlash.Location = new System.Drawing.Point(8, 144);
            this.CmdExpFlash.Name = "CmdExpFlash";
            this.CmdExpFlash.Size = new System.Drawing.Size(160, 26);
            this.CmdExpFlash.TabIndex = 8;
            this.CmdExpFlash.Text = "Enable Exp Flash";
            this.CmdExpFlash.UseVisualStyleBackColor = false;
            this.CmdExpFlash.Click += new System.EventHandler(this.CmdExpFlash_Click);
            // 
            // CmdReturnStatus
            // 
            this.CmdReturnStatus.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdReturnStatus.ContextMenuStrip = this.contextMenuHelp;
            this.CmdReturnStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdReturnStatus.Location = new System.Drawing.Point(176, 144);
            this.CmdReturnStatus.Name = "CmdReturnStatus";
            this.CmdReturnStatus.Size = new System.Drawing.Size(160, 26);
            this.CmdReturnStatus.TabIndex = 9;
            this.CmdReturnStatus.Text = "Enable Return Status";
            this.CmdReturnStatus.UseVisualStyleBackColor = false;
            this.CmdReturnStatus.Click += new System.EventHandler(this.CmdReturnStatus_Click);
            // 
            // CmdFGLProc
            // 
            this.CmdFGLProc.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdFGLProc.ContextMenuStrip = this.contextMenuHelp;
            this.CmdFGLProc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFGLProc.Location = new System.Drawing.Point(8, 175);
            this.CmdFGLProc.Name = "CmdFGLProc";
            this.CmdFGLProc.Size = new System.Drawing.Size(160, 26);
            this.CmdFGLProc.TabIndex = 10;
            this.CmdFGLProc.Text = "Enable FGL for PCL";
            this.CmdFGLProc.UseVisualStyleBackColor = false;
            this.CmdFGLProc.Click += new System.EventHandler(this.CmdFGLProc_Click);
            // 
            // CmdEthernet
            // 
            this.CmdEthernet.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdEthernet.ContextMenuStrip = this.contextMenuHelp;
            this.CmdEthernet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdEthernet.Location = new System.Drawing.Point(176, 175);
            this.CmdEthernet.Name = "CmdEthernet";
            this.CmdEthernet.Size = new System.Drawing.Size(160, 26);
            this.CmdEthernet.TabIndex = 11;
            this.CmdEthernet.Text = "Enable Ethernet";
            this.CmdEthernet.UseVisualStyleBackColor = false;
            this.CmdEthernet.Click += new System.EventHandler(this.CmdEthernet_Click);
            // 
            // CmdParallel
            // 
            this.CmdParallel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdParallel.ContextMenuStrip = this.contextMenuHelp;
            this.CmdParallel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdParallel.Location = new System.Drawing.Point(8, 206);
            this.CmdParallel.Name = "CmdParallel";
            this.CmdParallel.Size = new System.Drawing.Size(160, 26);
            this.CmdParallel.TabIndex = 12;
            this.CmdParallel.Text = "Enable Bi-Di Parallel";
            this.CmdParallel.UseVisualStyleBackColor = false;
            this.CmdParallel.Click += new System.EventHandler(this.CmdParallel_Click);
            // 
            // CmdSerial
            // 
            this.CmdSerial.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdSerial.ContextMenuStrip = this.contextMenuHelp;
            this.CmdSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSerial.Location = new System.Drawing.Point(176, 206);
            this.CmdSerial.Name = "CmdSerial";
            this.CmdSerial.Size = new System.Drawing.Size(160, 26);
            this.CmdSerial.TabIndex = 13;
            this.CmdSerial.Text = "Set Serial Baud Rate";
            this.CmdSerial.UseVisualStyleBackColor = false;
            this.CmdSerial.Click += new System.EventHandler(this.CmdSerial_Click);
            // 
            // CmdWifi
            // 
            this.CmdWifi.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdWifi.ContextMenuStrip = this.contextMenuHelp;
            this.CmdWifi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdWifi.Location = new System.Drawing.Point(8, 237);
            this.CmdWifi.Name = "CmdWifi";
            this.CmdWifi.Size = new System.Drawing.Size(160, 26);
            this.CmdWifi.TabIndex = 14;
            this.CmdWifi.Text = "Setup WiFi";
            this.CmdWifi.UseVisualStyleBackColor = false;
            this.CmdWifi.Click += new System.EventHandler(this.CmdWifi_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Offline);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.Out);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.Low);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.Jam);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.Ready);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(638, 280);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 66);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Printer_Info_6 dwStatus";
            // 
            // label5
            // 
            this.label5.AutoSize = false;
            this.label5.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(10, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Ready";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ready
            // 
            this.Ready.Location = new System.Drawing.Point(15, 36);
            this.Ready.Name = "Ready";
            this.Ready.ReadOnly = true;
            this.Ready.Size = new System.Drawing.Size(50, 20);
            this.Ready.TabIndex = 1;
            this.Ready.TabStop = false;
            this.Ready.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = false;
            this.label12.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(76, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 16);
            this.label12.TabIndex = 2;
            this.label12.Text = "Jam";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Jam
            // 
            this.Jam.Location = new System.Drawing.Point(81, 36);
            this.Jam.Name = "Jam";
            this.Jam.ReadOnly = true;
            this.Jam.Size = new System.Drawing.Size(50, 20);
            this.Jam.TabIndex = 3;
            this.Jam.TabStop = false;
            this.Jam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = false;
            this.label13.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(142, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 16);
            this.label13.TabIndex = 4;
            this.label13.Text = "Low";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Low
            // 
            this.Low.Location = new System.Drawing.Point(147, 36);
            this.Low.Name = "Low";
            this.Low.ReadOnly = true;
            this.Low.Size = new System.Drawing.Size(50, 20);
            this.Low.TabIndex = 5;
            this.Low.TabStop = false;
            this.Low.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = false;
            this.label6.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(208, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Out";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Out
            // 
            this.Out.Location = new System.Drawing.Point(213, 36);
            this.Out.Name = "Out";
            this.Out.ReadOnly = true;
            this.Out.Size = new System.Drawing.Size(50, 20);
            this.Out.TabIndex = 7;
            this.Out.TabStop = false;
            this.Out.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.AutoSize = false;
            this.label21.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(274, 18);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 16);
            this.label21.TabIndex = 8;
            this.label21.Text = "Offline";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Offline
            // 
            this.Offline.Location = new System.Drawing.Point(279, 36);
            this.Offline.Name = "Offline";
            this.Offline.ReadOnly = true;
            this.Offline.Size = new System.Drawing.Size(50, 20);
            this.Offline.TabIndex = 9;
            this.Offline.TabStop = false;
            this.Offline.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Offline2);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.Out2);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.Low2);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.Jam2);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.Ready2);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox2.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(638, 350);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(344, 66);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Printer_Info_2 Status";
            // 
            // label18
            // 
            this.label18.AutoSize = false;
            this.label18.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(10, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 16);
            this.label18.TabIndex = 0;
            this.label18.Text = "Ready";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ready2
            // 
            this.Ready2.Location = new System.Drawing.Point(15, 36);
            this.Ready2.Name = "Ready2";
            this.Ready2.ReadOnly = true;
            this.Ready2.Size = new System.Drawing.Size(50, 20);
            this.Ready2.TabIndex = 1;
            this.Ready2.TabStop = false;
            this.Ready2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = false;
            this.label16.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(76, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 16);
            this.label16.TabIndex = 2;
            this.label16.Text = "Jam";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Jam2
            // 
            this.Jam2.Location = new System.Drawing.Point(81, 36);
            this.Jam2.Name = "Jam2";
            this.Jam2.ReadOnly = true;
            this.Jam2.Size = new System.Drawing.Size(50, 20);
            this.Jam2.TabIndex = 3;
            this.Jam2.TabStop = false;
            this.Jam2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = false;
            this.label17.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(142, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 16);
            this.label17.TabIndex = 4;
            this.label17.Text = "Low";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Low2
            // 
            this.Low2.Location = new System.Drawing.Point(147, 36);
            this.Low2.Name = "Low2";
            this.Low2.ReadOnly = true;
            this.Low2.Size = new System.Drawing.Size(50, 20);
            this.Low2.TabIndex = 5;
            this.Low2.TabStop = false;
            this.Low2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = false;
            this.label19.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(208, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 16);
            this.label19.TabIndex = 6;
            this.label19.Text = "Out";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Out2
            // 
            this.Out2.Location = new System.Drawing.Point(213, 36);
            this.Out2.Name = "Out2";
            this.Out2.ReadOnly = true;
            this.Out2.Size = new System.Drawing.Size(50, 20);
            this.Out2.TabIndex = 7;
            this.Out2.TabStop = false;
            this.Out2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.AutoSize = false;
            this.label20.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(274, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 16);
            this.label20.TabIndex = 8;
            this.label20.Text = "Offline";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Offline2
            // 
            this.Offline2.Location = new System.Drawing.Point(279, 36);
            this.Offline2.Name = "Offline2";
            this.Offline2.ReadOnly = true;
            this.Offline2.Size = new System.Drawing.Size(50, 20);
            this.Offline2.TabIndex = 9;
            this.Offline2.TabStop = false;
            this.Offline2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MonitorBox
            // 
            this.MonitorBox.Controls.Add(this.MonNo);
            this.MonitorBox.Controls.Add(this.MonYes);
            this.MonitorBox.BackColor = System.Drawing.Color.LightSteelBlue;
            this.MonitorBox.Enabled = false;
            this.MonitorBox.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MonitorBox.Location = new System.Drawing.Point(638, 420);
            this.MonitorBox.Name = "MonitorBox";
            this.MonitorBox.Size = new System.Drawing.Size(168, 48);
            this.MonitorBox.TabIndex = 23;
            this.MonitorBox.TabStop = false;
            this.MonitorBox.Text = "Monitor Status";
            // 
            // MonYes
            // 
            this.MonYes.AutoSize = true;
            this.MonYes.Location = new System.Drawing.Point(12, 20);
            this.MonYes.Name = "MonYes";
            this.MonYes.Size = new System.Drawing.Size(45, 20);
            this.MonYes.TabIndex = 0;
            this.MonYes.TabStop = true;
            this.MonYes.Text = "Yes";
            this.MonYes.UseVisualStyleBackColor = true;
            this.MonYes.CheckedChanged += new System.EventHandler(this.MonYes_CheckedChanged);
            // 
            // MonNo
            // 
            this.MonNo.AutoSize = true;
            this.MonNo.Checked = true;
            this.MonNo.Location = new System.Drawing.Point(90, 20);
            this.MonNo.Name = "MonNo";
            this.MonNo.Size = new System.Drawing.Size(38, 20);
            this.MonNo.TabIndex = 1;
            this.MonNo.TabStop = true;
            this.MonNo.Text = "No";
            this.MonNo.UseVisualStyleBackColor = true;
            this.MonNo.CheckedChanged += new System.EventHandler(this.MonNo_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.EpsonStatus);
            this.groupBox4.Controls.Add(this.QuavelorStatus);
            this.groupBox4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox4.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(814, 420);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(168, 48);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Status Mode";
            // 
            // QuavelorStatus
            // 
            this.QuavelorStatus.AutoSize = true;
            this.QuavelorStatus.Checked = true;
            this.QuavelorStatus.Location = new System.Drawing.Point(8, 20);
            this.QuavelorStatus.Name = "QuavelorStatus";
            this.QuavelorStatus.Size = new System.Drawing.Size(80, 20);
            this.QuavelorStatus.TabIndex = 0;
            this.QuavelorStatus.TabStop = true;
            this.QuavelorStatus.Text = "Standard";
            this.QuavelorStatus.UseVisualStyleBackColor = true;
            this.QuavelorStatus.CheckedChanged += new System.EventHandler(this.QuavelorStatus_CheckedChanged);
            // 
            // EpsonStatus
            // 
            this.EpsonStatus.AutoSize = true;
            this.EpsonStatus.Location = new System.Drawing.Point(104, 20);
            this.EpsonStatus.Name = "EpsonStatus";
            this.EpsonStatus.Size = new System.Drawing.Size(45, 20);
            this.EpsonStatus.TabIndex = 1;
            this.EpsonStatus.TabStop = true;
            this.EpsonStatus.Text = "Raw";
            this.EpsonStatus.UseVisualStyleBackColor = true;
            this.EpsonStatus.CheckedChanged += new System.EventHandler(this.EpsonStatus_CheckedChanged);
            // 
            // FrmSerial
            // 
            this.FrmSerial.Controls.Add(this.NegotiateBox);
            this.FrmSerial.Controls.Add(this.ShpRD);
            this.FrmSerial.Controls.Add(this.LblRD);
            this.FrmSerial.Controls.Add(this.ShpTD);
            this.FrmSerial.Controls.Add(this.LblTD);
            this.FrmSerial.Controls.Add(this.ShpRTS);
            this.FrmSerial.Controls.Add(this.LblRTS);
            this.FrmSerial.Controls.Add(this.ShpDTR);
            this.FrmSerial.Controls.Add(this.LblDTR);
            this.FrmSerial.Controls.Add(this.ShpCD);
            this.FrmSerial.Controls.Add(this.LblCD);
            this.FrmSerial.Controls.Add(this.ShpDSR);
            this.FrmSerial.Controls.Add(this.LblDSR);
            this.FrmSerial.Controls.Add(this.ShpCTS);
            this.FrmSerial.Controls.Add(this.LblCTS);
            this.FrmSerial.Controls.Add(this.TxtBits);
            this.FrmSerial.Controls.Add(this.TxtParity);
            this.FrmSerial.Controls.Add(this.TxtBaud);
            this.FrmSerial.Controls.Add(this.LblSer);
            this.FrmSerial.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmSerial.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmSerial.Location = new System.Drawing.Point(990, 4);
            this.FrmSerial.Name = "FrmSerial";
            this.FrmSerial.Size = new System.Drawing.Size(242, 166);
            this.FrmSerial.TabIndex = 25;
            this.FrmSerial.TabStop = false;
            this.FrmSerial.Text = "Serial";
            // 
            // LblSer
            // 
            this.LblSer.AutoSize = true;
            this.LblSer.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSer.Location = new System.Drawing.Point(8, 20);
            this.LblSer.Name = "LblSer";
            this.LblSer.Size = new System.Drawing.Size(179, 16);
            this.LblSer.TabIndex = 0;
            this.LblSer.Text = "Baud Rate / Parity / Bits";
            // 
            // TxtBaud
            // 
            this.TxtBaud.Location = new System.Drawing.Point(8, 40);
            this.TxtBaud.Name = "TxtBaud";
            this.TxtBaud.Size = new System.Drawing.Size(80, 20);
            this.TxtBaud.TabIndex = 1;
            // 
            // TxtParity
            // 
            this.TxtParity.Location = new System.Drawing.Point(94, 40);
            this.TxtParity.Name = "TxtParity";
            this.TxtParity.Size = new System.Drawing.Size(70, 20);
            this.TxtParity.TabIndex = 2;
            // 
            // TxtBits
            // 
            this.TxtBits.Location = new System.Drawing.Point(170, 40);
            this.TxtBits.Name = "TxtBits";
            this.TxtBits.Size = new System.Drawing.Size(64, 20);
            this.TxtBits.TabIndex = 3;
            // 
            // LblCTS
            // 
            this.LblCTS.AutoSize = false;
            this.LblCTS.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCTS.Location = new System.Drawing.Point(6, 66);
            this.LblCTS.Name = "LblCTS";
            this.LblCTS.Size = new System.Drawing.Size(33, 16);
            this.LblCTS.TabIndex = 4;
            this.LblCTS.Text = "CTS";
            this.LblCTS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShpCTS
            // 
            this.ShpCTS.BackColor = System.Drawing.Color.White;
            this.ShpCTS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ShpCTS.Location = new System.Drawing.Point(15, 84);
            this.ShpCTS.Multiline = true;
            this.ShpCTS.Name = "ShpCTS";
            this.ShpCTS.ReadOnly = true;
            this.ShpCTS.Size = new System.Drawing.Size(15, 15);
            this.ShpCTS.TabIndex = 5;
            this.ShpCTS.TabStop = false;
            // 
            // LblDSR
            // 
            this.LblDSR.AutoSize = false;
            this.LblDSR.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDSR.Location = new System.Drawing.Point(39, 66);
            this.LblDSR.Name = "LblDSR";
            this.LblDSR.Size = new System.Drawing.Size(33, 16);
            this.LblDSR.TabIndex = 6;
            this.LblDSR.Text = "DSR";
            this.LblDSR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShpDSR
            // 
            this.ShpDSR.BackColor = System.Drawing.Color.White;
            this.ShpDSR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ShpDSR.Location = new System.Drawing.Point(48, 84);
            this.ShpDSR.Multiline = true;
            this.ShpDSR.Name = "ShpDSR";
            this.ShpDSR.ReadOnly = true;
            this.ShpDSR.Size = new System.Drawing.Size(15, 15);
            this.ShpDSR.TabIndex = 7;
            this.ShpDSR.TabStop = false;
            // 
            // LblCD
            // 
            this.LblCD.AutoSize = false;
            this.LblCD.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCD.Location = new System.Drawing.Point(72, 66);
            this.LblCD.Name = "LblCD";
            this.LblCD.Size = new System.Drawing.Size(33, 16);
            this.LblCD.TabIndex = 8;
            this.LblCD.Text = "CD";
            this.LblCD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShpCD
            // 
            this.ShpCD.BackColor = System.Drawing.Color.White;
            this.ShpCD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ShpCD.Location = new System.Drawing.Point(81, 84);
            this.ShpCD.Multiline = true;
            this.ShpCD.Name = "ShpCD";
            this.ShpCD.ReadOnly = true;
            this.ShpCD.Size = new System.Drawing.Size(15, 15);
            this.ShpCD.TabIndex = 9;
            this.ShpCD.TabStop = false;
            // 
            // LblDTR
            // 
            this.LblDTR.AutoSize = false;
            this.LblDTR.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDTR.Location = new System.Drawing.Point(105, 66);
            this.LblDTR.Name = "LblDTR";
            this.LblDTR.Size = new System.Drawing.Size(33, 16);
            this.LblDTR.TabIndex = 10;
            this.LblDTR.Text = "DTR";
            this.LblDTR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShpDTR
            // 
            this.ShpDTR.BackColor = System.Drawing.Color.White;
            this.ShpDTR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ShpDTR.Location = new System.Drawing.Point(114, 84);
            this.ShpDTR.Multiline = true;
            this.ShpDTR.Name = "ShpDTR";
            this.ShpDTR.ReadOnly = true;
            this.ShpDTR.Size = new System.Drawing.Size(15, 15);
            this.ShpDTR.TabIndex = 11;
            this.ShpDTR.TabStop = false;
            // 
            // LblRTS
            // 
            this.LblRTS.AutoSize = false;
            this.LblRTS.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRTS.Location = new System.Drawing.Point(138, 66);
            this.LblRTS.Name = "LblRTS";
            this.LblRTS.Size = new System.Drawing.Size(33, 16);
            this.LblRTS.TabIndex = 12;
            this.LblRTS.Text = "RTS";
            this.LblRTS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShpRTS
            // 
            this.ShpRTS.BackColor = System.Drawing.Color.White;
            this.ShpRTS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ShpRTS.Location = new System.Drawing.Point(147, 84);
            this.ShpRTS.Multiline = true;
            this.ShpRTS.Name = "ShpRTS";
            this.ShpRTS.ReadOnly = true;
            this.ShpRTS.Size = new System.Drawing.Size(15, 15);
            this.ShpRTS.TabIndex = 13;
            this.ShpRTS.TabStop = false;
            // 
            // LblTD
            // 
            this.LblTD.AutoSize = false;
            this.LblTD.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTD.Location = new System.Drawing.Point(171, 66);
            this.LblTD.Name = "LblTD";
            this.LblTD.Size = new System.Drawing.Size(33, 16);
            this.LblTD.TabIndex = 14;
            this.LblTD.Text = "TD";
            this.LblTD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShpTD
            // 
            this.ShpTD.BackColor = System.Drawing.Color.White;
            this.ShpTD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ShpTD.Location = new System.Drawing.Point(180, 84);
            this.ShpTD.Multiline = true;
            this.ShpTD.Name = "ShpTD";
            this.ShpTD.ReadOnly = true;
            this.ShpTD.Size = new System.Drawing.Size(15, 15);
            this.ShpTD.TabIndex = 15;
            this.ShpTD.TabStop = false;
            // 
            // LblRD
            // 
            this.LblRD.AutoSize = false;
            this.LblRD.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRD.Location = new System.Drawing.Point(204, 66);
            this.LblRD.Name = "LblRD";
            this.LblRD.Size = new System.Drawing.Size(33, 16);
            this.LblRD.TabIndex = 16;
            this.LblRD.Text = "RD";
            this.LblRD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShpRD
            // 
            this.ShpRD.BackColor = System.Drawing.Color.White;
            this.ShpRD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ShpRD.Location = new System.Drawing.Point(213, 84);
            this.ShpRD.Multiline = true;
            this.ShpRD.Name = "ShpRD";
            this.ShpRD.ReadOnly = true;
            this.ShpRD.Size = new System.Drawing.Size(15, 15);
            this.ShpRD.TabIndex = 17;
            this.ShpRD.TabStop = false;
            // 
            // NegotiateBox
            // 
            this.NegotiateBox.Controls.Add(this.AutoNo);
            this.NegotiateBox.Controls.Add(this.AutoYes);
            this.NegotiateBox.BackColor = System.Drawing.Color.LightSteelBlue;
            this.NegotiateBox.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NegotiateBox.Location = new System.Drawing.Point(8, 106);
            this.NegotiateBox.Name = "NegotiateBox";
            this.NegotiateBox.Size = new System.Drawing.Size(226, 50);
            this.NegotiateBox.TabIndex = 18;
            this.NegotiateBox.TabStop = false;
            this.NegotiateBox.Text = "Auto Baud Detect";
            // 
            // AutoYes
            // 
            this.AutoYes.AutoSize = true;
            this.AutoYes.Location = new System.Drawing.Point(12, 20);
            this.AutoYes.Name = "AutoYes";
            this.AutoYes.Size = new System.Drawing.Size(45, 20);
            this.AutoYes.TabIndex = 0;
            this.AutoYes.TabStop = true;
            this.AutoYes.Text = "Yes";
            this.AutoYes.UseVisualStyleBackColor = true;
            // 
            // AutoNo
            // 
            this.AutoNo.AutoSize = true;
            this.AutoNo.Checked = true;
            this.AutoNo.Location = new System.Drawing.Point(90, 20);
            this.AutoNo.Name = "AutoNo";
            this.AutoNo.Size = new System.Drawing.Size(38, 20);
            this.AutoNo.TabIndex = 1;
            this.AutoNo.TabStop = true;
            this.AutoNo.Text = "No";
            this.AutoNo.UseVisualStyleBackColor = true;
            // 
            // BTBox
            // 
            this.BTBox.Controls.Add(this.BTNo);
            this.BTBox.Controls.Add(this.BTYes);
            this.BTBox.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BTBox.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTBox.Location = new System.Drawing.Point(990, 174);
            this.BTBox.Name = "BTBox";
            this.BTBox.Size = new System.Drawing.Size(117, 48);
            this.BTBox.TabIndex = 26;
            this.BTBox.TabStop = false;
            this.BTBox.Text = "Bluetooth";
            // 
            // BTYes
            // 
            this.BTYes.AutoSize = true;
            this.BTYes.Location = new System.Drawing.Point(8, 20);
            this.BTYes.Name = "BTYes";
            this.BTYes.Size = new System.Drawing.Size(45, 20);
            this.BTYes.TabIndex = 0;
            this.BTYes.TabStop = true;
            this.BTYes.Text = "Yes";
            this.BTYes.UseVisualStyleBackColor = true;
            this.BTYes.CheckedChanged += new System.EventHandler(this.BTYes_CheckedChanged);
            // 
            // BTNo
            // 
            this.BTNo.AutoSize = true;
            this.BTNo.Checked = true;
            this.BTNo.Location = new System.Drawing.Point(62, 20);
            this.BTNo.Name = "BTNo";
            this.BTNo.Size = new System.Drawing.Size(38, 20);
            this.BTNo.TabIndex = 1;
            this.BTNo.TabStop = true;
            this.BTNo.Text = "No";
            this.BTNo.UseVisualStyleBackColor = true;
            this.BTNo.CheckedChanged += new System.EventHandler(this.BTNo_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.USBNo);
            this.groupBox5.Controls.Add(this.USBYes);
            this.groupBox5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox5.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(1115, 174);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(117, 48);
            this.groupBox5.TabIndex = 27;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "USB Serial";
            // 
            // USBYes
            // 
            this.USBYes.AutoSize = true;
            this.USBYes.Location = new System.Drawing.Point(8, 20);
            this.USBYes.Name = "USBYes";
            this.USBYes.Size = new System.Drawing.Size(45, 20);
            this.USBYes.TabIndex = 0;
            this.USBYes.TabStop = true;
            this.USBYes.Text = "Yes";
            this.USBYes.UseVisualStyleBackColor = true;
            this.USBYes.CheckedChanged += new System.EventHandler(this.USBYes_CheckedChanged);
            // 
            // USBNo
            // 
            this.USBNo.AutoSize = true;
            this.USBNo.Checked = true;
            this.USBNo.Location = new System.Drawing.Point(62, 20);
            this.USBNo.Name = "USBNo";
            this.USBNo.Size = new System.Drawing.Size(38, 20);
            this.USBNo.TabIndex = 1;
            this.USBNo.TabStop = true;
            this.USBNo.Text = "No";
            this.USBNo.UseVisualStyleBackColor = true;
            this.USBNo.CheckedChanged += new System.EventHandler(this.USBNo_CheckedChanged);
            // 
            // FrmLinks
            // 
            this.FrmLinks.Controls.Add(this.LnkQuavelor3);
            this.FrmLinks.Controls.Add(this.LnkQuavelor2);
            this.FrmLinks.Controls.Add(this.LnkQuavelor1);
            this.FrmLinks.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmLinks.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmLinks.Location = new System.Drawing.Point(990, 226);
            this.FrmLinks.Name = "FrmLinks";
            this.FrmLinks.Size = new System.Drawing.Size(242, 84);
            this.FrmLinks.TabIndex = 28;
            this.FrmLinks.TabStop = false;
            this.FrmLinks.Text = "Links";
            // 
            // LnkQuavelor1
            // 
            this.LnkQuavelor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkQuavelor1.Location = new System.Drawing.Point(8, 20);
            this.LnkQuavelor1.Name = "LnkQuavelor1";
            this.LnkQuavelor1.Size = new System.Drawing.Size(226, 18);
            this.LnkQuavelor1.TabIndex = 0;
            this.LnkQuavelor1.TabStop = true;
            this.LnkQuavelor1.Text = "Quavelor Systems Home Page";
            this.LnkQuavelor1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkQuavelor1_LinkClicked);
            // 
            // LnkQuavelor2
            // 
            this.LnkQuavelor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkQuavelor2.Location = new System.Drawing.Point(8, 40);
            this.LnkQuavelor2.Name = "LnkQuavelor2";
            this.LnkQuavelor2.Size = new System.Drawing.Size(226, 18);
            this.LnkQuavelor2.TabIndex = 1;
            this.LnkQuavelor2.TabStop = true;
            this.LnkQuavelor2.Text = "Online Support Form";
            this.LnkQuavelor2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkQuavelor2_LinkClicked);
            // 
            // LnkQuavelor3
            // 
            this.LnkQuavelor3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkQuavelor3.Location = new System.Drawing.Point(8, 60);
            this.LnkQuavelor3.Name = "LnkQuavelor3";
            this.LnkQuavelor3.Size = new System.Drawing.Size(226, 18);
            this.LnkQuavelor3.TabIndex = 2;
            this.LnkQuavelor3.TabStop = true;
            this.LnkQuavelor3.Text = "FGL Programming Guide";
            this.LnkQuavelor3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkQuavelor3_LinkClicked);
            // 
            // CmdUpdate
            // 
            this.CmdUpdate.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdUpdate.ContextMenuStrip = this.contextMenuHelp;
            this.CmdUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdUpdate.Location = new System.Drawing.Point(990, 316);
            this.CmdUpdate.Name = "CmdUpdate";
            this.CmdUpdate.Size = new System.Drawing.Size(242, 26);
            this.CmdUpdate.TabIndex = 29;
            this.CmdUpdate.Text = "Check for Updates";
            this.CmdUpdate.UseVisualStyleBackColor = false;
            this.CmdUpdate.Click += new System.EventHandler(this.CmdUpdate_Click);
            // 
            // btnRestart
            // 
            this.btnRestart.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnRestart.ContextMenuStrip = this.contextMenuHelp;
            this.btnRestart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestart.Location = new System.Drawing.Point(990, 347);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(242, 26);
            this.btnRestart.TabIndex = 30;
            this.btnRestart.Text = "Restart Spooler";
            this.btnRestart.UseVisualStyleBackColor = false;
            this.btnRestart.Click += new System.EventHandler(this.BtnRestart_Click);
            // 
            // CMDDev
            // 
            this.CMDDev.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CMDDev.ContextMenuStrip = this.contextMenuHelp;
            this.CMDDev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMDDev.Location = new System.Drawing.Point(990, 378);
            this.CMDDev.Name = "CMDDev";
            this.CMDDev.Size = new System.Drawing.Size(242, 26);
            this.CMDDev.TabIndex = 31;
            this.CMDDev.Text = "Device Manager";
            this.CMDDev.UseVisualStyleBackColor = false;
            this.CMDDev.Click += new System.EventHandler(this.CMDDev_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox1.Location = new System.Drawing.Point(990, 410);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(242, 58);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // FrmMessage
            // 
            this.FrmMessage.Controls.Add(this.CmdHelp);
            this.FrmMessage.Controls.Add(this.CmdClear);
            this.FrmMessage.Controls.Add(this.lstResult);
            this.FrmMessage.BackColor = System.Drawing.Color.LightSteelBlue;
            this.FrmMessage.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrmMessage.Location = new System.Drawing.Point(8, 518);
            this.FrmMessage.Name = "FrmMessage";
            this.FrmMessage.Size = new System.Drawing.Size(1224, 264);
            this.FrmMessage.TabIndex = 33;
            this.FrmMessage.TabStop = false;
            this.FrmMessage.Text = "Messages";
            // 
            // lstResult
            // 
            this.lstResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstResult.FormattingEnabled = true;
            this.lstResult.HorizontalScrollbar = true;
            this.lstResult.IntegralHeight = false;
            this.lstResult.Location = new System.Drawing.Point(8, 20);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(1076, 236);
            this.lstResult.TabIndex = 0;
            // 
            // CmdClear
            // 
            this.CmdClear.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdClear.ContextMenuStrip = this.contextMenuHelp;
            this.CmdClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdClear.Location = new System.Drawing.Point(1092, 20);
            this.CmdClear.Name = "CmdClear";
            this.CmdClear.Size = new System.Drawing.Size(124, 26);
            this.CmdClear.TabIndex = 1;
            this.CmdClear.Text = "Clear Messages";
            this.CmdClear.UseVisualStyleBackColor = false;
            this.CmdClear.Click += new System.EventHandler(this.CmdClear_Click);
            // 
            // CmdHelp
            // 
            this.CmdHelp.BackColor = System.Drawing.Color.RoyalBlue;
            this.CmdHelp.ContextMenuStrip = this.contextMenuHelp;
            this.CmdHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdHelp.ForeColor = System.Drawing.Color.White;
            this.CmdHelp.Location = new System.Drawing.Point(1092, 52);
            this.CmdHelp.Name = "CmdHelp";
            this.CmdHelp.Size = new System.Drawing.Size(124, 26);
            this.CmdHelp.TabIndex = 2;
            this.CmdHelp.Text = "Help";
            this.CmdHelp.UseVisualStyleBackColor = false;
            this.CmdHelp.Click += new System.EventHandler(this.CmdHelp_Click);
            // 
            // contextMenuHelp
            // 
            this.contextMenuHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.contextMenuHelp.Name = "contextMenuHelp";
            this.contextMenuHelp.Size = new System.Drawing.Size(100, 26);
            this.contextMenuHelp.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuHelp_Opening);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // FrmQuavelor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1240, 790);
            this.Controls.Add(this.FrmMessage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.CMDDev);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.CmdUpdate);
            this.Controls.Add(this.FrmLinks);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.BTBox);
            this.Controls.Add(this.FrmSerial);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.MonitorBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.FrmConfiguration);
            this.Controls.Add(this.CMDQR);
            this.Controls.Add(this.CmdFaa);
            this.Controls.Add(this.CmdS2);
            this.Controls.Add(this.CmdS1);
            this.Controls.Add(this.FrmRfid);
            this.Controls.Add(this.FrmOperation);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.FrmSound);
            this.Controls.Add(this.FrmParallel);
            this.Controls.Add(this.FrmEth);
            this.Controls.Add(this.FrmUSB);
            this.Controls.Add(this.OSText);
            this.Controls.Add(this.TxtStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Txtready);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Txtinterface);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmdProperties);
            this.Controls.Add(this.LstInterface);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmQuavelor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configure Quavelor";
            this.Load += new System.EventHandler(this.FrmQuavelor_Load);
            this.FrmUSB.ResumeLayout(false);
            this.FrmUSB.PerformLayout();
            this.FrmEth.ResumeLayout(false);
            this.FrmEth.PerformLayout();
            this.FrmParallel.ResumeLayout(false);
            this.FrmParallel.PerformLayout();
            this.FrmStatus.ResumeLayout(false);
            this.FrmStatus.PerformLayout();
            this.FrmSound.ResumeLayout(false);
            this.FrmSound.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.FrmOperation.ResumeLayout(false);
            this.FrmOperation.PerformLayout();
            this.FrmRfid.ResumeLayout(false);
            this.FrmRfid.PerformLayout();
            this.FrmConfiguration.ResumeLayout(false);
            this.FrmConfiguration.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.MonitorBox.ResumeLayout(false);
            this.MonitorBox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.FrmSerial.ResumeLayout(false);
            this.FrmSerial.PerformLayout();
            this.NegotiateBox.ResumeLayout(false);
            this.NegotiateBox.PerformLayout();
            this.BTBox.ResumeLayout(false);
            this.BTBox.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.FrmLinks.ResumeLayout(false);
            this.FrmLinks.PerformLayout();
            this.FrmMessage.ResumeLayout(false);
            this.FrmMessage.PerformLayout();
            this.contextMenuHelp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
