/*
 * Main window of a printer test utility. It lets the user pick a connection (printer driver, USB
 * HID, IP, parallel, serial or USB printer class), sends text or bytes to the printer, and reads
 * replies back, all through whichever connection is current. Transmit, Transmitb and Receive
 * choose their channel from the Current_Port string and use the static port objects held in the
 * port namespaces. A port must be opened and Current_Port set before any of them do real work.
 * Replies and status are shown in the lstResult list box, the Txtready box and the signal
 * indicator boxes. port_shutdown closes whatever is open and clears Current_Port.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;


using EthernetPort;
using ParallelPort;
using USBHID;
using USBPrintingSupport;
using Serial_Port;
using System.Runtime.InteropServices;

namespace customer_interfaces
{
   public partial class FrmQuavelor : System.Windows.Forms.Form
   {

      /// <summary>
      /// Code page used for text conversion until codepage is changed; 1252 is the Windows Western
      /// European code page.
      /// </summary>
      public const int DEFAULT_CODEPAGE = 1252;

      public string Font_ID_Number;
      public string Logo_ID_Number;
      public string Current_Port;
      public string Current_Port_Name;
      public string Current_File_Type;
      /// <summary>
      /// Static, so other forms can read the chosen driver type without holding a reference to this
      /// window.
      /// </summary>
      public static string Current_Driver_Type;
      /// <summary>
      /// Reset to null each time the interface selection changes, so no serial speed carries over
      /// from a previous connection.
      /// </summary>
      public string Current_Baud = null;
      public string Current_Parity;
      public string Current_Bits;
      public int codepage = DEFAULT_CODEPAGE;
      public bool inv_mode;
      public bool Report_Status = true;
      public string va_token = "";

      /// <summary>
      /// Reply text accumulates here. Receive appends each read to it and does not clear it.
      /// </summary>
      public string incoming;
      /// <summary>
      /// Fixed 5000-slot buffers for received characters and bytes; incoming_char_raw is replaced
      /// by a freshly encoded array in Receive.
      /// </summary>
      public char[] incoming_char = new char[5000];
      public System.Drawing.Color background_default = System.Drawing.Color.LightSteelBlue;
      public System.Drawing.Color active_frame_color = System.Drawing.Color.SteelBlue;
      public bool Ascii_Flag = true;
      public string firmware_file = "";
      public string font_file = "";
      /// <summary>
      /// Chooses how Receive decodes a reply: true sends it to Establish_Status, false to the
      /// raw-byte path Establish_Raw_Status.
      /// </summary>
      public bool beStatus = true;
      public byte[] incoming_char_raw = new byte[5000];
      /// <summary>
      /// Set by Receive from read_lpt when the parallel port is current, and reset to 0 by
      /// EstablishParallelPortStatus after it has been shown.
      /// </summary>
      public int parallel_port_status = 0;
      /// <summary>
      /// Static mode number read by FrmChoice, FrmTestTickets and the other child forms; each
      /// button sets it just before building its form.
      /// </summary>
      public static int choice_index = 0;
      public bool recovery = false;
      public int incoming_count = 0;
      /// <summary>
      /// Delay value for Ethernet downloads, kept here so the download code can read it.
      /// </summary>
      public int EthernetDownloadDelayTime = 15;
      public bool BT_Status = false;
      public bool USB_Status = false;

      public char CR = '\r';
      public char LF = '\n';
      public char TAB = '\t';
      public char FF = '\f';
      public char ESC = (char)27;
      public char OB = '<';
      public char TD = '~';

      public FrmText ft;
      public FrmTwoBytes ftb;
      public FrmGraphics fg;

      public static int Printer_Info_6_dwStatus;
      public static int Printer_Info_2_Status;
      public bool monitoring;

      /// <summary>
      /// Printer status bit values. They match the Windows spooler PRINTER_STATUS flags, so they
      /// can be tested against the static Printer_Info_2_Status and Printer_Info_6_dwStatus values.
      /// </summary>
      public const int PRINTER_STATUS_READY = 0;
      public const int PRINTER_STATUS_PAUSED = 1;
      public const int PRINTER_STATUS_ERROR = 2;
      public const int PRINTER_STATUS_PAPER_JAM = 8;
      public const int PRINTER_STATUS_PAPER_OUT = 16;
      public const int PRINTER_STATUS_OFFLINE = 128;
      public const int PRINTER_STATUS_PRINTING = 1024;
      public const int PRINTER_STATUS_TONER_LOW = 131072;

      private bool RfidMode;
      public const byte XON = 17;
      /// <summary>
      /// Values stored in formnum to tell FrmTestTickets which command language to use.
      /// </summary>
      public const int FGL = 1;
      public const int PCL = 0;

      /// <summary>
      /// Starting block number and default data for the RFID read and write controls.
      /// </summary>
      private string StBlk = "5";
      private string TestData = "Quavelor";
      private string RfidResponse = "";

      private System.ComponentModel.IContainer components;
      private ComboBox LstInterface;
      private Button CmdClear;
      private Button CmdHelp;
      private TextBox Txtinterface;
      private TextBox Txtready;
      private TextBox TxtStatus;
      private Label label1;
      private Label label2;
      private Label label3;
      private GroupBox FrmSound;
      private RadioButton OptOn;
      private RadioButton OptOff;
      private GroupBox FrmUSB;
      private GroupBox FrmEth;
      private Label lblsn;
      private TextBox serial_number;
      private Button CmdScan;
      private Button CmdStatus;
      private Button CmdTime;
      private Button CmdPick;
      private Label label4;
      private TextBox IP_Address;
      private Button CmdConnect;
      private Button CmdPing;
      private GroupBox FrmOperation;
      private Button CmdOther;
      private Button CmdTTF;
      private Button CmdGraph;
      private Button CmdClrDls;
      private Button CmdValue;
      private Button CmdText;
      private Button CmdPCLTT;
      private Button CmdFGLTT;
      private Button CmdPCLFF;
      private Button CmdFGLFF;
      private GroupBox FrmConfiguration;
      private Button CmdParallel;
      private Button CmdEthernet;
      private Button CmdFGLProc;
      private Button CmdReturnStatus;
      private Button CmdExpFlash;
      private Button CmdEstDef;
      private Button Cmd20;
      private Button Cmd40;
      private Button CmdFont;
      private Button CmdFirm;
      private Button CmdPath;
      private Button CmdRead;
      private Button CmdSerial;
      private Button CmdChangeSN;
      private GroupBox FrmMessage;
      private ListBox lstResult;
      private Button CmdWifi;
      private Button CmdSpHead;
      private LinkLabel LnkQuavelor1;
      private ContextMenuStrip contextMenuHelp;
      private ToolStripMenuItem helpToolStripMenuItem;
      private LinkLabel LnkQuavelor2;
      private GroupBox FrmParallel;
      private GroupBox FrmStatus;
      private RadioButton OptNo;
      private RadioButton OptYes;
      private PictureBox pictureBox1;
      private Button CmdUpdate;
      private Button CmdSN;
      private LinkLabel LnkQuavelor3;
      private GroupBox FrmLinks;
      private GroupBox FrmSerial;
      private GroupBox NegotiateBox;
      public RadioButton AutoNo;
      public RadioButton AutoYes;
      private TextBox TxtBits;
      private TextBox TxtParity;
      private TextBox TxtBaud;
      private Label LblSer;
      private TextBox ShpRTS;
      private TextBox ShpCD;
      private TextBox ShpRD;
      private TextBox ShpTD;
      private TextBox ShpDTR;
      private TextBox ShpDSR;
      private TextBox ShpCTS;
      private Label LblRTS;
      private Label LblCD;
      private Label LblRD;
      private Label LblDSR;
      private Label LblDTR;
      private Label LblTD;
      private Label LblCTS;
      private Button button1;
      private Button CmdINV;
      private GroupBox MonitorBox;
      public RadioButton MonNo;
      public RadioButton MonYes;
      private Button CmdS1;
      private Button CmdS2;
      private TextBox OSText;
      private GroupBox groupBox3;
      private RadioButton DRMode3;
      private RadioButton DRMode2;
      private RadioButton DRMode1;
      private Button CmdFaa;
      private GroupBox groupBox4;
      private RadioButton EpsonStatus;
      private RadioButton QuavelorStatus;
      private Button CMDQR;
      private Button CmdProperties;
      private Button CmdPDF;
      private GroupBox BTBox;
      public RadioButton BTNo;
      public RadioButton BTYes;
      private GroupBox FrmRfid;
      private TextBox TxtStat;
      private Button RFRead;
      private Button RFWrite;
      private TextBox TxtStBlk;
      private Label label10;
      private Label label9;
      private GroupBox groupBox1;
      private Label label21;
      private TextBox Low;
      private TextBox Jam;
      private TextBox Ready;
      private Label label12;
      private Label label13;
      private Label label5;
      private TextBox Out;
      private Label label6;
      private TextBox Offline;
      private GroupBox groupBox2;
      private Label label20;
      private TextBox Low2;
      private TextBox Jam2;
      private TextBox Ready2;
      private Label label16;
      private Label label17;
      private Label label18;
      private TextBox Out2;
      private Label label19;
      private TextBox Offline2;
      private Button btnRestart;
      private Label label7;
      private TextBox TxtTestData;
      private GroupBox groupBox5;
      public RadioButton USBNo;
      public RadioButton USBYes;
      private Button CMDDev;

      public FrmQuavelor()
      {
        // Must run first, because every later step touches controls that InitializeComponent
        // creates.
        InitializeComponent();

        // The form passes itself into Support, which is what lets the static Support helpers such
        // as faa_commands reach this window.
        Support support = new Support(this);
        // Directories are set up before the update check, which runs at once during construction.
        establish_directories();
        auto_update_check();
    }

   /// <summary>
   /// Any change of interface first clears both groups of status boxes and turns off monitoring, so
   /// no status from the old connection stays on screen. Entry 0 is the printer driver and opens
   /// directly through port_open. Every other entry sets choice_index to 1 and opens FrmChoice to
   /// pick the specific port.
   /// </summary>
   private void LstInterface_SelectedIndexChanged(System.Object Sender, System.EventArgs e)
    {
      MonNo.Checked = true;
      MonitorBox.Enabled = false;
      Ready.Text = "";
      Jam.Text = "";
      Low.Text = "";
      Out.Text = "";
      Offline.Text = "";
      Ready2.Text = "";
      Jam2.Text = "";
      Low2.Text = "";
      Out2.Text = "";
      Offline2.Text = "";

      CmdProperties.Enabled = false;
      Current_Baud = null;

      if (LstInterface.SelectedIndex == 0)
      {
        Current_Port_Name = "Printer Driver";
        port_open();
      }
      else
      {
        choice_index = 1;
        FrmChoice f = new FrmChoice(this);
        f.Show();
      }
    }

    private void FrmQuavelor_Load(System.Object Sender, System.EventArgs e)
    {
        // Each link covers the label's full text, from 0 to Text.Length, so a click anywhere on
        // the label opens its target.
        LnkQuavelor1.Links.Add(0, LnkQuavelor1.Text.Length, "http://www.ticketprinter.example");
        LnkQuavelor2.Links.Add(0, LnkQuavelor2.Text.Length, "http://www.ticketprinter.example/onlinesupportform.html");
        LnkQuavelor3.Links.Add(0, LnkQuavelor3.Text.Length, "http://www.ticketprinter.example/documents/fgl46.doc");
        // Puts the controls into their not-connected state before the OS and version text are
        // filled in.
        Initial_State();

      CurrentOperatingSystem = GetOperatingSystem();

      // The width of Windows itself, so a 32-bit build on 64-bit Windows shows "64 Bit".
      if (Environment.Is64BitOperatingSystem)
          OSText.Text = (CurrentOperatingSystem + " - 64 Bit");
      else
          OSText.Text = (CurrentOperatingSystem + " - 32 Bit");

      // new Version throws unless ProductVersion is a dotted numeric string of two to four parts.
      // With only three parts, Revision is -1 and shows as such in the title.
      Version version = new Version(System.Windows.Forms.Application.ProductVersion);
      this.Text = this.Text + " Version " + version.Major.ToString() + "." + version.Minor.ToString() + "." + version.Build.ToString() + "." + version.Revision.ToString(); 
    }

      /// <summary>
      /// IsOS is imported from shlwapi by ordinal 437, not by name. OS_ANYSERVER asks whether the
      /// running system is a server edition.
      /// </summary>
      [DllImport("shlwapi.dll", SetLastError = true, EntryPoint = "#437")]
      private static extern bool IsOS(int os);
      public const int OS_ANYSERVER = 29;

      /// <summary>
      /// Turns Environment.OSVersion into a display name. The Win32Windows branch looks at the
      /// minor number, the Win32NT branch at the major and then minor number. Any version not
      /// matched keeps "Undetermined", and NT 6.x with a minor number above 3 gives an empty name.
      /// "Windows " is always put in front, so the result is never empty; for example, 6.1 on NT
      /// gives "Windows 7".
      /// </summary>
      private string GetOperatingSystem()
      {
          OperatingSystem os = System.Environment.OSVersion;

          Version vs = os.Version;
          var operatingSystem = "Undetermined";

          if (os.Platform == PlatformID.Win32Windows)
          {
              switch (vs.Minor)
              {
                  case 0:
                      operatingSystem = "95";
                      break;
                  case 10:
                      if (vs.Revision.ToString() == "2222A")
                          operatingSystem = "98SE";
                      else
                          operatingSystem = "98";
                      break;
                  case 90:
                      operatingSystem = "Me";
                      break;
                  default:
                      break;
              }
          }
          else if (os.Platform == PlatformID.Win32NT)
          {
              switch (vs.Major)
              {
                  case 3:
                      operatingSystem = "NT 3.51";
                      break;
                  case 4:
                      operatingSystem = "NT 4.0";
                      break;
                  case 5:
                      if (vs.Minor == 0)
                          operatingSystem = "2000";
                      else
                          operatingSystem = "XP";
                      break;
                  case 6:
                     if (vs.Minor == 0)
                        operatingSystem = "Vista";
                     else if (vs.Minor == 1)
                        operatingSystem = "7";
                     else if (vs.Minor == 2)
                     {
                        // For 6.2 and 6.3, the server check alone decides between the server label
                        // and "8/10".
                        if (IsOS(OS_ANYSERVER) == true)
                           operatingSystem = "Server 2012 R2";
                        else
                           operatingSystem = "8/10";
                     }
                     else if (vs.Minor == 3)
                     {
                        if (IsOS(OS_ANYSERVER) == true)
                           operatingSystem = "Server 2012 R2";
                        else
                           operatingSystem = "8/10";
                     }
                     else
                        operatingSystem = "";
                     break;
                 case 10:
                     operatingSystem = "10";
                     break;
                 default:
                      break;
             }
          }
          operatingSystem = "Windows " + operatingSystem;
          return operatingSystem;
      }

      public static string CurrentOperatingSystem;

   /// <summary>
   /// Show and Refresh paint the updater window before initialize_updater runs on the same thread,
   /// so the user sees it while the update work goes on.
   /// </summary>
   private void check_for_update()
    {
        FrmUpdater update_form = new FrmUpdater(this);
        update_form.Show();
        update_form.Refresh();

        update_form.initialize_updater();
    }

   /// <summary>
   /// Closes whatever connection is open. The driver path returns early: it closes the raw printer
   /// handle and clears driver_flag, but leaves Current_Port and connection_type as they were.
   /// Every other path runs through to the end, where the port and connection type are cleared.
   /// </summary>
   public void port_shutdown()
   {
      if (driver_flag == true)
      {
         checking_for_data = false;
         RawPrinterHelper.Close_Printer();
         driver_flag = false;
         return;
      }
      if (USBHID.HIDDevice.quavelor_hid != null)
      {
         USBHID_Disconnect();
      }
      if (Serial_Port.PortAccess.Quavelor_Serial != null)
      {
         try
         {
            if (Serial_Port.PortAccess.Quavelor_Serial.IsOpen)
            {
               // The indicator lights and the offline state are set while the port is still open,
               // before it is disposed.
               Serial_Port.PortAccess.lights_off();
               printer_offline();

               // After disposal, a new unopened SerialPort is put in place, so later code that
               // tests Quavelor_Serial for null or IsOpen still finds an object.
               Serial_Port.PortAccess.Quavelor_Serial.Dispose();
               Serial_Port.PortAccess.Quavelor_Serial = new System.IO.Ports.SerialPort();

            }
         }
         catch (Exception e)
         {
            MessageBox.Show("Exception Message = " + e.Message);
         }
      }
      if (EthernetPort.PortAccess.quavelor_ip != null)
      {
         // ip_connection toggles on the button text, so it is called only when the button reads
         // "Disconnect"; in that state its else branch closes the socket and resets the button.
         if (CmdConnect.Text == "Disconnect")
            ip_connection();
      }
      if (ParallelPort.PortAccess.quavelor_lpt != null)
         DisconnectLPT();

      checking_for_data = false;
      Current_Port = "";
      connection_type = "";
   }

   /// <summary>
   /// Does nothing unless the HID device reports it is connected. Polling is stopped and the code
   /// waits 100 ms before "&lt;FS1&gt;" is sent and the device is disconnected, giving any read in
   /// progress time to stop first.
   /// </summary>
   public void USBHID_Disconnect()
   {
      if (USBHID.HIDDevice.getIsConnected() == true)
      {
		checking_for_data = false;
		Thread.Sleep(100);
		Support.faa_commands(Encoding.UTF8.GetBytes("<FS1>"));
        USBHID.HIDDevice.quavelor_hid.disconnectDevice();
      }
   }

   public void DisconnectLPT()
   {
      ParallelPort.PortAccess.quavelor_lpt.Disconnect();
   }

   /// <summary>
   /// Appends a line to the result list on the calling thread. It must be called from the UI
   /// thread; DisplayText is the version that can be called from other threads. Some exact status
   /// strings also update Txtready before the text is added, and "OFFLINE" is replaced by an empty
   /// line after the offline state is set.
   /// </summary>
   public void Display_Text(string s)
   {
      string line1;
      string line2;
      int index;
      int length = 135;

      if (s == "Out of Tickets")
           printer_out();
      if (s == "X-On")
           printer_ready();
      if (s == "Ticket Jam")
           printer_ticket_jam();
      if (s == "Cutter Jam")
           printer_cutter_jam();
      if (s == "OFFLINE")
      {
         printer_offline();
         s = "";
      }

      // Long lines are split at the first space at or after position 135. If there is none, the
      // search starts again at 125, which can still only find a space at or after 125 within the
      // same text. Failing that, the line is cut hard at 135. Example: a 200-character line whose
      // first space after 135 sits at 140 becomes line1 = 140 characters and line2 = the 59
      // characters after that space. A hard cut drops no character.
      if (s.Length < length)
         lstResult.Items.Add(s);
      else
      {
         index = s.IndexOf(" ", length);
         if (index < 0)
            index = s.IndexOf(" ", length - 10);
         if (index < 0)
            index = length;
         line1 = s.Substring(0, index);
         // Only a separator space is skipped; a hard cut keeps the character at the index.
         line2 = s.Substring(index < s.Length && s[index] == ' ' ? index + 1 : index);
         lstResult.Items.Add(line1);
         lstResult.Items.Add(line2);
      }

      // Scrolls the list so the last 12 entries stay visible. With 30 items, TopIndex becomes 18;
      // with 12 or fewer items, the list is not scrolled.
      index = lstResult.Items.Count - 12;
      if (index > 0)
         lstResult.TopIndex = index;

      lstResult.Refresh();
   }
    /// <summary>
    /// Does the same work as Display_Text but can be called from any thread. Off the UI thread it
    /// posts itself back with BeginInvoke and returns at once, so the line appears later. Its split
    /// width is 120 instead of 135. "X-On" sets the ready state only while checking_for_data is
    /// true. Any exception, including one from a control being torn down, is shown in a message box
    /// rather than passed up.
    /// </summary>
    private void DisplayText(string text)
   {
      try
      {
          if (lstResult.Disposing == false)
          {
              if (lstResult.InvokeRequired)
              {
                  DisplayTextCallback e = new DisplayTextCallback(this.DisplayText);
                  this.BeginInvoke(e, new object[] { text });
              }
              else
              {
                  string line1;
                  string line2;
                  int index;
                  int length = 120;

                  if (text == "Out of Tickets")
                      printer_out();
                  if (text == "X-On" && checking_for_data == true)
                      printer_ready();
                  if (text == "Ticket Jam")
                      printer_ticket_jam();
                  if (text == "Cutter Jam")
                      printer_cutter_jam();
                  if (text == "OFFLINE")
                  {
                      printer_offline();
                      text = "";
                  }

                  if (text.Length < length)
                      lstResult.Items.Add(text);
                  else
                  {
                      index = text.IndexOf(" ", length);
                      if (index < 0)
                          index = text.IndexOf(" ", length - 10);
                      if (index < 0)
                          index = length;
                      line1 = text.Substring(0, index);
                      line2 = text.Substring(index < text.Length && text[index] == ' ' ? index + 1 : index);
                      lstResult.Items.Add(line1);
                      lstResult.Items.Add(line2);
                  }

                  index = lstResult.Items.Count - 12;
                  if (index > 0)
                      lstResult.TopIndex = index;

                  lstResult.Refresh();
              }
          }
      }
      catch (Exception ex)
      {
          MessageBox.Show(ex.Message);
      }
   }
   /// <summary>
   /// Sets the serial signal indicator boxes from a code, and like DisplayText it posts itself to
   /// the UI thread when called from elsewhere. Even codes set green and the odd code after each
   /// sets red. The pairs are: 0/1 CD; 2/3 both CD and CTS; 4/5 DSR; 6/7 DTR; 8/9 RTS; 10/11 TD;
   /// 12/13 RD. Any other value changes nothing.
   /// </summary>
   public void DisplayLight(int indicator)
   {
       try
       {
           if (lstResult.Disposing == false)
           {
               if (lstResult.InvokeRequired)
               {
                   DisplayLightCallback e = new DisplayLightCallback(this.DisplayLight);
                   this.BeginInvoke(e, new object[] { indicator });
               }
               else
               {
                   switch (indicator)
                   {
                       case (0):
                           set_cd(System.Drawing.Color.LawnGreen);
                           break;
                       case (1):
                           set_cd(System.Drawing.Color.Red);
                           break;
                       case (2):
                           set_cd(System.Drawing.Color.LawnGreen);
                           set_cts(System.Drawing.Color.LawnGreen);
                           break;
                       case (3):
                           set_cts(System.Drawing.Color.Red);
                           set_cd(System.Drawing.Color.Red);
                           break;
                       case (4):
                           set_dsr(System.Drawing.Color.LawnGreen);
                           break;
                       case (5):
                           set_dsr(System.Drawing.Color.Red);
                           break;
                       case (6):
                           set_dtr(System.Drawing.Color.LawnGreen);
                           break;
                       case (7):
                           set_dtr(System.Drawing.Color.Red);
                           break;
                       case (8):
                           set_rts(System.Drawing.Color.LawnGreen);
                           break;
                       case (9):
                           set_rts(System.Drawing.Color.Red);
                           break;
                       case (10):
                           set_td(System.Drawing.Color.LawnGreen);
                           break;
                       case (11):
                           set_td(System.Drawing.Color.Red);
                           break;
                       case (12):
                           set_rd(System.Drawing.Color.LawnGreen);
                           break;
                       case (13):
                           set_rd(System.Drawing.Color.Red);
                           break;
                   }
               }
           }
       }
       catch (Exception ex)
       {
           MessageBox.Show(ex.Message);
       }
    }

   public void Display_SN(string s)
   {
      serial_number.Text = s;
   }

   private void CmdClear_Click(System.Object Sender, System.EventArgs e)
   {
       Clear_Display();
   }

   private void CmdScan_Click(System.Object Sender, System.EventArgs e)
   {
       scanner();
   }

   /// <summary>
   /// Lists attached HID printers and returns how many were found, so a count of 0 shows only the
   /// header line. Each entry's ProductID picks a model name, and any ID not in the switch shows as
   /// unknown. For example, a return of 2 prints the count line and then two model lines taken from
   /// Printer_Table[0] and [1].
   /// </summary>
   private int scanner()
   {
       int sn = -1;
       int i;
       int found = 0;
       String temp = "";

       // Find_HIDs is passed -1 as the serial number, which lists every printer. Its return value
       // is used as the number of valid leading entries in Printer_Table.
       found = HIDDevice.Find_HIDs(sn);

       Display_Text("" + found + " Quavelor Systems HID printers found");
       for (i = 0; i < found; i++)
       {
           switch (Printer_Table[i].ProductID)
           {
               case (0x101):
                   temp = " Model FGL44";
                   break;
               case (0x102):
                   temp = " Model HP44";
                   break;
               case (0x201):
                   temp = " Model FGL46";
                   break;
               case (0x202):
                   temp = " Model HP46";
                   break;
               default:
                   temp = " Model Unknown";
                   break;
           }
           Display_Text(temp + " with Serial Number " + Printer_Table[i].SerialNumber.ToString());
       }
       return found;
   }

   private void CmdConnect_Click(System.Object Sender, System.EventArgs e)
   {
      ip_connection();
   }

   /// <summary>
   /// Connects or disconnects depending on the button's current text, so the text acts as the
   /// connection state. On a failed open, port_shutdown runs before the button and controls are
   /// reset. On disconnect, polling is stopped and the code waits 100 ms before closing. mark stays
   /// false when quavelor_ip is null, so that case also reports that the port could not be closed
   /// and leaves the button unchanged.
   /// </summary>
   private void ip_connection()
   {
      bool mark = false;

      if (CmdConnect.Text == "Connect")
      {
         // Set before the port object is created and opened, so replies arriving during the open
         // are handled.
         checking_for_data = true;
         EthernetPort.PortAccess pa = new EthernetPort.PortAccess(this);

         Display_Text("Attempting to open IP port.");

         mark = pa.open_ip(IP_Address.Text);

         if (mark == true)
         {
            Display_Text("Success - IP port connection completed.");
            Enable_General(true);
            CmdConnect.Text = "Disconnect";
            printer_ready();
         }
         else
         {
            Display_Text("Timeout - IP port connection failed.");
            port_shutdown();
            CmdConnect.Text = "Connect";
            Enable_General(false);
            printer_not_found();
         }
      }
      else
      {
        checking_for_data = false;
        Thread.Sleep(100);
        if (EthernetPort.PortAccess.quavelor_ip != null)
            mark = EthernetPort.PortAccess.quavelor_ip.close_ip();

        if (mark == true)
         {
            CmdConnect.Text = "Connect";
            Enable_General(false);
            Txtinterface.Text = "";
            TxtStatus.Text = "";
            printer_port_closed();
         }
         else
            Display_Text("Unable to close open IP port");
      }
   }

   /// <summary>
   /// Sends a string on the current connection. Each branch that writes through its port object
   /// clears wait_status. wait_for_status then runs only if wait_status was already true and no
   /// branch cleared it: after a parallel write, when the IP or USB object is null, or when the
   /// port name is unknown. An unknown name is also cleared to an empty string, so later calls fall
   /// through to the default branch again.
   /// </summary>
   public void Transmit(string command)
   {
      switch (Current_Port)
      {
        case "Driver":
                RawPrinterHelper.Write_Printer(command);
                wait_status = false;
                break;
        case "HID":
                USBHID.HIDDevice.write_HID(command);
                wait_status = false;
                break;

        case "IP":
                if (EthernetPort.PortAccess.quavelor_ip != null)
                {
                    EthernetPort.PortAccess.quavelor_ip.write_ip(command);
                    wait_status = false;
                }
                break;
        case "PAR":
                if (ParallelPort.PortAccess.quavelor_lpt != null)
                    ParallelPort.PortAccess.quavelor_lpt.write_lpt(command);
                break;
        case "SER":
                Serial_Port.PortAccess.write_serial(command);
                wait_status = false;
                break;
        case "USB":
                if (USBPrintingSupport.USBPrinter.quavelor_usb_printer != null)
                {
                    USBPrintingSupport.USBPrinter.quavelor_usb_printer.WriteData(command);
                    wait_status = false;
                }
                break;
        default:
            Current_Port = "";
            break;
      }

      if (wait_status)
          wait_for_status();
   }

   /// <summary>
   /// Byte-array version of Transmit, with the same channel choice and the same wait_status rule.
   /// </summary>
   public void Transmitb(byte[] outgoing)
   {
      switch (Current_Port)
      {
        case "Driver":
                RawPrinterHelper.Write_Printerb(outgoing);
                wait_status = false;
                break;
        case "HID":
                USBHID.HIDDevice.write_HIDb(outgoing);
                wait_status = false;
                break;

        case "IP":
                if (EthernetPort.PortAccess.quavelor_ip != null)
                {
                    EthernetPort.PortAccess.quavelor_ip.write_ipb(outgoing);
                    wait_status = false;
                }
                break;
        case "PAR":
                if (ParallelPort.PortAccess.quavelor_lpt != null)
                    ParallelPort.PortAccess.quavelor_lpt.write_lpt_byte(outgoing);
                break;
        case "SER":
                Serial_Port.PortAccess.write_serialb(outgoing);
                wait_status = false;
                break;
        case "USB":
                if (USBPrintingSupport.USBPrinter.quavelor_usb_printer != null)
                {
                    USBPrintingSupport.USBPrinter.quavelor_usb_printer.WriteData(outgoing);
                    wait_status = false;
                }
                break;
        default:
            Current_Port = "";
            break;
      }

      if (wait_status)
          wait_for_status();
   }

   /// <summary>
   /// Reads from the current connection. Text replies are appended to incoming; the parallel port
   /// gives a numeric status instead. status_found is cleared first and set again only when
   /// something arrived. Any text in incoming, even text left from an earlier read, takes priority
   /// over a parallel status. If neither is present, "No Data Read" is shown.
   /// </summary>
   public void Receive()
   {
      status_found = false;

      switch (Current_Port)
      {
        case "Driver":
                incoming += RawPrinterHelper.Read_Printer();
                break;
        case "HID":
                incoming += USBHID.HIDDevice.read_HID();
                break;

        case "IP":
                if (EthernetPort.PortAccess.quavelor_ip != null)
                    incoming += EthernetPort.PortAccess.quavelor_ip.receive_ip();
                break;
        case "PAR":
                if (ParallelPort.PortAccess.quavelor_lpt != null)
                    parallel_port_status = ParallelPort.PortAccess.quavelor_lpt.read_lpt();
                break;
        case "SER":
                incoming += Serial_Port.PortAccess.read_serial();
                break;
        case "USB":
                if (USBPrintingSupport.USBPrinter.quavelor_usb_printer != null)
                    incoming += USBPrintingSupport.USBPrinter.quavelor_usb_printer.ReadData();
                break;
        default:
            Current_Port = "";
            break;
      }

      if (incoming != null && incoming.Length > 0)
      {
         status_found = true;
         if (beStatus)
            Establish_Status();
         else
         {
            // For the raw path, the character count is taken before incoming is encoded to UTF-8
            // bytes for Establish_Raw_Status.
            incoming_count = incoming.Length;
            incoming_char_raw= Encoding.UTF8.GetBytes(incoming);
            Establish_Raw_Status();
         }
      }
      else if (parallel_port_status > 0)
      {
         status_found = true;
         EstablishParallelPortStatus();
      }
      else
         Display_Text("No Data Read");
   }

   /// <summary>
   /// Maps a parallel status value to a message: 80 is reported as not ready, 120 as paper out, and
   /// any other value as ready. The value is reset to 0 afterwards, so the same status is not
   /// reported again by the next Receive.
   /// </summary>
   public void EstablishParallelPortStatus()
   {
      switch (parallel_port_status)
      {
         case (80):
            DisplayText("ERROR - PRINTER NOT READY");
            break;
         case (120):
            Display_Text("PAPER OUT");
            break;
         default:
            Display_Text("PRINTER READY");
            break;
      }
      parallel_port_status = 0;
   }

   /// <summary>
   /// Sends four pings and reports each reply and then the totals. A null reply from pinger stops
   /// the loop at once and prints no statistics. The "Sent = 4" text relies on the loop always
   /// running four times.
   /// </summary>
   private void CmdPing_Click(System.Object Sender, System.EventArgs e)
   {
      Display_Text("");
      Display_Text("Pinging " + IP_Address.Text + " with 32 bytes of data");

      int ok = 0;
      int bad = 0;
      for (int i = 0; i < 4; ++i)
         {
         System.Net.NetworkInformation.PingReply reply = EthernetPort.PortAccess.pinger(IP_Address.Text);
         if (reply == null)
         {
            Display_Text("Could not find that IP Address.");
            return;
         }
         if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
         {
            // reply.Options can be null for some successful replies (IPv6); the TTL is then blank.
            Display_Text("Reply from " + reply.Address.ToString() + " Bytes = " + reply.Buffer.Length.ToString() + " Time = " + reply.RoundtripTime.ToString()
               + " mms TTL = " + reply.Options?.Ttl.ToString() + " Status = " + reply.Status.ToString());
            ok++;
         }
         else
         {
            Display_Text("Status:         " + reply.Status.ToString());
            bad++;
         }

      }
      Display_Text("Ping statistics for " + IP_Address.Text);
      Display_Text("Packets: Sent = 4 Received = " + ok.ToString() + " Lost = " + bad.ToString());
   }

   void printer_update()
   {
      Txtready.BackColor = System.Drawing.Color.Yellow;
      Txtready.Text = "Updating";
   }

   void printer_out()
   {
      Txtready.BackColor = System.Drawing.Color.Yellow;
      Txtready.Text = "Out Of Stock";
   }

   void printer_ticket_jam()
   {
      Txtready.BackColor = System.Drawing.Color.Yellow;
      Txtready.Text = "Ticket Jam";
   }

   void printer_cutter_jam()
   {
       Txtready.BackColor = System.Drawing.Color.Yellow;
       Txtready.Text = "Cutter Jam";
   }

   void printer_busy()
   {
      Txtready.BackColor = System.Drawing.Color.Red;
      Txtready.Text = "Printer Busy";
   }

   void printer_waiting()
   {
      Txtready.BackColor = System.Drawing.Color.Magenta;
      Txtready.Text = "Waiting for Status";
   }

   void printer_download()
   {
      Txtready.BackColor = System.Drawing.Color.Magenta;
      Txtready.Text = "Downloading";
   }

   public void printer_ready()
   {
      Txtready.BackColor = System.Drawing.Color.LawnGreen;
      Txtready.Text = "Printer Ready";
   }

   void printer_reset()
   {
      Txtready.BackColor = System.Drawing.Color.Red;
      Txtready.Text = "Printer Reset";
   }

   public void printer_not_found()
   {
      Txtready.BackColor = System.Drawing.Color.Red;
      Txtready.Text = "Printer Not Found";
   }

   /// <summary>
   /// Like printer_offline, but it does not touch the monitor box or TxtStatus, and it blocks the
   /// UI thread for 3 seconds after repainting.
   /// </summary>
   public void printer_offline_orig()
   {
      Current_Port = "";
      Txtready.BackColor = System.Drawing.Color.Red;
      Txtready.Text = "Printer Offline";
      this.Refresh();
      Thread.Sleep(3000);
   }

   /// <summary>
   /// Clearing Current_Port makes Transmit and Receive fall to their default branch until a port is
   /// chosen again. If monitoring is turned on, Monitor_Printer is started from here, even though
   /// the monitor box itself has been disabled.
   /// </summary>
   public void printer_offline()
   {
      Current_Port = "";
      Txtready.BackColor = System.Drawing.Color.Red;
      MonitorBox.Enabled = false;
      Txtready.Text = "Printer Offline";
      TxtStatus.Text = "";
      if (MonYes.Checked == true)
      {
        Monitor_Printer();
      }
      this.Refresh();
   }

   /// <summary>
   /// Shows the offline state, repaints so it is visible, and holds it for 3 seconds on the UI
   /// thread before Initial_State returns the controls to their starting layout.
   /// </summary>
   public void printer_off()
   {
      Current_Port = "";
      Txtready.BackColor = System.Drawing.Color.Red;
      Txtready.Text = "Printer Offline";
      this.Refresh();
      Thread.Sleep(3000);
      Initial_State();
   }

   /// <summary>
   /// Marks the port as closed and puts every interface frame back to the default colour, so none
   /// is shown as active. checking_for_data is cleared as well.
   /// </summary>
   public void printer_port_closed()
   {
      Txtready.BackColor = System.Drawing.Color.Red;
      Txtready.Text = "Printer Port Closed";
      LstInterface.Text = "Select A Printer";
      FrmParallel.BackColor = background_default;
      FrmSerial.BackColor = background_default;
      FrmUSB.BackColor = background_default;
      this.FrmEth.BackColor = background_default;
      checking_for_data = false;
   }

   public void set_cts(System.Drawing.Color col)
   {
      ShpCTS.BackColor = col;
   }
   public void set_cd(System.Drawing.Color col)
   {
      ShpCD.BackColor = col;
   }
   public void set_dsr(System.Drawing.Color col)
   {
      ShpDSR.BackColor = col;
   }
   public void set_dtr(System.Drawing.Color col)
   {
      ShpDTR.BackColor = col;
   }
   public void set_rd(System.Drawing.Color col)
   {
      ShpRD.BackColor = col;
   }
   public void set_rts(System.Drawing.Color col)
   {
      ShpRTS.BackColor = col;
   }
   public void set_td(System.Drawing.Color col)
   {
      ShpTD.BackColor = col;
   }

   private void CmdRead_Click(System.Object Sender, System.EventArgs e)
   {
      Receive();
   }

   /// <summary>
   /// choice_index 51 tells FrmChoice to open in its path-selection mode.
   /// </summary>
   private void CmdPath_Click(System.Object Sender, System.EventArgs e)
   {
      choice_index = 51;
      FrmChoice f = new FrmChoice(this);
      f.Show();
   }

   public static int formnum = 0;
   /// <summary>
   /// Which ticket family FrmTestTickets shows is carried in the statics choice_index and formnum:
   /// FGL sets 0 and FGL, PCL sets 1 and PCL. Both must be set before the form is built.
   /// </summary>
   private void CmdFGLTT_Click(System.Object Sender, System.EventArgs e)
   {
      choice_index = 0;
      formnum = FGL;
      FrmTestTickets ftt = new FrmTestTickets(this);
      ftt.Show();
   }

   private void CmdPCLTT_Click(System.Object Sender, System.EventArgs e)
   {
      choice_index = 1;
      formnum = PCL;
      FrmTestTickets ftt = new FrmTestTickets(this);
      ftt.Show();
   }

   private void CmdText_Click(System.Object Sender, System.EventArgs e)
   {
      // The text form is kept in the ft field, so other code can reach the window that is open.
      choice_index = 2;
      ft = new FrmText(this);
      ft.Show();
   }

   /// <summary>
   /// Shared print dialog, static so any form can use the same one.
   /// </summary>
   public static PrintDialog pd;

   /// <summary>
   /// Windows sound function from winmm, imported with Unicode strings; the flags choose how
   /// szSound is read and played.
   /// </summary>
   [System.Runtime.InteropServices.DllImport("winmm.DLL", EntryPoint = "PlaySound", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, ThrowOnUnmappableChar = true)]
   private static extern bool PlaySound(string szSound, System.IntPtr hMod, PlaySoundFlags flags);
   }

}
