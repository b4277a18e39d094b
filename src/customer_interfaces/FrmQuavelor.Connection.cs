/*
 * Connects the form to a printer over one of several interfaces and sends files, commands and
 * queries to it. port_open is the hub: it shuts down any earlier channel, resets the UI, opens the
 * interface named in Current_Port_Name, then sets Current_Port and connection_type and turns
 * control groups on or off for that interface. The download_* methods read a file, add any
 * protocol header built from the shared Font_ID_Number or Logo_ID_Number fields, and pass the
 * bytes to Transmitb. Query handlers such as Display_INV and RFWrite_Click set a mode flag,
 * transmit, sleep for a fixed time and then read a shared response field. Monitor_Printer runs a
 * polling loop on the UI thread that only ends when another handler clears monitoring.
 */
namespace customer_interfaces {
    using System;
    using System.IO;
    using System.Management;
    using System.ServiceProcess;
    using System.Security.Principal;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Text;
    using System.Threading;

    public partial class FrmQuavelor : System.Windows.Forms.Form {
        /// <summary>
        /// The file is read as text, then re-encoded with the code page held in codepage, so the
        /// printer receives bytes in that code page whatever encoding the file used on disk. The
        /// whole file is sent once, whatever total_ticket_count is.
        /// </summary>
        public void download_twobyte_text_file(string file_name, int total_ticket_count) {
            string op = File.ReadAllText(file_name);
            byte[] data1 = System.Text.Encoding.GetEncoding(codepage).GetBytes(op);
            Display_Text("Sent File using code page: " + codepage);
            Transmitb(data1);
        }

        /// <summary>
        /// Reads the file once, then sends the same bytes total_ticket_count times, with 10 ms
        /// between copies. A count of zero or less sends nothing.
        /// </summary>
        public void download_binary_file(string file_name, int total_ticket_count) {
            int i;
            byte[] data;

            // choice_index 175 sends each copy through Support.faa_commands. Every other value
            // sends it directly with Transmitb.
            if (choice_index == 175) {
                data = File.ReadAllBytes(file_name);
                for (i = 1; i <= total_ticket_count; i++) {
                    Support.faa_commands(data);
                    Thread.Sleep(10);
                }
            } else {
                byte[] bytes = File.ReadAllBytes(file_name);
                for (i = 1; i <= total_ticket_count; i++) {
                    Transmitb(bytes);
                    System.Threading.Thread.Sleep(10);
                }
            }
        }


        /// <summary>
        /// Sends a font file. When Font_ID_Number is set, an ID tag goes in front of the file
        /// bytes. The 10 ms pause at the end runs on both paths.
        /// </summary>
        public void download_sfp_file(string file_name) {
            int head_size, file_size, index;
            string hdr;

            byte[] file_bytes = File.ReadAllBytes(file_name);
            // An empty Font_ID_Number means the file bytes go out unchanged, with no header.
            if (Font_ID_Number == "") {
                Transmitb(file_bytes);
            }
            else {
                file_size = file_bytes.Length;
                // With Font_ID_Number "5" the header is "<ID5>", 5 characters. hdr.Length serves
                // as the byte count because the ASCII encoding below yields one byte per
                // character.
                hdr = "<ID" + Font_ID_Number + ">";
                head_size = hdr.Length;
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(hdr);
                Display_Text("With user assigned Font ID set as " + Font_ID_Number);

                // The buffer holds the header followed by the file. A 1000-byte file with the
                // "<ID5>" header gives a 1005-byte buffer, with the file starting at offset 5.
                byte[] bytes2 = new byte[file_size + head_size];
                for (index = 0; index < head_size; index++)
                    bytes2[index] = bytes[index];
                int z = 0;
                // z walks the source file from 0 while index walks the destination from head_size,
                // copying file_bytes[z] into bytes2[head_size + z].
                for (index = head_size; index < file_size + head_size; index++) {
                    bytes2[index] = file_bytes[z];
                    z++;
                }
                Transmitb(bytes2);
            }
            System.Threading.Thread.Sleep(10);
        }

        /// <summary>
        /// Sends a font file with a size tag, so the receiver knows how many bytes follow. An
        /// optional ID tag can go in front of the size tag.
        /// </summary>
        public void download_ttf_file(string file_name) {
            int head_size, file_size, index;
            string hdr;

            byte[] file_bytes = File.ReadAllBytes(file_name);
            file_size = file_bytes.Length;
            if (Font_ID_Number == "") {
                // file_size is the byte count on disk. A 1234-byte file gives "<ttf1234>", 9
                // characters, so 1243 bytes are sent.
                hdr = "<ttf" + file_size.ToString() + ">";
            }
            else {
                // With Font_ID_Number "2" the header becomes "<ID2><ttf1234>". The ID tag always
                // comes before the size tag.
                hdr = "<ID" + Font_ID_Number + ">" + "<ttf" + file_size.ToString() + ">";
                Display_Text("With user assigned Font ID set as " + Font_ID_Number);
            }
            head_size = hdr.Length;
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(hdr);

            // The header bytes and the file bytes are copied into one array so Transmitb sends
            // them in a single call.
            byte[] bytes2 = new byte[file_size + head_size];
            for (index = 0; index < head_size; index++)
                bytes2[index] = bytes[index];
            int z = 0;
            for (index = head_size; index < file_size + head_size; index++) {
                bytes2[index] = file_bytes[z];
                z++;
            }
            Transmitb(bytes2);
            System.Threading.Thread.Sleep(10);
        }

