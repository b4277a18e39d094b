/*
 * Handles the main form's command buttons and option buttons, and holds the routines they share:
 * picking and downloading files, resetting the connection after an update, turning received status
 * bytes into messages and sounds, and showing help text. Most buttons store a number in
 * choice_index and then open a helper form without waiting, or open a file dialog. A chosen file
 * goes from select_file to getfilename and then to download_file, which picks a sender by file
 * type. Firmware and font downloads turn Report_Status off until reset has run. Establish_Status
 * reads the shared incoming text and uses speaking and recovery to decide which sounds play.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using USBHID;

namespace customer_interfaces
{
    public partial class FrmQuavelor : Form
    {
        /// <summary>
        /// Sets choice_index to 3 and opens FrmNum without waiting. Seven other handlers here open
        /// the same FrmNum, with choice_index 10, 13, 14, 15, 18, 19 or 25, so the index must be
        /// stored before the form is created. Show returns at once, so this handler has finished
        /// before any number is entered.
        /// </summary>
        private void CmdValue_Click(object sender, EventArgs e)

        {
            choice_index = 3;
            FrmNum frmn = new FrmNum(this);
            frmn.Show();
        }

        /// <summary>
        /// Sends the literal tag &lt;p&gt;, which this button's help text describes as the FGL form
        /// feed. Transmit receives the three-character string exactly as built here.
        /// </summary>
        private void CmdFGLFF_Click(object sender, EventArgs e)
        {
            string FGLFF = "<p>";
            choice_index = 4;
            Transmit(FGLFF);
        }

        /// <summary>
        /// Sends the single character held in FF. The help text for this button calls it ASCII 12,
        /// the PCL form feed, in contrast to the FGL &lt;p&gt; tag that CmdFGLFF_Click sends.
        /// </summary>
        private void CmdPCLFF_Click(object sender, EventArgs e)
        {
            choice_index = 5;			// send ff
            Transmit(FF.ToString());

        }

        /// <summary>
        /// Firmware update. Current_File_Type is set to bin before either branch, because on an
        /// ETHERNET connection the work goes to FrmEthDown, which receives only this form. On any
        /// other port select_file opens a .bin dialog. With a count of 1, download_file then sends
        /// the file in uc mode and calls reset.
        /// </summary>
        private void CmdFirm_Click(object sender, EventArgs e)
        {
            choice_index = 6;
            Current_File_Type = "bin";
            if (Current_Port_Name == "ETHERNET")
            {
                FrmEthDown d = new FrmEthDown(this);
                d.Show();
            }
            else
            { select_file("bin", 1); }
        }

        /// <summary>
        /// Uses the same split as CmdFirm_Click, here for the resident font file. ETHERNET goes
        /// through FrmEthDown with Current_File_Type set to fnt. Other ports pick a .fnt file,
        /// which download_file sends in uf mode before it calls reset.
        /// </summary>
        private void CmdFont_Click(object sender, EventArgs e)
        {
            choice_index = 7;
            Current_File_Type = "fnt";
            if (Current_Port_Name == "ETHERNET")		  // use choice index in FrmNum
            {
                FrmEthDown d = new FrmEthDown(this);
                d.Show();
            }
            else
            { select_file("fnt", 1); }
        }

        /// <summary>
        /// The FrmGraphics instance is kept in fg rather than in a local, so reset can later close
        /// it and set fg back to null after a firmware or font download. Opening it a second time
        /// replaces the reference with the newer form.
        /// </summary>
        private void CmdGraph_Click(object sender, EventArgs e)
        {
            choice_index = 8;
            fg = new FrmGraphics(this);
            fg.Show();

        }

        /// <summary>
        /// The type * matches no case in select_file, so the dialog shows all files. It also
        /// matches no case in download_file, so the file is sent once through the default branch
        /// with download_binary_file.
        /// </summary>
        private void CmdOther_Click(object sender, EventArgs e)
        {
            choice_index = 9;
            select_file("*", 1);
        }

        private void CmdExpFlash_Click(object sender, EventArgs e)
        {
            choice_index = 10;
            FrmNum frmn = new FrmNum(this);
            frmn.Show();
        }
        /// <summary>
        /// Opens FrmChoice with index 11. CmdFGLProc_Click, CmdEthernet_Click and CmdParallel_Click
        /// open the same form with 13, 16 and 17. In the code shown, choice_index is the only thing
        /// that tells these four commands apart.
        /// </summary>
        private void CmdReturnStatus_Click(object sender, EventArgs e)
        {
            choice_index = 11;
            FrmChoice fc = new FrmChoice(this);
            fc.Show();
        }

        /// <summary>
        /// Unlike the other command handlers, this one opens FrmComm without changing choice_index,
        /// so the value left by the previous command stays in place.
        /// </summary>
        private void CmdSerial_Click(object sender, EventArgs e)
        {
            FrmComm fc = new FrmComm(this);
            fc.Show();
        }

        private void CmdFGLProc_Click(object sender, EventArgs e)
        {
            choice_index = 13;
            FrmChoice fc = new FrmChoice(this);
            fc.Show();
        }

        private void Cmd40_Click(object sender, EventArgs e)
        {
            choice_index = 14;
            FrmNum frmn = new FrmNum(this);
            frmn.Show();

        }

        private void Cmd20_Click(object sender, EventArgs e)
        {
            choice_index = 15;
            FrmNum frmn = new FrmNum(this);
            frmn.Show();
        }

        private void CmdEthernet_Click(object sender, EventArgs e)
        {
            choice_index = 16;
            FrmChoice fc = new FrmChoice(this);
            fc.Show();
        }

        private void CmdParallel_Click(object sender, EventArgs e)
        {
            choice_index = 17;
            FrmChoice fc = new FrmChoice(this);
            fc.Show();
        }

        private void CmdEstDef_Click(object sender, EventArgs e)
        {
            choice_index = 18;
            FrmNum frmn = new FrmNum(this);
            frmn.Show();
        }

        private void CmdChangeSN_Click(object sender, EventArgs e)
        {
            choice_index = 19;
            FrmNum frmn = new FrmNum(this);
            frmn.Show();
        }

        /// <summary>
        /// Sends the clear command at once. No confirmation form comes between the click and the
        /// bytes reaching the printer.
        /// </summary>
        private void CmdClrDls_Click(object sender, EventArgs e)
        {
            choice_index = 20;
            clear_download_space();
        }

        private void CmdTTF_Click(object sender, EventArgs e)
        {
            choice_index = 21;
            FrmTTF frmttf = new FrmTTF(this);
            frmttf.Show();
        }

        /// <summary>
        /// The help path is built from parent_dir, so establish_directories must have set it before
        /// this runs. ActiveForm is whichever form of the application is active at the moment, and
        /// it becomes the owner of the help window.
        /// </summary>
        private void CmdHelp_Click(object sender, EventArgs e)
        {
            string fn = "file:" + parent_dir + BACKSLASH + "configureboca.chm";
            var senderControl = ActiveForm as Control;
            Help.ShowHelp(senderControl, fn);
        }

        /// <summary>
        /// parent_dir is the current directory with its last path part removed. For example,
        /// C:\app\bin gives C:\app. The help file and .wav files are looked for there. The path is
        /// split at the system's directory separator (a backslash on Windows); if it has none,
        /// parent_dir is left as it was.
        /// </summary>
        private void establish_directories()
        {
            char separator = Path.DirectorySeparatorChar;
            current_child_dir = Environment.CurrentDirectory;

            // LastIndexOf returns -1 when there is no separator, which is why parent_dir is
            // assigned only inside the test. For a root such as C:\ the separator sits at index 2,
            // so parent_dir becomes C:.
            int last_separator = current_child_dir.LastIndexOf(separator);
            if (last_separator > -1)
            {
                parent_dir = current_child_dir.Substring(0, last_separator);
            }
        }

        private void CmdSpHead_Click(object sender, EventArgs e)
        {
            choice_index = 23;

            FrmSpHead frmsh = new FrmSpHead(this);
            frmsh.Show();
        }

        /// <summary>
        /// Index 22 goes with the WiFi form here and 23 with the special head form above. Each
        /// index is stored before its form is created, as with the other commands.
        /// </summary>
        private void CmdWifi_Click(object sender, EventArgs e)
        {
            choice_index = 22;
            FrmWiFi frmwifi = new FrmWiFi(this);
            frmwifi.Show();
        }
        /// <summary>
        /// Enables the help context menu each time it opens, so its Help item can be used from any
        /// control that carries this menu.
        /// </summary>
        private void contextMenuHelp_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.contextMenuHelp.Enabled = true;
        }
        /// <summary>
        /// SourceControl is the control on which the context menu was opened, so that control's
        /// visible caption becomes the key passed to helper. A button whose Text is changed will no
        /// longer match its help entry.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String msg = "";

            msg = contextMenuHelp.SourceControl.Text;

            helper(msg);
        }
        /// <summary>
        /// Clears the message area, then writes the help lines for the caption passed in. Matching
        /// uses the exact caption string, including case and spacing, so a caption such as Send
        /// Text must appear word for word as a case label. A caption with no entry falls to the
        /// default case, which shows a message box naming it instead of writing to the message
        /// area.
        /// </summary>
        private void helper(string which_button)
        {

            Clear_Display();
            switch (which_button)
            {
                case "FGL Test Ticket":
                    Display_Text("");
                    Display_Text("The FGL Test Ticket button allows this application to send any of a series of tickets to the printer.");
                    Display_Text("These test tickets demonstrate capability and also contain information about the printer.");

                    break;


                case "PCL Test Ticket":
                    Display_Text("");

                    Display_Text("The PCL Test Ticket button allows this application to send any of a series of tickets to the printer.");
                    Display_Text("These test tickets demonstrate capability and also contain information about the printer.");

                    break;
                case "Graphics":
                    Display_Text("");

                    Display_Text("The Graphics button allows this application to print a monochrome PCX or BMP as a test.");
                    Display_Text("Also the function to download logos (graphic files) into Flash memory can be performed here.");
                    break;
                case "FGL Form Feed":
                    Display_Text("");
                    Display_Text("The FGL Form Feed button allows this application to send the string <p> to the printer.");
                    Display_Text("This will cause a ticket to be ejected from the FGL printer as a quick and easy communication test.");
                    break;
                case "PCL Form Feed":
                    Display_Text("");

                    Display_Text("The PCL FORM FEED button allows this application to send the ASCII value 12 to the printer.");
                    Display_Text("This will cause a ticket to be ejected from the PCL (HP emulation) printer as a quick and easy communication test.");

                    break;
                case "Send Text":
                    Display_Text("");

                    Display_Text("The SEND TEXT button allows the user to enter text to be printed or text commands for the printer to execute.");
                    Display_Text("For an FGL printer enter the following:  <RC100,100><F11>This is a test.<p>  and then click Send.");
                    Display_Text("For a PCL printer enter the following:  This is a test  and then click Send.  Finally click the Send PCL form feed button.");

                    break;
                case "Send 2 Byte Text":
                    Display_Text("");

                    Display_Text("The SEND 2 BYTE TEXT button allows the user to enter 2 byte text to be printed or text commands for the printer");
                    Display_Text("to execute.  This option supports the use of Resident True Type Fonts (RTF), Downloaded True Type Fonts (TTF)");
                    Display_Text("and Downloaded Soft Fonts (SF).  The FrmTwoBytes screen also allows a users to select a two byte text file.");

                    break;
                case "Read Status":
                    Display_Text("");

                    Display_Text("The READ STATUS button allows the application to read the status from the printer buffer.  This only works");
                    Display_Text("on a port with bi-directional communication enabled and Return Status on for that port.  A printer driver");
                    Display_Text("installed on the same port will prevent the status value from being read.");
                    break;
                case "Send ASCII Value":
                    Display_Text("");

                    Display_Text("The SEND ASCII VALUE button will allow a user to send an unprintable character to the printer.");
                    Display_Text("Unprintable characters such as a PCL form feed (12) or horizontal tab (9) perform a function.");

                    break;
                case "Clr Download Space":
                    Display_Text("");

                    Display_Text("The CLR DOWNLOAD SPACE button will allow the user to empty the 'User Download Space' in the");
                    Display_Text("printer flash memory of all previously downloaded logos, soft fonts and True Type Fonts.");
                    Display_Text("");

                    break;
                case "Inventory Report":
                    Display_Text("");

                    Display_Text("The Inventory Report button allows the user to generate a report showing downloaded logos and fonts");
                    Display_Text("currently in the printer flash memory in 'User Download Space'.  This report is best generated on a");
                    Display_Text("serial or Ethernet port as well as USB with a printer driver installed.  Format issues exist on USB/HID port.");

                    break;
                case "Download Font Files":
                    Display_Text("");

                    Display_Text("The DOWNLOAD FONT FILES button allows the user to choose Soft Font or True Type Font files on the PC and load them");
                    Display_Text("into the printer flash memory in 'User Download Space'.  The user can assign an ID number or allow the printer to use");
                    Display_Text("the next available ID number in the sequence.  Preloading fonts enables FGL printers to quickly print most any");
                    Display_Text("font using FGL commands <SF#> or <TTF#,#> with or without the use of a printer driver.");
                    break;
                case "Download Other Files":
                    Display_Text("");

                    Display_Text("The DOWNLOAD OTHER FILES button allow the user to send text files which need no preprocessing.");
                    Display_Text("Also driver output files and compound graphics files with embedded FGL commands can be sent to");
                    Display_Text("the printer this way.");

                    break;
                case "Get Serial Number":
                    Display_Text("");

                    Display_Text("The GET SERIAL NUMBER button allows the user to poll the printer for the factory serial number.");
                    Display_Text("Bi-directional communication is required for the answer to be returned from the printer and displayed here in the message area.");
                    break;
                case "Set Path":
                    Display_Text("");

                    Display_Text("The SET PATH button allows the user to choose one of seven possible paths on a multi-path");
                    Display_Text("Quavelor Systems printers");
                    break;
                case "Update Firmware":
                    Display_Text("");

                    Display_Text("The UPDATE FIRMWARE button allows the user to update the printer with a newer version of code.");
                    Display_Text("The 'bin' file necessary for this process can be emailed to the user from Quavelor Systems when needed.");
                    break;
                case "Update Font":
                    Display_Text("");

                    Display_Text("The UPDATE FONT button allows the user to update the printer with a newer version of resident fonts.");
                    Display_Text("The 'fnt' file necessary for this process can be emailed to the user from Quavelor Systems when needed.");
                    break;
                case "Upgrade to 46":
                    Display_Text("");

                    Display_Text("The UPGRADE TO 46 button allows the user upgrade a 20's non-graphic printer to a 40's graphic");
                    Display_Text("capable printer with the use of a license code emailed to the user from Quavelor Systems when needed.");
                    break;
                case "Downgrade to 26":
                    Display_Text("");

                    Display_Text("The DOWNGRADE TO 26 button allows the user downgrade a 40's graphic printer to a 20's non-graphic");
                    Display_Text("capable printer with the use of a license code emailed to the user from Quavelor Systems when needed.");
                    break;
                case "Establish New Default":
                    Display_Text("");

                    Display_Text("The ESTABLISH NEW DEFAULT button allows the user to permanently alter the Factory Default settings");
                    Display_Text("put into place by Quavelor Systems.");
                    break;
                case "Change Serial #":
                    Display_Text("");

                    Display_Text("The CHANGE SERIAL # button allows the user to permanently alter the Factory serial number burned");
                    Display_Text("into the printer by Quavelor Systems.  A password will be provided by Quavelor Systems when needed.");
                    Display_Text("");

                    break;
                case "Change Ticket Width":
                    Display_Text("");

                    Display_Text("The CHANGE TICKET WIDTH button gives the user the ability to change stock sizes in adjustable printers ");
                    Display_Text("and tell the printer with a 'Special Head' command the width of the new stock.");
                    Display_Text("The length of the stock is measured by the printer at power up or reset.");
                    break;
                case "Enable Exp Flash":
                    Display_Text("");

                    Display_Text("The ENABLE EXPANSION FLASH button gives the user the ability to turn on extra flash memory in ");
                    Display_Text("certain model Quavelor Systems printer, such as when upgrading a 26 model to a 46 model.");
                    break;
                case "Enable Return Status":
                    Display_Text("");

                    Display_Text("The ENABLE RETURN STATUS button allows the user to enable/disable the bi-directional printer's ability to");
                    Display_Text("to return printer status such as Ticket ACK and Out of Stock on the USB, serial and parallel ports.");
                    break;
                case "Enable FGL for PCL":
                    Display_Text("");

                    Display_Text("The ENABLE FGL FOR PCL button is used to temporarily put a PCL printer into a mode that allows it to");
                    Display_Text("accept a subset of the FGL command language.  This can be used for configuring a PCL printer when necessary.");
                    break;
                case "Enable Ethernet":
                    Display_Text("");

                    Display_Text("The ENABLE ETHERNET button allows the user to enable/disable the Ethernet inteface in one of multiple");
                    Display_Text("possible IP communication protocols such as DHCP, Sub, Gate and diagnostic mode.");
                    break;
                case "Enable Bi-Di Parallel":
                    Display_Text("");

                    Display_Text("The ENABLE BI-DI PARALLEL button allows the user the ability to enable/disable the bi-directional communication feature of the printer on the parallel port.");
                    Display_Text("A Quavelor Systems printer is typically shipped with this feature disabled.  For the users that wish to take advantage");
                    Display_Text("of this feature this makes it easy to turn it on.");

                    break;
                case "Set Serial Baud Rate":
                    Display_Text("");

                    Display_Text("The Set Serial Baud Rate button allows the user to select the serial port communication rates for");
                    Display_Text("the printer.  This application will first set the communication rates in the printer and then set");
                    Display_Text("the communication rates for the PC's serial port (com1, com2...) to the same values.");
                    break;
                case "Setup WiFi":
                    Display_Text("");

                    Display_Text("The Setup WiFi button will enable the user to setup a Quavelor Systems printer on a local network.");
                    Display_Text("To use the wireless capabilities in FGL and PCL 26/46 model printers equipped with a wireless interface, it will first");
                    Display_Text("be necessary to setup the printer with information and security settings that match the wireless settings of the local");
                    Display_Text("wireless server/router.  To configure the printer with the correct security settings, it is necessary to acquire these");
                    Display_Text("settings directly from the wireless server/router or see your network administrator.  Also to initially configure");
                    Display_Text("the wireless settings it will be required to temporarily connect a cable between the printer and a PC.");
                    break;
                case "Scan":
                    Display_Text("");

                    Display_Text("The SCAN button allows this application to scan the PC for all Quavelor Systems USB printers in HID mode.");
                    Display_Text("All found will be listed and communication will be established with one on the list.");
                    break;
                case "Pick":
                    Display_Text("");

                    Display_Text("The PICK button allows the user to choose a specific Quavelor Systems USB printers in HID mode by entering");
                    Display_Text("the serial number for the printer desired. Communication will be established with that printer.");
                    break;
                case "Status":
                    Display_Text("");

                    Display_Text("The STATUS button allows this application to read the USB inteface for communication status of the");
                    Display_Text("currently selected Quavelor Systems USB printer in HID mode. The possible status values returned are");
                    Display_Text("'Ready', 'Out of Stock', 'General Error' or 'No Response'.  This is different than reading printer");
                    Display_Text("status from the printer.");

                    break;
                case "Timeout":
                    Display_Text("");

                    Display_Text("The TIMEOUT button allows the user to set the read/write timeout period (in milliseconds) for the");
                    Display_Text("currently selected Quavelor Systems USB printer in HID mode. Set to zero means 'No Timeout'");
                    break;
                case "Ping":
                    Display_Text("");

                    Display_Text("The PING button allows this application to check for the IP address before a connection is attempted.");
                    Display_Text("This application will attempt to write/read a string to/from the address four times.  The results will be reported.");
                    break;
                case "Connect":
                    Display_Text("");
                    Display_Text("The CONNECT button allows this application to establish bi-directional communication with the Quavelor Systems");
                    Display_Text("printer at the IP address listed in the text box just above the button.");
                    break;
                case "Clear Messages":
                    Display_Text("");

                    Display_Text("This button is used to clear the message area for this application.");
                    break;
                case "Select A Printer":
                    Display_Text("");
                    Display_Text("This drop down menu allows the user to choose a printer driver (regardless of port) or the interface needed for communication between");
                    Display_Text("the PC and a Quavelor Systems printer currently connected via LPT, COM, USB/HID and Ethernet/WiFi.");
                    break;
                // These two cases match controls whose caption is the FGL tag itself, angle
                // brackets included.
                case "<S1>":
                    Display_Text("");
                    Display_Text("Send heartbeat status request.  Valid with FGL printers only.  If Bi-directional communication is in place then an X-On will be retuned if the printer is Ready");
                    break;
                case "<S2>":
                    Display_Text("");
                    Display_Text("Send firmware version & ticket count request.  Valid with FGL printers only.  If Bi-directional communication is in place and the printer is Ready, then a response will be returned");
                    break;
                case "QR Barcode Test":
                    Display_Text("");
                    Display_Text("Customized tool to perform QR Barcode test by printing a few barcodes.  If Bi-directional communication is in place and the printer is Ready, then a response will be returned");
                    break;
                case "Read UID":
                    Display_Text("");
                    Display_Text("Read Unique ID/Serial Number from RFID card.  Valid with RFID printers only.  If Bi-directional communication is in place and the printer is Ready, then a response will be returned");
                    break;
                case "Write/Verify":
                    Display_Text("");
                    Display_Text("Will write the word Quavelor in RFID block and then read it back to verify.  Valid with RFID printers only.  If Bi-directional communication is in place and the printer is Ready, then a response will be returned");
                    break;
                case "Help":
                    Display_Text("");
                    Display_Text("Left Button click on the Blue Help button to open the full HTML help window.");
                    break;

                default:
                    System.Windows.Forms.MessageBox.Show("Help Goes here Sender = " + which_button);
                    break;
            }
        }
        /// <summary>
        /// Opens FrmNum with index 25. The help text under Pick says the number entered there is
        /// the serial number of the USB printer to select.
        /// </summary>
        private void CmdPick_Click(object sender, EventArgs e)
        {
            choice_index = 25;
            FrmNum frmn = new FrmNum(this);
            frmn.Show();
        }

        /// <summary>
        /// Each of the three link labels passes the string stored in the clicked link's LinkData to
        /// Process.Start, so the target comes from how the label was set up, not from this handler.
        /// A link with no LinkData would throw on ToString.
        /// </summary>
        private void LnkQuavelor3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void LnkQuavelor2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void LnkQuavelor1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }




        /// <summary>
        /// speaking is read only by say. Turning it off stops every status sound from
        /// Establish_Status but leaves the status messages unchanged.
        /// </summary>
        private void OptOn_CheckedChanged(object sender, EventArgs e)
        {

            speaking = true;
        }

        private void OptOff_CheckedChanged(object sender, EventArgs e)
        {

            speaking = false;
        }

        private void OptYes_CheckedChanged(object sender, EventArgs e)
        {
            Receive();
            wait_status = true;

        }

        private void OptNo_CheckedChanged(object sender, EventArgs e)
        {
            wait_status = false;
        }

        /// <summary>
        /// Polls for a status reply by calling Receive, which has to set status_found when a status
        /// arrives. With max_loop at 20, the loop reads 21 times and sleeps 100 ms between reads,
        /// so after about 2 seconds without a status it returns false. status_found is not cleared
        /// here, so a caller that needs a fresh reply must reset it first. The sleeps block the
        /// calling thread.
        /// </summary>
        public bool wait_for_status()
        {
            bool test_result = false;
            bool quit_result = false;
            int count = 0;
            int max_loop = 20;
            do
            {
                Receive();
                count++;
                // status_found is checked before the count, so a status that arrives on the last
                // allowed read is still reported.
                if (status_found == true)
                { test_result = status_found; }
                else if (count > max_loop)
                {
                    quit_result = true;
                }
                else
                {
                    Thread.Sleep(100);
                }
            } while ((!test_result) && (!quit_result));
            return test_result;
        }
        public static bool wait_for_xon()
        {
            return true;
        }
        /// <summary>
        /// Asks the HID device for its status code and prints fixed text for the four values it
        /// handles: -1, 16, 24 and 32. Any other code is printed as a number, for example USB
        /// Status = 8. If the shared HID device reference is null, the handler reports that the
        /// device is gone and returns before the switch.
        /// </summary>
        private void CmdStatus_Click(object sender, EventArgs e)
        {
            int status = 0;

            if (USBHID.HIDDevice.quavelor_hid != null)
            { status = USBHID.HIDDevice.quavelor_hid.HID_Status(); }
            else
            { Display_Text("Device no longer connected"); return; }
            switch (status)
            {
                case -1:
                    Display_Text("No Response From Printer");
                    break;

                case 16:
                    Display_Text("General Printer Error");
                    break;

                case 24:
                    Display_Text("Printer Ready");
                    break;

                case 32:
                    Display_Text("Printer Out Of Paper");
                    break;

                default:
                    Display_Text("USB Status = " + status.ToString());
                    break;
            }
        }

        private void CmdTime_Click(object sender, EventArgs e)
        {
            choice_index = 13;
            FrmNum frmn = new FrmNum(this);
            frmn.Show();
        }

        /// <summary>
        /// Consumes whatever text is in incoming. Every path empties incoming, so each received
        /// chunk is handled only once. incoming_char is filled from incoming before the inv_mode
        /// test because the loop below walks that array after incoming itself has been emptied.
        /// </summary>
        public void Establish_Status()
        {
            int ii, incoming_int, incoming_int_count;
            string message, say_text;
            String low_text = "";
            String say_this = "";
            // Establish_Status walks the received text one character at a time and maps control
            // codes 0 to 29 to status messages, with some also playing a sound. Runs of codes from
            // 32 up to 127 are printable text; they are collected into low_text
            // and shown as one line.
            incoming_char = incoming.ToCharArray();
            incoming_int_count = incoming.Length;


            // While inv_mode is set, received text is appended to va_token unchanged, with no
            // messages and no sounds. A report that arrives in several chunks therefore builds up
            // in a single string.
            if (inv_mode)
            {
                va_token = va_token + incoming;
                incoming = "";
                return;
            }

            // In RFID mode the raw reply is also copied to RfidResponse before the same text is
            // parsed below. RfidResponse is overwritten, so it holds only the most recent chunk.
            if (RfidMode == true)
            {
                RfidResponse = incoming;
            }
            incoming = "";

            // Worked example: for the chunk OK followed by code 6, O and K collect in low_text.
            // Code 6 then takes the else branch below, which first shows OK and then Ticket ACK. A
            // code with an empty message, such as 13, only flushes the collected text.
            for (ii = 0; ii < incoming_int_count; ii++)
            {
                incoming_int = incoming_char[ii];
                switch (incoming_int)
                {
                    case 0:
                        message = "";
                        break;
                    case 1:
                        message = "Start of Heading";
                        break;

                    case 2:
                        message = "Start of Text";
                        break;
                    case 3:
                        message = "";
                        break;
                    case 4:
                        message = "";
                        break;
                    case 5:
                        message = "Test Button Ticket ACK";
                        break;
                    case 6:
                        message = "Ticket ACK";
                        break;
                    case 7:
                        message = "Wrong File Identifier During Update";
                        break;
                    case 8:
                        message = "Invalid Checksum";
                        break;
                    case 9:
                        message = "Valid Checksum";
                        break;

                    case 10:
                        message = "";
                        break;
                    case 11:
                        message = "";
                        break;
                    case 12:
                        message = "";
                        break;
                    case 13:
                        message = "";
                        break;
                    case 14:
                        message = "";
                        break;

                    // Set_Low here and Clear_Low under code 17 are called only when pd is not
                    // null. The message is shown either way.
                    case 15:
                        message = "Low Paper";
                        if (pd != null) RawPrinterHelper.Set_Low(pd.PrinterSettings.PrinterName);
                        break;

                    // Next(0, 2) returns 0 or 1, so each of the two sound files has even odds.
                    // recovery is set here and by jam codes 24 and 29. The next X-On (code 17)
                    // clears it and plays thanks.wav, so that sound follows only one of these
                    // faults.
                    case 16:
                        message = "Out of Tickets";
                        if (new Random().Next(0, 2) == 0)
                        {
                            say_this = parent_dir + BACKSLASH + "load.wav";
                        }
                        else
                        {
                            say_this = parent_dir + BACKSLASH + "out.wav";
                        }

                        recovery = true;
                        break;

                    case 17:
                        message = "X-On";

                        if (pd != null) RawPrinterHelper.Clear_Low(pd.PrinterSettings.PrinterName);

                        if (recovery == true)
                        {
                            recovery = false;
                            say_this = parent_dir + BACKSLASH + "thanks.wav";
                        }
                        break;

                    case 18:
                        message = "Power On";
                        break;

                    case 19:
                        message = "X-Off";
                        break;

                    case 20:
                        message = "Bad Flash Memory";
                        break;
                    case 21:
                        message = "Ticket NAK";
                        break;
                    case 22:
                        message = "Ribbon Low";
                        break;
                    case 23:
                        message = "Ribbon Out";
                        break;

                    case 24:
                        message = "Ticket Jam";
                        say_this = parent_dir + BACKSLASH + "jam.wav";
                        recovery = true;

                        break;

                    case 25:
                        message = "Illegal Data";
                        break;
                    case 26:
                        message = "Power Up Problem";
                        break;
                    case 27:
                        message = "Ticket NAK";
                        break;
                    case 28:
                        message = "Downloading Error";
                        break;

                    case 29:
                        message = "Cutter Jam";
                        say_this = parent_dir + BACKSLASH + "jam.wav";
                        recovery = true;
                        break;

                    default:
                        message = "";
                        break;
                }

                // With Report_Status false, as during firmware and font downloads, message and
                // low_text are emptied and the code is forced to 0, so nothing is displayed.
                // say_this is not cleared here, so a sound picked by the switch, such as jam.wav,
                // still plays, and recovery still changes.
                if (Report_Status == false)
                {
                    message = "";
                    incoming_int = 0;
                    low_text = "";
                }



                // Codes 32 to 127 are buffered rather than shown, so a run of printable characters
                // becomes one line. Codes 30, 31 and 128 and above have no message and only flush
                // the buffer.
                if (incoming_int >= 32 && incoming_int < 128)
                {
                    low_text = low_text + incoming_char[ii];
                }
                else
                {
                    if (low_text.Length > 0)
                    {
                        DisplayText(low_text);
                        low_text = "";
                    }

                    if (message != "")
                    {
                        DisplayText(message);
                    }
                    if (say_this != "")
                    {
                        say(say_this);
                        say_this = "";
                    }
                }
            }
            // Text after the last control code is shown here, because inside the loop the buffer
            // is flushed only when a non-printable code arrives.
            if (low_text.Length > 0)
            {
                DisplayText(low_text);
                low_text = "";
            }
        }

        /// <summary>
        /// Shows the first incoming_count values of incoming_char_raw in lowercase hex, each
        /// followed by TAB. For raw values 6, 17 and 255 the line reads 6, 11 and ff, with a TAB
        /// after each. input_count equals incoming_count, so every slot of result_char is copied
        /// and byte_count ends equal to incoming_count. incoming_char_raw must therefore hold at
        /// least that many values.
        /// </summary>
        public void Establish_Raw_Status()
        {
            int ii, incoming_int, input_count, byte_count;
            int[] result_char = new int[incoming_count];
            string result_text = "";

            input_count = incoming_count;
            incoming_int = 0;
            byte_count = 0;

            for (ii = 0; ii < incoming_count; ii++)
            {
                if (incoming_int < input_count)
                {
                    result_char[ii] = incoming_char_raw[incoming_int++];
                    byte_count++;
                }
                else
                {
                    result_char[ii] = 0;
                }
            }
            result_text = "";
            for (ii = 0; ii < byte_count; ii++)
            {
                result_text = result_text + result_char[ii].ToString("x") + TAB;
            }
            DisplayText(result_text);
        }

        /// <summary>
        /// Plays a .wav path only when speaking is true. With SND_SYNC, PlaySound returns only
        /// after the sound has finished, so inside Establish_Status each sound holds up the rest of
        /// the chunk. The module handle is zero because the sound is named by its file path.
        /// </summary>
        public void say(string fn)
        {
            if (speaking)
            {
                PlaySound(fn, new IntPtr(), PlaySoundFlags.SND_SYNC);
            }
        }

        /// <summary>
        /// Builds one FGL test ticket and sends it total_ticket_count times, one Transmit per copy.
        /// A count of 0 or less sends nothing. Only FGLstart changes from copy to copy: it carries
        /// the copy number, so copy 3 of 5 prints 3. Character 28 from file_separator sits between
        /// the opening tags and the rest of the ticket.
        /// </summary>
        private void standard(int total_ticket_count)
        {
            int copy;
            string FGLstart, MessageString1, FGLBigFont, Message;
            char file_separator = (char)28;


            // These three parts do not depend on the copy number, so they are built once before
            // the loop and appended to each copy's FGLstart.
            MessageString1 = "<RC52,862>PLACE LETTERS ANYWHERE" +
                "<RC80,1170><F6><RR>VOID" +
                "<RC15,1100><F3>TEST TICKET ONLY" +
                "<RC8,1010><X2><NXL10>*GHOST 123*<RR>" +
                "<RC78,915>  CODE 39";
            FGLBigFont = "<RU><RC320,740><BS17,30>TICKET & LABEL PRINTER<NR><F3>" +
                "<RC0,300>EXCELLENT PRINT QUALITY<NR>" +
                "<RC30,300> Print any bar code" +
                "<RC70,300><X2><OL6>^CODE 128^<RC90,250><RR>CODE 128<RC96,340><X3><NXP10>*MONKEY*";
            Message = "<RC206,340><X2><NP6>*MONKEY*<F2><HW1,1><NR><F1><SP100,700><LO1><RC371,385><F2><NR>SW1= <VA4> SW2= <VA5> SW3= <VA6> <RC371,824>LEFT = 1  RIGHT = 0" +
                "<RC385,150><F11>Script printing is now standard.";
            Message = Message + "<RC430,150><F9>High density printing is clear and readable" +
                "<RC450,150><F2>High density printing is clear and readable" +
                "<RC470,150><F1>Legal size printing" +
                "<RC0,100><LT4><VX1200><p>"; //last is form feed

            for (copy = 1; copy <= total_ticket_count; copy++)
            {
                FGLstart = "<n><DA>" + file_separator.ToString() + "<RL><RC320,20><F12>QUAVELOR " +
                    "<F6><RC100,40>" + copy.ToString() + "<NR><RC320,110><RL><F10><HW1,1><VA7>" +
                    "<RC300,160><RL><HW1,1><RC370,710><RU>GHOSTWRITER<RC80,880><RR>" +
                    "<F2>FRIENDLY GHOST LANGUAGE";

                Transmit(FGLstart + MessageString1 + FGLBigFont + Message);
            }

        }

        /// <summary>
        /// Picks an OpenFileDialog filter from file_type, and any type not listed, including *,
        /// gets the all-files filter. The chosen path then goes to download_file. A cancelled
        /// dialog returns an empty name and nothing is sent. A ticket_count of -1 marks two-byte
        /// text: file_type becomes txt2 and the count becomes 1, so the filter comes from the type
        /// passed in but download_twobyte_text_file sends the file.
        /// </summary>
        public void select_file(string file_type, int ticket_count)
        {
            string fn;
            string my_filter;

            switch (file_type)
            {
                case "bin":
                    my_filter = "bin(*.bin)|*.bin";
                    break;
                case "fnt":
                    my_filter = "fnt(*.fnt)|*.fnt";
                    break;
                case "prn":
                    my_filter = "prn(*.prn)|*.prn";
                    break;
                case "bmp":
                    my_filter = "bmp(*.bmp)|*.bmp";
                    break;
                case "pcx":
                    my_filter = "pcx(*.pcx)|*.pcx";
                    break;
                case "txt":
                    my_filter = "text(*.txt)|*.txt";
                    break;
                case "ttf":
                    my_filter = "ttf(*.ttf)|*.ttf";
                    break;
                case "sfp":
                    my_filter = "sfp(*.sfp)|*.sfp";
                    break;
                case "pdf":
                    my_filter = "pdf(*.pdf)|*.pdf";
                    break;

                default:
                    my_filter = "all files(*.*)|*.*";
                    break;
            }

            fn = getfilename(my_filter);

            if (fn != "")
            {
                if (ticket_count == -1)
                {
                    file_type = "txt2";
                    ticket_count = 1;
                }
                download_file(fn, file_type, ticket_count);
            }
        }

        /// <summary>
        /// Returns the chosen path, or an empty string if the dialog closes without OK. An empty
        /// filter leaves the dialog's own default filter in place. The dialog is disposed before
        /// the method returns.
        /// </summary>
        public string getfilename(string filter)
        {
            string my_name = "";

            FileDialog dlgOpen = new OpenFileDialog();
            if (filter != "") { dlgOpen.Filter = filter; }
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            { my_name = (dlgOpen.FileName); }
            dlgOpen.Dispose();
            return my_name;
        }

        /// <summary>
        /// Checks that the file exists, then picks a sender by file_type. A missing file gets a
        /// message box and nothing is sent. Types not listed, including the * passed from
        /// CmdOther_Click, go to download_binary_file, as prn and txt do.
        /// </summary>
        public void download_file(string file_name, string file_type, int total_ticket_count)
        {
            bool file_exists;

            file_exists = File.Exists(file_name);

            if (file_exists == true)
            {
                switch (file_type)
                {
                    // Report_Status stays false from here until after reset, so status bytes the
                    // printer sends during the update are parsed but not shown. A count of 1
                    // selects uc mode for Support.download_codefont_file and any other count
                    // selects ub. select_file passes 1 when it is called from CmdFirm_Click.
                    case "bin":
                        Report_Status = false;
                        Clear_Display();

                        Display_Text("The boot/firmware bin file " + file_name + " is now being downloaded to the printer.");

                        if (total_ticket_count == 1)
                        {
                            Support.download_codefont_file(file_name, "uc");
                        }
                        else
                        {
                            Support.download_codefont_file(file_name, "ub");
                        }

                        // On ETHERNET, or with any of the three listed driver types, the method
                        // waits EthernetDownloadDelayTime seconds before reporting completion. A
                        // value of 5, for example, blocks the calling thread for 5000 ms.
                        if ((Current_Port_Name == "ETHERNET") ||
                            (Current_Driver_Type == Quavelor_Spooler_Driver1) ||
                            (Current_Driver_Type == Quavelor_Spooler_Driver3) ||
                            (Current_Driver_Type == Quavelor_Standard_Driver1))
                        {
                            Thread.Sleep(EthernetDownloadDelayTime * 1000);
                        }

                        Display_Text("Code Download complete");

                        // reset closes open helper forms and, on some ports, shuts the port.
                        // Report_Status is turned back on only after reset returns.
                        reset();

                        Report_Status = true;

                        break;

                    // Resident font updates always use uf mode, whatever count is passed. They
                    // share the same delay, reset and Report_Status handling as the firmware case.
                    case "fnt":
                        Report_Status = false;
                        Clear_Display();

                        Display_Text("The resident font file " + file_name + " is now being downloaded to the printer.");
                        Support.download_codefont_file(file_name, "uf");

                        if ((Current_Port_Name == "ETHERNET") ||
                            (Current_Driver_Type == Quavelor_Spooler_Driver1) ||
                            (Current_Driver_Type == Quavelor_Spooler_Driver3) ||
                            (Current_Driver_Type == Quavelor_Standard_Driver1))
                        {
                            Thread.Sleep(EthernetDownloadDelayTime * 1000);
                        }

                        Display_Text("Font Download complete");

                        reset();
                        Report_Status = true;

                        break;

                    case "prn":
                        Display_Text("The Printer Driver output file " + file_name + " is now being sent to the printer.");
                        download_binary_file(file_name, total_ticket_count);
                        break;

                    // PCX, BMP, JPEG and PNG files all go to download_graphic_file with their type
                    // and count. Only the message shown differs between them.
                    case "pcx":
                        Display_Text("The PCX graphics file " + file_name + " is now being sent to the printer.");
                        download_graphic_file(file_name, file_type, total_ticket_count);
                        break;

                    case "bmp":
                        Display_Text("The BMP graphics file " + file_name + " is now being sent to the printer.");
                        download_graphic_file(file_name, file_type, total_ticket_count);
                        break;

                    case "jpg":
                        Display_Text("The JPEG graphics file " + file_name + " is now being sent to the printer.");
                        download_graphic_file(file_name, file_type, total_ticket_count);
                        break;

                    case "png":
                        Display_Text("The PNG graphics file " + file_name + " is now being sent to the printer.");
                        download_graphic_file(file_name, file_type, total_ticket_count);
                        break;

                    // Soft font and TrueType font files are sent once, with no ticket count.
                    // Download complete is shown as soon as the send call returns.
                    case "sfp":
                        Display_Text("");
                        Display_Text("The Soft font file " + file_name + " is now being download to the printer.");
                        download_sfp_file(file_name);
                        Display_Text("");
                        Display_Text("Download complete");
                        break;

                    // PDF files are not sent through Transmit. RawPrinterHelper.PDF_Print receives
                    // only the file name.
                    case "pdf":
                        Display_Text("The PDF file " + file_name + " is now being sent to the printer.");
                        RawPrinterHelper.PDF_Print(file_name);
                        break;

                    case "ttf":
                        Display_Text("");
                        Display_Text("The True Type font file " + file_name + " is now being download to the printer.");
                        download_ttf_file(file_name);
                        Display_Text("");
                        Display_Text("Download complete");
                        break;


                    case "txt":
                        Display_Text("The text file " + file_name + " is now being sent to the printer.");
                        download_binary_file(file_name, total_ticket_count);
                        break;

                    case "txt2":        // text with 2 bytes per character
                        Display_Text("The two byte text file " + file_name + " is now being sent to the printer.");
                        download_twobyte_text_file(file_name, total_ticket_count);
                        break;

                    default:
                        Display_Text("The file " + file_name + " is now being sent to the printer.");
                        download_binary_file(file_name, total_ticket_count);
                        break;
                }
            }
            else
            { System.Windows.Forms.MessageBox.Show("Unable to find file " + file_name); }
        }

        /// <summary>
        /// Closes the FrmGraphics form held in fg and calls Close on ft and ftb, setting each field
        /// to null so later checks see them as gone. On the Printer Driver, USB - HID Mode and
        /// ETHERNET connections it then sets reset_flag, waits 100 ms, shuts the port and returns
        /// the form to its initial state, so the user must pick the printer again. On any other
        /// port the connection stays open and only a wait message is shown.
        /// </summary>
        public void reset()
        {
            if (ft != null)
            {
                ft.Close();
                ft = null;
            }
            if (ftb != null)
            {
                ftb.Close();
                ftb = null;
            }
            if (fg != null)
            {
                fg.Close();
                fg = null;
            }

            if (
                (Current_Port_Name == "Printer Driver") ||
                (Current_Port_Name == "USB - HID Mode") ||
                (Current_Port_Name == "ETHERNET")
                )
            {
                reset_flag = true;
                Thread.Sleep(100);
                port_shutdown();
                Display_Text("The printer is now updating itself, so all ports will be closed.  When the printer is ready");
                Display_Text("please select the desired printer again from the drop down menu above.");
                Initial_State();
                printer_port_closed();
            }
            else
            {
                Display_Text("");
                Display_Text("Please wait for the printer to completely update itself before continuing.");
                Display_Text("");

            }
        }

        /// <summary>
        /// Shuts the port after a one-second wait, then blocks the calling thread for another 10
        /// seconds before Initial_State and printer_port_closed, about 11 seconds in all. Unlike
        /// reset, it closes no forms, sets no reset_flag and treats every port the same way.
        /// </summary>
        public void xreset()
        {
            Thread.Sleep(1000);
            port_shutdown();
            Display_Text("");
            Display_Text("The printer is now updating itself.  When the update completes the printer will reset itself.");
            Display_Text("After that, to continue, please select the desired printer again from the drop down menu above.");
            Thread.Sleep(10000);
            Initial_State();
            printer_port_closed();
        }

        /// <summary>
        /// Sends two raw bytes, 27 then 99, through Transmitb as a byte array rather than as a
        /// string, then waits 10 ms.
        /// </summary>
        public void clear_download_space()
        {

            byte ESC = 27;
            byte[] block = new byte[2];
            block[0] = ESC;
            block[1] = 99;  // c
            Transmitb(block);

            Display_Text("Sent Esc C to printer to clear user download space of all previously downloaded logo, fonts, etc.");
            Thread.Sleep(10);

        }

        /// <summary>
        /// Reads the whole file into one string once, then sends it total_ticket_count times with a
        /// 10 ms pause after each send. A count of 0 or less sends nothing. ReadAllText detects the
        /// encoding from a byte order mark and otherwise assumes UTF-8, before Transmit ever sees
        /// the text.
        /// </summary>
        public void download_text_file(string file_name, int total_ticket_count)
        {
            int copy;
            string file_text = System.IO.File.ReadAllText(file_name);
            for (copy = 1; copy <= total_ticket_count; copy++)
            {
                Transmit(file_text);
                Thread.Sleep(10);
            }

        }
    }
}