        /// <summary>
        /// Sends an image framed by a type tag and a size tag. total_ticket_count chooses the mode:
        /// 0 frames the image with ESC bytes and sends it once, while a positive count appends
        /// "&lt;p&gt;" and sends it that many times.
        /// </summary>
        public void download_graphic_file(string file_name, string file_type, int total_ticket_count) {
            int head_size, file_size, index;
            string hdr = "";

            byte[] file_bytes = File.ReadAllBytes(file_name);
            file_size = file_bytes.Length;
            // For file_type "bmp" and a 500-byte file the header is "<bmp><G500>".
            hdr = "<" + file_type + "><G" + file_size.ToString() + ">";
            // Only a zero count adds ESC in front, with any Logo_ID_Number tag placed before the
            // ESC.
            if (total_ticket_count == 0) {
                if (Logo_ID_Number == "") {
                    hdr = ESC + hdr;
                }
                else {
                    hdr = "<ID" + Logo_ID_Number + ">" + ESC + hdr;
                    Display_Text("With user assigned Logo ID set as " + Logo_ID_Number);
                }
            }
            head_size = hdr.Length;
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(hdr);

            // Three extra slots are reserved for the trailer. The "<p>" trailer fills all three.
            // The single ESC trailer fills one, and the other two stay zero and are sent with the
            // rest.
            byte[] bytes2 = new byte[file_size + head_size + 3];
            for (index = 0; index < head_size; index++)
                bytes2[index] = bytes[index];
            int z = 0;
            for (index = head_size; index < file_size + head_size; index++) {
                bytes2[index] = file_bytes[z];
                z++;
            }
            // After the copy loop, index equals file_size + head_size, so the trailer goes
            // directly after the image. Setting the count to 1 makes the send loop below run
            // exactly once in ESC mode.
            if (total_ticket_count == 0) {
                bytes2[index++] = (byte)ESC;
                total_ticket_count = 1;
            }
            else {
                bytes2[index++] = (byte)'<';
                bytes2[index++] = (byte)'p';
                bytes2[index++] = (byte)'>';
            }
            // index is reused here as a copy counter. The same buffer is sent each time, with a 10
            // ms pause after every send.
            for (index = 1; index <= total_ticket_count; index++) {
                Transmitb(bytes2);
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Both branches pass type "txt" and total_ticket_count on to download_file, so only the
        /// script's file name differs.
        /// </summary>
        public void config_test(int total_ticket_count) {
            string fname = "";

            // formnum FGL selects the fgl configuration script. Every other value selects the hp
            // script. Both files are read from parent_dir.
            if (formnum == FGL) {
                fname = parent_dir + BACKSLASH + "config_fgl.txt";
                download_file(fname, "txt", total_ticket_count);
            }
            else {
                fname = parent_dir + BACKSLASH + "config_hp.txt";
                download_file(fname, "txt", total_ticket_count);
            }
        }

        /// <summary>
        /// The administrator check result is not used further here. The button just runs
        /// check_for_update.
        /// </summary>
        private void CmdUpdate_Click(object sender, System.EventArgs e) {
            WindowsPrincipal wp = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            bool IsAdmin = wp.IsInRole(WindowsBuiltInRole.Administrator);

            check_for_update();
        }

        /// <summary>
        /// Only constructs an FrmUpdater bound to this form. Whatever it does happens in its
        /// constructor.
        /// </summary>
        private void auto_update_check() {
            WindowsPrincipal wp = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            bool IsAdmin = wp.IsInRole(WindowsBuiltInRole.Administrator);
            FrmUpdater fu = new FrmUpdater(this);
        }

        private void CmdSN_Click(object sender, EventArgs e) {
            Transmit("<n><VS1><SN><VS2>");
        }

        /// <summary>
        /// Keeps at most one FrmTwoBytes window in ftb. Later clicks bring the existing one forward
        /// instead of opening another, and choice_index is set to 174 on every click.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e) {
            choice_index = 174;
            if (ftb == null) {
                ftb = new FrmTwoBytes(this);
                ftb.Show();
            }
            else
                ftb.BringToFront();
        }

        /// <summary>
        /// Sends command, waits a fixed time chosen from the baud rate, then splits whatever has
        /// collected in va_token into lines and shows each one. Nothing is read back before the
        /// wait ends, so slower links get longer waits.
        /// </summary>
        public void Display_INV(string command) {
            DisplayText("Generating Inventory Report...");
            string inventory;
            int i, waitTimeForResponse;

            // No known baud rate waits 5000 ms. 9600 waits 4000 ms, 19200 waits 3000 ms, and 38400
            // or faster waits 2000 ms. A non-numeric Current_Baud makes Convert.ToInt32 throw.
            if (Current_Baud == null)
                waitTimeForResponse = 5000;
            else {
                int nbaud = Convert.ToInt32(Current_Baud);
                if (nbaud < 19200) waitTimeForResponse = 4000;
                else if (nbaud < 38400) waitTimeForResponse = 3000;
                else waitTimeForResponse = 2000;
            }

            // va_token is cleared before sending so only text that arrives after this command is
            // parsed. inv_mode stays true for the whole wait and parse.
            va_token = "";

            inv_mode = true;
            Transmit(command);
            System.Threading.Thread.Sleep(waitTimeForResponse);

            inventory = va_token;
            int place;
            // Each line must end in CR LF to be shown. Text after the last CR LF is dropped,
            // because a failed IndexOf pushes i past the end and stops the loop. For
            // "A\r\nBC\r\nD", "A" is shown blank, "BC" is shown and "D" is skipped.
            for (i = 0; i < inventory.Length;) {
                place = inventory.IndexOf("\r\n", i);
                if (place == -1)
                    i = inventory.Length + 1;
                else {
                    va_token = inventory.Substring(i, place - i);
                    // One-character lines are shown as empty lines.
                    if (va_token.Length == 1)
                        va_token = "";
                    DisplayText(va_token);
                    place += 2;
                    i = place;
                }
            }
            // va_token keeps the last displayed line once the loop ends.
            inv_mode = false;
        }

        private void CmdINV_Click(object sender, System.EventArgs e) {
            Display_INV("<INV2>");
        }

        /// <summary>
        /// Runs a busy loop on the UI thread until monitoring becomes false. Application.DoEvents
        /// lets other handlers run between passes, and only they can clear the flag, for example
        /// MonNo_CheckedChanged. One column of labels reflects Printer_Info_6_dwStatus and the
        /// other Printer_Info_2_Status.
        /// </summary>
        public void Monitor_Printer() {
            do {
                // When the Info_6 word is zero, both columns are shown as ready and Info_2 is not
                // consulted. This is also the only place Already_Reported is reset, so the offline
                // message can appear again after the printer has been seen ready.
                if (Printer_Info_6_dwStatus == 0) {
                    Already_Reported = false;
                    Ready.Text = "YES";
                    Jam.Text = "NO";
                    Low.Text = "NO";
                    Out.Text = "NO";
                    Offline.Text = "NO";

                    Ready2.Text = "YES";
                    Jam2.Text = "NO";
                    Low2.Text = "NO";
                    Out2.Text = "NO";
                    Offline2.Text = "NO";
                }
                else { // Attempt to write if there is ANY status information
                    // Each label reflects one flag bit tested with a bitwise AND. Several can be
                    // YES at once, and Ready stays NO while any bit is set.
                    Ready.Text = "NO";
                    if ((Printer_Info_6_dwStatus & PRINTER_STATUS_PAPER_JAM) != 0)
                        Jam.Text = "YES";
                    else
                        Jam.Text = "NO";
                    if ((Printer_Info_6_dwStatus & PRINTER_STATUS_PAPER_OUT) != 0)
                        Out.Text = "YES";
                    else
                        Out.Text = "NO";
                    if ((Printer_Info_6_dwStatus & PRINTER_STATUS_TONER_LOW) != 0)
                        Low.Text = "YES";
                    else
                        Low.Text = "NO";
                    if ((Printer_Info_6_dwStatus & PRINTER_STATUS_OFFLINE) != 0)
                        Offline.Text = "YES";
                    else
                        Offline.Text = "NO";

                    // The second column tests the same flags against Printer_Info_2_Status. Its
                    // Ready2 is NO whenever the Info_6 word is non-zero, whatever the Info_2 word
                    // holds.
                    Ready2.Text = "NO";
                    if ((Printer_Info_2_Status & PRINTER_STATUS_PAPER_JAM) != 0)
                        Jam2.Text = "YES";
                    else
                        Jam2.Text = "NO";
                    if ((Printer_Info_2_Status & PRINTER_STATUS_PAPER_OUT) != 0)
                        Out2.Text = "YES";
                    else
                        Out2.Text = "NO";
                    if ((Printer_Info_2_Status & PRINTER_STATUS_TONER_LOW) != 0)
                        Low2.Text = "YES";
                    else
                        Low2.Text = "NO";
                    if ((Printer_Info_2_Status & PRINTER_STATUS_OFFLINE) != 0)
                        Offline2.Text = "YES";
                    else
                        Offline2.Text = "NO";
                }
                // show_spooler_offline runs once per offline episode, when either column first
                // shows offline. It is then suppressed until a zero status resets
                // Already_Reported.
                if (!Already_Reported)
                    if ((Offline.Text == "YES") || (Offline2.Text == "YES")) { show_spooler_offline(); Already_Reported = true; }
                // Each label is repainted explicitly because this loop keeps the message pump from
                // painting them on its own.
                Ready.Refresh();
                Jam.Refresh();
                Low.Refresh();
                Out.Refresh();
                Offline.Refresh();
                Ready2.Refresh();
                Jam2.Refresh();
                Low2.Refresh();
                Out2.Refresh();
                Offline2.Refresh();
                // Pumps pending messages so clicks, including a change of the monitor option, can
                // be handled while the loop runs.
                Application.DoEvents();
            } while (monitoring);
        }

        /// <summary>
        /// Clearing monitoring lets the loop inside MonYes_CheckedChanged finish on its next pass.
        /// </summary>
        private void MonNo_CheckedChanged(object sender, EventArgs e) {
            if (MonNo.Checked == true)
                monitoring = false;
            CmdFGLFF.Focus();
            Refresh();
        }

        /// <summary>
        /// Monitor_Printer does not return until monitoring is cleared, so the focus and refresh
        /// below run only after monitoring stops.
        /// </summary>
        private void MonYes_CheckedChanged(object sender, EventArgs e) {
            if (MonYes.Checked == true) {
                monitoring = true;
                Monitor_Printer();
            }
            CmdFGLFF.Focus();
            Refresh();
        }

        private void CmdS1_Click(object sender, System.EventArgs e)
        {
            Transmit("<S1>");
        }

        private void CmdS2_Click(object sender, System.EventArgs e)
        {
            Transmit("<S2>");
        }

        private void CmdFaa_Click(object sender, System.EventArgs e)
        {
            FrmFaa NewForm = new FrmFaa(this);
            NewForm.Show();
        }

        private void CMDQR_Click(object sender, EventArgs e) {
            FrmQR NewForm = new FrmQR(this);
            NewForm.Show();
        }

        /// <summary>
        /// beStatus is set on every change of this control, whether it becomes checked or
        /// unchecked. The message is shown only when it becomes checked.
        /// </summary>
        private void QuavelorStatus_CheckedChanged(object sender, System.EventArgs e) {
            beStatus = true;
            if (QuavelorStatus.Checked == true) {
                Display_Text("");
                Display_Text(CR + "Entering Standard Status mode." + CR);
                Display_Text("");
            }
        }

        /// <summary>
        /// Sets beStatus to false on every change of this control. The pair of handlers leaves the
        /// flag at whatever the last one to fire wrote.
        /// </summary>
        private void EpsonStatus_CheckedChanged(object sender, System.EventArgs e) {
            beStatus = false;
            if (EpsonStatus.Checked == true) {
                Display_Text("");
                Display_Text("Entering Raw Status mode.  All values in Hex.");
                Display_Text("");
            }
        }

        private void CmdProperties_Click(object sender, System.EventArgs e) {
            FrmPref NewForm = new FrmPref(this);
            NewForm.Show();
        }

        /// <summary>
        /// choice_index 9 is set before select_file so later code can tell the selection was for a
        /// PDF.
        /// </summary>
        private void CmdPDF_Click(object sender, System.EventArgs e) {
            choice_index = 9;
            select_file("pdf", 1);
        }

        /// <summary>
        /// Turning Bluetooth off also checks AutoNo.
        /// </summary>
        private void BTNo_CheckedChanged(object sender, System.EventArgs e) {
            BT_Status = false;
            AutoNo.Checked = true;
        }

        /// <summary>
        /// The Bluetooth and USB flags are kept exclusive: setting one clears the other.
        /// Open_Serial_Port and display_baud_rate test BT_Status first.
        /// </summary>
        private void BTYes_CheckedChanged(object sender, System.EventArgs e) {
            USB_Status = false;
            BT_Status = true;
        }

        private void USBYes_CheckedChanged(object sender, System.EventArgs e) {
            BT_Status = false;
            USB_Status = true;
        }

        private void USBNo_CheckedChanged(object sender, EventArgs e) {
            USB_Status = false;
            AutoNo.Checked = true;
        }

        /// <summary>
        /// Writes TestData starting at block StBlk, then reads it back in the same transmission.
        /// After a fixed 1 s wait, RfidResponse is compared with TestData to show Pass or Fail.
        /// </summary>
        private void RFWrite_Click(object sender, System.EventArgs e) {
            incoming = "";
            RfidMode = true;
            Display_Text("Writing 'Quavelor' to the RFID Ticket. To verify, will read back and display below.");
            // The write and the read go out as one string, so the read runs after the write. StBlk
            // and TestData come from the two text boxes through their TextChanged handlers.
            Transmit("<RFW1," + StBlk + ",0,4>" + TestData + "<RFR1," + StBlk + ",4,1>");
            System.Threading.Thread.Sleep(1000);
            // Whatever RfidResponse holds after 1 s is compared. A reply that arrives later counts
            // as Fail.
            if (RfidResponse == TestData)
                TxtStat.Text = "Pass";
            else
                TxtStat.Text = "Fail";
            // RfidMode and incoming are reset after the check so later received data is not taken
            // as an RFID reply.
            RfidMode = false;
            incoming = "";
        }

        private void RFRead_Click(object sender, System.EventArgs e) {
            Display_Text("The RFID Serial Number is ");
            Transmit("<RFSN2,1>");
        }

        /// <summary>
        /// Keeps StBlk in step with the text box on every edit. RFWrite_Click reads it as typed,
        /// without validation.
        /// </summary>
        private void TxtStBlk_TextChanged(object sender, System.EventArgs e) {
            StBlk = TxtStBlk.Text;
        }

        private void TxtTestData_TextChanged(object sender, System.EventArgs e) {
            TestData = TxtTestData.Text;
        }

        /// <summary>
        /// Restarts the Windows print spooler service. Both WaitForStatus calls have no timeout, so
        /// the UI thread blocks until each state is reached.
        /// </summary>
        private void BtnRestart_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            using (ServiceController serviceController1 = new ServiceController("Spooler")) {
                // Stop is requested only when the service is neither stopped nor already stopping.
                // Start is called once it has stopped.
                if (!serviceController1.Status.Equals(ServiceControllerStatus.Stopped)) {
                    if (!serviceController1.Status.Equals(ServiceControllerStatus.StopPending)) {
                        DisplayText("Stopping spooler...");
                        serviceController1.Stop();
                    }
                    // The wait also covers a service that was already stopping when the click
                    // came, so Start is never called while it is still shutting down.
                    serviceController1.WaitForStatus(ServiceControllerStatus.Stopped);
                }
                DisplayText("Restarting spooler...");
                serviceController1.Start();
                // "Done" is shown only after the service reports Running.
                serviceController1.WaitForStatus(ServiceControllerStatus.Running);
                DisplayText("Done");
            }
            this.Cursor = Cursors.Default;
        }

        private void CMDDev_Click(object sender, EventArgs e) {
            Process.Start("devmgmt.msc");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The port is shut down only on the disposing path, together with the designer
            // components.
            if (disposing && (components != null)) {
                port_shutdown();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clearing Current_Port marks the form as having no connection. port_open checks this
        /// after its switch and falls back to Initial_State.
        /// </summary>
        public void show_printer_offline() {
            Display_Text("Communication Failure - The printer associated with driver " + pd.PrinterSettings.PrinterName + " appears to be offline.");
            Display_Text("Make sure the printer is correctly setup and turned on.  Then select driver again.");
            Current_Port = "";
            printer_offline();
        }

        /// <summary>
        /// Only writes messages. The wording depends on whether the monitor option is on.
        /// </summary>
        public void show_driver_offline() {
            DisplayText("");
            DisplayText("Communication Failure - The printer associated with driver " + pd.PrinterSettings.PrinterName + " appears to be offline.");
            if (MonYes.Checked) {
                DisplayText("All open channels have been closed and monitoring of Printer_Info_6 dwStatus");
                DisplayText("and monitoring of Printer_Info_2 Status has been terminated as shown below.");
            }
            else
                DisplayText("All open channels have been closed.");
            DisplayText("");
            DisplayText("Make sure the printer is correctly setup and turned on.  Then select driver again.");
            DisplayText("OFFLINE");
        }

        /// <summary>
        /// Called from Monitor_Printer. It writes the message and turns the ready box red with
        /// "Printer Offline", but leaves Current_Port unchanged.
        /// </summary>
        public void show_spooler_offline() {
            DisplayText("");
            DisplayText("Communication Failure - The printer associated with driver " + pd.PrinterSettings.PrinterName + " appears to be offline.");
            DisplayText("To continue, make sure the printer is correctly setup and turned on.");
            Txtready.BackColor = System.Drawing.Color.Red;
            Txtready.Text = "Printer Offline";
        }

        /// <summary>
        /// Builds the message from the serial number currently shown in serial_number.
        /// </summary>
        public void show_hid_offline() {
            DisplayText("Communication Failure - The HID printer with serial number " + serial_number.Text + " appears to be offline.");
            DisplayText("Make sure the printer is correctly setup and turned on.  Then select the HID interface again.");
            DisplayText("OFFLINE");
        }

        /// <summary>
        /// Opens the interface named in Current_Port_Name. The switch sets Current_Port to
        /// "Driver", "HID", "IP", "PAR", "SER", "USB" or "" for failure, and the blocks after the
        /// switch configure the UI from that value. An empty result always ends in Initial_State.
        /// </summary>
        public void port_open() {
            int h = 0;
            string hid = "", msg;

            // The old channel is closed and the connection state cleared before anything is
            // opened, so a failed open never leaves the earlier port active.
            port_shutdown();

            Current_Port = "";
            driver_flag = false;

            serial_number.Text = "";
            IP_Address.Text = "";
            Txtready.BackColor = System.Drawing.Color.White;
            Txtready.Text = "";
            FrmUSB.Enabled = false;
            FrmEth.Enabled = false;
            Txtinterface.Text = Current_Port_Name;
            label1.Text = "Current Port";
            lstResult.ForeColor = System.Drawing.Color.Black;

            // The result list is cleared here, so messages from the previous connection do not
            // carry over.
            Clear_Display();

            FrmParallel.BackColor = background_default;
            FrmSerial.BackColor = background_default;
            FrmUSB.BackColor = background_default;
            FrmEth.BackColor = background_default;

            // These four buttons start enabled. The driver branches turn them off again for
            // unidirectional links.
            CmdS1.Enabled = true;
            CmdS2.Enabled = true;
            CmdFaa.Enabled = true;
            CMDQR.Enabled = true;

            // A PortAccess object is constructed for COM1 to COM8 before the switch runs.
            if ((Current_Port_Name == "COM1") || (Current_Port_Name == "COM2") || (Current_Port_Name == "COM3") || (Current_Port_Name == "COM4") || (Current_Port_Name == "COM5") || (Current_Port_Name == "COM6") || (Current_Port_Name == "COM7") || (Current_Port_Name == "COM8")) {
                Serial_Port.PortAccess port = new Serial_Port.PortAccess(this);
            }

            switch (Current_Port_Name) {
                case "Printer Driver":
                    // The highest checked mode option wins: 3, then 2, then 1, and 0 when none is
                    // checked.
                    if (DRMode3.Checked) 
                        DRMode = 3;
                    else if (DRMode2.Checked)
                        DRMode = 2;
                    else if (DRMode1.Checked)
                        DRMode = 1;
                    else
                        DRMode = 0;

                    // Cancelling the dialog shows "No Driver selected" and leaves Current_Port
                    // empty, which leads to Initial_State after the switch.
                    pd = new System.Windows.Forms.PrintDialog();
                    pd.PrinterSettings = new System.Drawing.Printing.PrinterSettings();

                    if (pd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                        Current_Port = "Driver";
                        driver_flag = true;
                        Txtinterface.Text = pd.PrinterSettings.PrinterName;
                        label1.Text = "Current Driver";
                        CmdProperties.Enabled = true;
                        RawPrinterHelper raw = new RawPrinterHelper(this);
                        // Result 2 leads to the bidirectional checks, 1 to a unidirectional link
                        // and 3 to the printer-offline path. Any other value is treated as no
                        // communication.
                        int res = RawPrinterHelper.Open_Printer(pd.PrinterSettings.PrinterName);

                        if (res == 2) {
                            // The link counts as bidirectional when the driver is one of the three
                            // listed types or a read handle was opened. Otherwise it falls back to
                            // the unidirectional branch.
                            if (Current_Driver_Type == Quavelor_Spooler_Driver1 || Current_Driver_Type == Quavelor_Spooler_Driver3 || Current_Driver_Type == Quavelor_Standard_Driver1 || RawPrinterHelper.Read_Printer_Handle.ToInt64() != 0) {
                                checking_for_data = true;
                                // Only the three listed driver types allow status monitoring. For
                                // other drivers an active monitor option is switched to No before
                                // its box is disabled.
                                if (Current_Driver_Type == Quavelor_Spooler_Driver1 || Current_Driver_Type == Quavelor_Spooler_Driver3 || Current_Driver_Type == Quavelor_Standard_Driver1) {
                                    MonitorBox.Enabled = true;
                                }
                                else {
                                    if (MonYes.Checked)
                                        MonNo.Checked = true;
                                    MonitorBox.Enabled = false;
                                }
                                // The read thread starts only on this bidirectional path.
                                RawPrinterHelper.start_stop_read_thread();
                                if (Current_Driver_Type == Quavelor_Spooler_Driver3)
                                    Display_Text("Monitor communication has been established with network driver " + pd.PrinterSettings.PrinterName);
                                else if (Direct) {
                                    Display_Text("Direct Bidirectional communication has been established with driver " + pd.PrinterSettings.PrinterName);
                                    CmdPDF.Enabled = false;
                                }
                                else {
                                    Display_Text("Spooled Bidirectional communication has been established with driver " + pd.PrinterSettings.PrinterName);
                                    CmdPDF.Enabled = true;
                                }
                            }
                            else {
                                CmdS1.Enabled = false;
                                CmdS2.Enabled = false;
                                CmdFaa.Enabled = false;
                                CMDQR.Enabled = false;
                                Display_Text("Unidirectional communication has been established with driver " + pd.PrinterSettings.PrinterName);
                                CmdPDF.Enabled = true;
                            }
                        }
                        else if (res == 1) {
                            CmdS1.Enabled = false;
                            CmdS2.Enabled = false;
                            CmdFaa.Enabled = false;
                            CMDQR.Enabled = false;
                            Display_Text("Unidirectional communication has been established with driver " + pd.PrinterSettings.PrinterName);
                            CmdPDF.Enabled = true;
                        }
                        else {
                            say(parent_dir + "\\comm.wav");
                            // Result 3 goes through show_printer_offline, which clears
                            // Current_Port. Other failure codes clear it directly.
                            if (res == 3)
                                show_printer_offline();
                            else {
                                Display_Text("Communication Failure - No communication has been established with network driver " + pd.PrinterSettings.PrinterName);
                                Current_Port = "";
                            }
                        }
                        // connection_type takes the driver type for every result once a printer
                        // was chosen, including the failure results.
                        connection_type = Current_Driver_Type;
                    }
                    else {
                        MessageBox.Show("No Driver selected");
                        connection_type = "";
                    }
                    break;

                case "USB - HID Mode":
                    FrmUSB.BackColor = active_frame_color;
                    Current_Port = "HID";
                    checking_for_data = true;
                    USBHID.HIDDevice HID = new USBHID.HIDDevice(this);
                    // scanner returns how many printers were found. The first entry in
                    // Printer_Table is the one tried. When none are found, Current_Port is cleared
                    // and the form returns to Initial_State.
                    h = scanner();
                    if (h > 0) {
                        hid = Printer_Table[0].SerialNumber.ToString();
                        if (USBHID.HIDDevice.Find_HIDs(Printer_Table[0].SerialNumber) == 1) {
                            serial_number.Enabled = true;
                            FrmUSB.Enabled = true;
                            // The pick button is offered only when more than one HID printer was
                            // found.
                            if (h > 1)
                                CmdPick.Enabled = true;
                            else
                                CmdPick.Enabled = false;
                            msg = "HID Printer with serial number " + hid + " is currently selected.";
                            printer_ready();
                            Display_SN(hid);
                            connection_type = "HID Direct";
                        }
                        else {
                            // The HID device was listed but could not be opened, so the port is
                            // closed and the connection cleared.
                            port_shutdown();
                            msg = "HID Printer with serial number " + hid + " was not found.";
                            printer_not_found();
                            connection_type = "";
                            Current_Port = "";
                        }
                        Display_Text(msg);
                    }
                    else
                        Current_Port = "";
                    break;

                case "ETHERNET":
                    FrmEth.BackColor = active_frame_color;
                    Current_Port = "IP";
                    IP_Address.Text = "10.0.0.192";
                    FrmEth.Enabled = true;
                    // The Ethernet case only prepares the address field. The connection itself is
                    // made later through the Ping and Connect controls.
                    Display_Text("To connect through an Ethernet port, please enter the printer IP address as shown, WITHOUT leading zeros.");
                    Display_Text("If you are unsure of the IP Address assigned in the printer, press the TEST button on the printer");
                    Display_Text("to generate a printer test ticket.  The printer's current IP Address will be displayed on the ticket.");
                    Display_Text("Once entered, click 'Ping' to test the IP address.  Click 'Connect' to establish communication with the printer.");
                    connection_type = "Ethernet Direct";
                    break;

                case "LPT1":
                case "LPT2":
                case "LPT3":
                case "LPT4":
                    // Current_Port becomes "PAR" only if Init succeeds. On failure it stays empty
                    // and the form falls back to Initial_State.
                    ParallelPort.PortAccess port = new ParallelPort.PortAccess(this);
                    if (port.Init(Current_Port_Name)) {
                        FrmParallel.BackColor = active_frame_color;
                        Current_Port = "PAR";
                        FrmParallel.Enabled = true;
                        connection_type = "Parallel Direct";
                        msg = "Successfully connected to parallel port " + Current_Port_Name;
                    }
                    else {
                        msg = "Could not connect to parallel port " + Current_Port_Name;
                        port_shutdown();
                    }
                    Display_Text(msg);
                    break;

                case "COM1":
                case "COM2":
                case "COM3":
                case "COM4":
                case "COM5":
                case "COM6":
                case "COM7":
                case "COM8":
                    FrmSerial.BackColor = active_frame_color;
                    // Current_Port is set to "SER" after Open_Serial_Port returns, whether or not
                    // a baud rate was found, since that method may leave setup to the FrmComm
                    // window.
                    Open_Serial_Port();
                    Current_Port = "SER";
                    FrmSerial.Enabled = true;
                    connection_type = "Serial Direct";
                    break;

                case "USB - Print":
                    checking_for_data = true;
                    USBPrintingSupport.USBPrinter usb = new USBPrintingSupport.USBPrinter(this);
                    // A failed Connect leaves Current_Port empty, so the form returns to
                    // Initial_State.
                    if (usb.Connect()) {
                        printer_ready();
                        Current_Port = "USB";
                        connection_type = "Direct USB Printing Support";
                        msg = "Successfully connected to Quavelor Systems printer. A connection is now established directly with the USB Printing Support driver.";
                    }
                    else {
                        msg = "Could not find a Quavelor Systems printer in Print mode. Ensure USB Device Type is set to Printer, then retry connection.";
                        port_shutdown();
                    }
                    DisplayText(msg);
                    break;


                // Any name not handled above clears the connection and the interface text.
                default:
                    Current_Port = "";
                    Txtinterface.Text = "";
                    connection_type = "";
                    break;
            }

            // Shows the connection type chosen in the switch. It is empty after any failure.
            TxtStatus.Text = connection_type;

            // Every failure path ends here with an empty Current_Port. The form is reset and none
            // of the per-interface setup below runs.
            if (Current_Port == "") {
                Initial_State();
                return;
            }
            if (Current_Port == "Driver") {
                printer_ready();
                Enable_General(true);
            }
            if (Current_Port == "PAR") {
                printer_ready();
                Enable_General(true);
                Enable_Serial(false);
                FrmUSB.Enabled = false;
                FrmEth.Enabled = false;
                FrmStatus.Enabled = true;
                CmdRead.Enabled = true;
            }
            // Ethernet keeps the general controls disabled, because no connection exists until
            // Connect is used.
            if (Current_Port == "IP") {
                Enable_General(false);
                Enable_Serial(false);
                FrmEth.Enabled = true;
                FrmUSB.Enabled = false;
                OptNo.Checked = true;
                wait_status = false;
                FrmStatus.Enabled = false;
            }
            if (Current_Port == "HID") {
                if (h > 0) {
                    Enable_General(true);
                    Enable_Serial(false);
                    FrmUSB.Enabled = true;
                    FrmEth.Enabled = false;
                    OptNo.Checked = true;
                    wait_status = false;
                    FrmStatus.Enabled = false;
                    CmdRead.Enabled = false;
                }
            }
            if (Current_Port == "SER") {
                Enable_General(true);
                Enable_Serial(true);
                FrmUSB.Enabled = false;
                FrmEth.Enabled = false;
                OptNo.Checked = true;
                wait_status = false;
                FrmStatus.Enabled = false;
                CmdRead.Enabled = false;
                // The serial indicators are re-initialised after Enable_Serial(true) has made
                // their shapes visible.
                Serial_Port.PortAccess.light_init();
            }
            if (Current_Port == "USB") {
                Enable_General(true);
                Enable_Serial(false);
                FrmUSB.Enabled = false;
                FrmEth.Enabled = false;
                OptNo.Checked = true;
                wait_status = false;
                FrmStatus.Enabled = false;
                CmdRead.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the form to its "no printer selected" state and prints the start-up instructions.
        /// port_open calls it whenever a connection attempt ends with an empty Current_Port.
        /// </summary>
        public void Initial_State() {
            LstInterface.Text = "Select A Printer";
            Txtinterface.Text = "";
            Txtready.Text = "";
            serial_number.Text = "";
            Txtready.BackColor = System.Drawing.Color.White;
            IP_Address.Text = "";
            TxtBaud.Text = "";
            TxtBits.Text = "";
            TxtParity.Text = "";

            CmdHelp.Enabled = true;
            LstInterface.Enabled = true;
            Enable_General(false);
            FrmSerial.Enabled = true;
            NegotiateBox.Enabled = true;
            AutoNo.Enabled = true;
            AutoYes.Enabled = true;
            FrmEth.Enabled = false;
            FrmParallel.Enabled = false;
            FrmSound.Enabled = true;
            FrmStatus.Enabled = false;
            FrmUSB.Enabled = false;
            FrmParallel.BackColor = background_default;
            FrmSerial.BackColor = background_default;
            FrmUSB.BackColor = background_default;
            FrmEth.BackColor = background_default;
            Enable_Serial(false);
            // The results are shown in red in this state. port_open sets them back to black.
            lstResult.ForeColor = System.Drawing.Color.Red;
            Display_Text("This tool is intended for Quavelor Systems customers to configure and test a Quavelor Systems printer.  Communication can take place through ");
            Display_Text("a Quavelor Systems printer driver or at the interface level via a serial, parallel, Ethernet or USB/HID port without a printer ");
            Display_Text("driver installed.  Choose the printer driver or interface based upon how the printer is currently installed.");
            Display_Text(" ");
            Display_Text("Start by clicking on 'Select a Printer' drop down menu in the top/left corner of this application.");
            Display_Text("Next pick a printer driver or the printer interface desired.");
        }

        /// <summary>
        /// Enables or disables the operation, configuration and RFID groups together with the four
        /// command buttons. port_open's driver branches set those buttons separately before this
        /// runs.
        /// </summary>
        private void Enable_General(bool status) {
            FrmOperation.Enabled = status;
            FrmConfiguration.Enabled = status;
            FrmRfid.Enabled = status;

            CmdS1.Enabled = status;
            CmdS2.Enabled = status;
            CmdFaa.Enabled = status;
            CMDQR.Enabled = status;
        }

        /// <summary>
        /// Toggles the serial settings fields and labels, and shows or hides the signal-line
        /// shapes.
        /// </summary>
        private void Enable_Serial(bool status) {
            TxtBaud.Enabled = status;
            TxtBits.Enabled = status;
            TxtParity.Enabled = status;
            LblSer.Enabled = status;
            LblCTS.Enabled = status;
            LblDTR.Enabled = status;
            LblTD.Enabled = status;
            LblRD.Enabled = status;
            LblDSR.Enabled = status;
            LblCD.Enabled = status;
            LblRTS.Enabled = status;
            ShpCTS.Visible = status;
            ShpDTR.Visible = status;
            ShpTD.Visible = status;
            ShpRD.Visible = status;
            ShpDSR.Visible = status;
            ShpCD.Visible = status;
            ShpRTS.Visible = status;
        }

        /// <summary>
        /// Automatic baud detection runs only when AutoYes is checked. If detection is off or
        /// fails, Bluetooth opens at 115200 N 8, serial over USB at 9600 N 8, and a plain serial
        /// port opens the FrmComm window so the settings can be entered.
        /// </summary>
        public void Open_Serial_Port() {
            bool rc = false;

            if (BT_Status)
                Display_Text("To connect to Bluetooth through serial port " + Txtinterface.Text + " it is necessary to establish communication using the Bluetooth baud rate of the printer.");
            else if (USB_Status)
                Display_Text("To connect using Serial over USB through virtual serial port " + Txtinterface.Text + " it is necessary to set the virtual COM port to Baud Rate 9600, None, 8 even though USB port does not use it.");
            else
                Display_Text("To connect through serial port " + Txtinterface.Text + " it is necessary to establish communication using the baud rate of the printer.");
            if (AutoYes.Checked) {
                Display_Text("This application will attempt to determine that automatically.  If unable to establish communication automatically");
                Display_Text("you will be prompted for the information.  If you are unsure of the Baud Rate setting in the printer, press the TEST button on ");
                Display_Text("the printer to generate a printer test ticket.  The printer's current Baud Rate information will be displayed on the ticket.");
                rc = Serial_Port.PortAccess.Find_Baud(Txtinterface.Text);
            }
            // display_baud_rate runs only after successful detection. The fixed Bluetooth and USB
            // opens below do not call it.
            if (rc)
                display_baud_rate();
            else {
                // A port left open by a failed detection attempt is closed before it is reopened
                // with fixed settings.
                port_shutdown();
                if (BT_Status) {
                    Current_Baud = "115200";
                    Current_Parity = "N";
                    Current_Bits = "8";

                    rc = Serial_Port.PortAccess.Open_Serial(Current_Port_Name, Current_Baud, Current_Parity, Current_Bits);
                }
                else if (USB_Status) {
                    Current_Baud = "9600";
                    Current_Parity = "N";
                    Current_Bits = "8";

                    rc = Serial_Port.PortAccess.Open_Serial(Current_Port_Name, Current_Baud, Current_Parity, Current_Bits);
                }
                else {
                    // FrmComm is shown modeless, so this method returns before the settings are
                    // entered.
                    FrmComm comm = new FrmComm(this);
                    comm.Show();
                }
            }
        }

        /// <summary>
        /// Bluetooth and USB show fixed values. A plain serial port shows the settings found by
        /// Serial_Port.PortAccess.
        /// </summary>
        public void display_baud_rate() {
            if (BT_Status) {
                TxtBaud.Text = "460800";
                TxtParity.Text = "None";
                TxtBits.Text = "8";
            }
            else if (USB_Status) {
                TxtBaud.Text = "9600";
                TxtParity.Text = "None";
                TxtBits.Text = "8";
            }
            else {
                TxtBaud.Text = Serial_Port.PortAccess.baud.ToString();
                TxtParity.Text = Serial_Port.PortAccess.parity.ToString();
                TxtBits.Text = Serial_Port.PortAccess.databits.ToString();
            }

            Display_Text("Successfully opened " + Current_Port_Name + " with rate " + TxtBaud.Text);

            // The shown values are copied into Current_Baud, Current_Bits and Current_Parity.
            // Display_INV reads Current_Baud to choose its response wait.
            Current_Baud = TxtBaud.Text;
            Current_Bits = TxtBits.Text;
            Current_Parity = TxtParity.Text;

            // The indicators are re-initialised and the printer is marked ready only after the
            // settings have been recorded.
            Serial_Port.PortAccess.light_init();
            printer_ready();
        }

        /// <summary>
        /// Clears the result list and the pass/fail box.
        /// </summary>
        public void Clear_Display() {
            lstResult.Items.Clear();
            TxtStat.Text = "";
        }
    }
}
