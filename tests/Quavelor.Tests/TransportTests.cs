using System;
using System.Reflection;
using System.Windows.Forms;
using customer_interfaces;
using Xunit;

namespace Quavelor.Tests
{
    /// <summary>
    /// Each interface the interface box offers, opened as the user opens it, sending to the
    /// printer stand-in and reading its status back.
    /// </summary>
    [Collection("printer")]
    public class TransportTests
    {
        readonly Printer printer;

        public TransportTests(Printer printer)
        {
            this.printer = printer;
            printer.Start(null);
        }

        static TextBox Box(FrmQuavelor form, string name) { return Ui.Get<TextBox>(form, name); }

        [Fact]
        public void EthernetConnectsSendsReadsStatusAndInventory()
        {
            var form = Ui.Main();
            Ui.OpenPort(form, "ETHERNET");
            Box(form, "IP_Address").Text = "127.0.0.1";
            Ui.Click(form, "CmdConnect");
            Assert.Contains("Success - IP port connection completed.", Ui.Messages(form));
            // A successful connect also enables the operation buttons' group, which the clicks
            // below need to take effect.
            Assert.True(Ui.Get<GroupBox>(form, "FrmOperation").Enabled);

            Ui.Click(form, "CmdFGLFF");
            Assert.True(printer.Received("<p>"));
            Ui.Click(form, "CmdS1");
            // The status reply comes back on the reader thread, so the message list is polled
            // rather than read once.
            Assert.True(Ui.Until(() => Ui.Messages(form).Contains("X-On")));
            Assert.Equal("Printer Ready", Box(form, "Txtready").Text);

            Ui.Click(form, "CmdINV");
            Assert.True(Ui.Until(() => Ui.Messages(form).Contains("INVENTORY REPORT")));

            // A second click on the same button disconnects, clearing the static IP port and
            // restoring the Connect caption.
            Ui.Click(form, "CmdConnect");
            Assert.Null(EthernetPort.PortAccess.quavelor_ip);
            Assert.Equal("Connect", Ui.Get<Button>(form, "CmdConnect").Text);
        }

        [Fact]
        public void EthernetReportsWhatCanNotBeReached()
        {
            var form = Ui.Main();
            Ui.OpenPort(form, "ETHERNET");
            Box(form, "IP_Address").Text = "127.0.0.1";
            Ui.Click(form, "CmdPing");
            // Pinging loopback must get all four echo replies back.
            Assert.Contains("Packets: Sent = 4 Received = 4 Lost = 0", Ui.Messages(form));

            // A name longer than a host name can be fails before any lookup leaves the machine.
            Box(form, "IP_Address").Text = new string('x', 300);
            Ui.Click(form, "CmdPing");
            Assert.EndsWith("Could not find that IP Address.", Ui.Messages(form));

            printer.Stop();
            Box(form, "IP_Address").Text = "127.0.0.1";
            Ui.Click(form, "CmdConnect");
            Assert.Contains("Timeout - IP port connection failed.", Ui.Messages(form));
            Assert.Null(EthernetPort.PortAccess.quavelor_ip);
        }

        [Fact]
        public void SerialFindsTheSettingAndSends()
        {
            var form = Ui.Main();
            // With AutoYes checked, opening COM1 is expected to settle on 115200 with no serial
            // settings dialog answered by the test, unlike the next test.
            form.AutoYes.Checked = true;
            Ui.OpenPort(form, "COM1");
            Assert.Contains("Successfully opened COM1 with rate 115200", Ui.Messages(form));
            Assert.Equal("Printer Ready", Box(form, "Txtready").Text);

            // Cleared so the check below sees only this click's bytes.
            printer.Clear();
            Ui.Click(form, "CmdFGLFF");
            Assert.True(printer.Received("<p>"));

            // A printer that keeps DSR low gets nothing: each write gives up after the write
            // timeout (2 s) instead of waiting for DSR, which the timer raises again after 8 s.
            Environment.SetEnvironmentVariable("QUAVELOR_DSR", "0");
            var raise = new System.Threading.Timer(_ => Environment.SetEnvironmentVariable("QUAVELOR_DSR", null), null, 8000, -1);
            try
            {
                Ui.Click(form, "CmdFGLFF");
                // Transmitb writes one raw byte; this is the second of the two writes that each
                // fail while DSR is low.
                form.Transmitb(new byte[] { 65 });
            }
            finally
            {
                raise.Dispose();
                // Cleared again here because the timer may not have fired yet, and a leftover
                // value would keep DSR low for later tests.
                Environment.SetEnvironmentVariable("QUAVELOR_DSR", null);
            }
            string dsr = "Error COM1 DSR is low so write is incomplete.";
            // One error line per failed write, the two joined by the newline that Messages puts
            // between items.
            Assert.EndsWith(dsr + "\n" + dsr, Ui.Messages(form));
            Ui.Pump(300);
            Assert.Equal("<p>", printer.Log());
            form.port_shutdown();
        }

        [Fact]
        public void SerialSettingChosenInFrmCommIsSentAndOpened()
        {
            var form = Ui.Main();
            Ui.OpenPort(form, "COM1");
            // Without AutoYes, OpenPort leaves the serial settings dialog open, and the speed
            // picked in it becomes the rate COM1 opens at.
            var comm = Ui.Dialog<FrmComm>();
            Ui.Get<ComboBox>(comm, "LstSpeed").SelectedItem = "9600";
            Ui.Click(comm, "CmdOk");
            Assert.Contains("Successfully opened COM1 with rate 9600", Ui.Messages(form));

            Ui.Click(form, "CmdSerial");
            comm = Ui.Dialog<FrmComm>();
            Ui.Get<ComboBox>(comm, "LstSpeed").SelectedItem = "19200";
            Ui.Get<ComboBox>(comm, "LstParity").SelectedItem = "Even";
            Ui.Get<ComboBox>(comm, "LstBits").SelectedItem = "7";
            Ui.Click(comm, "CmdOk");
            // Confirming new settings on an open port sends them to the printer as a baud-rate
            // command and reopens COM1 with them, as the static fields below show.
            Assert.True(printer.Received("<n><BR19200,E,7>"));
            Assert.Equal(19200, Serial_Port.PortAccess.baud);
            Assert.Equal(System.IO.Ports.Parity.Even, Serial_Port.PortAccess.parity);
            Assert.True(Serial_Port.PortAccess.Quavelor_Serial.IsOpen);
            form.port_shutdown();
        }

        [Fact]
        public void BluetoothOpensWithoutParityAndAMissingPortFails()
        {
            var form = Ui.Main();
            form.BTYes.Checked = true;
            Ui.OpenPort(form, "COM1");
            // In Bluetooth mode COM1 opens at 115200 with no parity.
            Assert.Equal(115200, Serial_Port.PortAccess.baud);
            Assert.Equal(System.IO.Ports.Parity.None, Serial_Port.PortAccess.parity);
            Assert.True(Serial_Port.PortAccess.Quavelor_Serial.IsOpen);

            Ui.OpenPort(form, "COM5");
            Assert.Contains("Failed to open serial port COM5", Ui.Messages(form));
        }

        [Fact]
        public void ParallelSendsAndReadsTheStatusRegister()
        {
            var form = Ui.Main();
            Ui.OpenPort(form, "LPT1");
            Assert.Contains("Successfully connected to parallel port LPT1", Ui.Messages(form));
            Ui.Click(form, "CmdFGLFF");
            Assert.True(printer.Received("<p>"));

            Ui.Click(form, "CmdRead");
            // The default status register reads as ready; each of the two values set below through
            // the environment maps to its own message.
            Assert.EndsWith("PRINTER READY", Ui.Messages(form));
            try
            {
                Environment.SetEnvironmentVariable("QUAVELOR_LPT_STATUS", "120");
                Ui.Click(form, "CmdRead");
                Assert.EndsWith("PAPER OUT", Ui.Messages(form));
                Environment.SetEnvironmentVariable("QUAVELOR_LPT_STATUS", "80");
                Ui.Click(form, "CmdRead");
                Assert.True(Ui.Until(() => Ui.Messages(form).EndsWith("ERROR - PRINTER NOT READY")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("QUAVELOR_LPT_STATUS", null);
            }

            // Switching the interface to Ethernet drops the parallel handle held in the static
            // field.
            Ui.OpenPort(form, "ETHERNET");
            Assert.Null(ParallelPort.PortAccess.quavelor_lpt);

            printer.Stop();
            Ui.OpenPort(form, "LPT2");
            Assert.Contains("Could not connect to parallel port LPT2", Ui.Messages(form));
        }

        [Fact]
        public void UsbPrintConnectsSendsAndReadsStatus()
        {
            var form = Ui.Main();
            Ui.OpenPort(form, "USB - Print");
            Assert.Contains("Successfully connected to Quavelor Systems printer.", Ui.Messages(form));
            Ui.Click(form, "CmdFGLFF");
            Assert.True(printer.Received("<p>"));
            Ui.Click(form, "CmdS1");
            Assert.True(Ui.Until(() => Ui.Messages(form).Contains("X-On")));
            form.port_shutdown();

            try
            {
                Environment.SetEnvironmentVariable("QUAVELOR_USB_PRINTERS", "0");
                Ui.OpenPort(form, "USB - Print");
                Assert.True(Ui.Until(() => Ui.Messages(form).Contains("Could not find a Quavelor Systems printer in Print mode.")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("QUAVELOR_USB_PRINTERS", null);
            }
        }

        /// <summary>
        /// Scanning lists the HID printers; connecting to one can't run under Mono (README).
        /// </summary>
        [Fact]
        public void HidScanListsTheQuavelorPrinters()
        {
            var form = Ui.Main();
            // The HID helper is constructed with the main window before any of its static members
            // are used.
            new USBHID.HIDDevice(form);
            var scanner = typeof(FrmQuavelor).GetMethod("scanner", BindingFlags.Instance | BindingFlags.NonPublic);

            Assert.Equal(2, scanner.Invoke(form, null));
            var messages = Ui.Messages(form);
            Assert.Contains("2 Quavelor Systems HID printers found", messages);
            Assert.Contains(" Model FGL46 with Serial Number 12345", messages);
            Assert.Contains(" Model HP46 with Serial Number 67890", messages);
        }

        /// <summary>
        /// Pick drops the connection and searches again; a serial number no printer has is not found.
        /// </summary>
        [Fact]
        public void HidPickSearchesAfterDroppingTheConnection()
        {
            var form = Ui.Main();
            new USBHID.HIDDevice(form);
            // Connecting sets the connected flag before it makes the streams Mono can't (README).
            Assert.ThrowsAny<Exception>(() => USBHID.HIDDevice.Find_HIDs(12345));
            // PerformClick does nothing on a button that is disabled or inside a disabled group,
            // so both are enabled by hand.
            Ui.Get<GroupBox>(form, "FrmUSB").Enabled = true;
            Ui.Get<Button>(form, "CmdPick").Enabled = true;
            Ui.Click(form, "CmdPick");
            var num = Ui.Dialog<FrmNum>();
            Ui.Get<TextBox>(num, "TxtNum1").Text = "99999";
            Ui.Click(num, "CmdOk");

            Assert.Contains("HID Printer with serial number 99999 was not found.", Ui.Messages(form));
            // After a search that finds nothing, the helper reports that it is not connected.
            Assert.False(USBHID.HIDDevice.getIsConnected());
        }

        [Fact]
        public void DriverSendsAndReadsStatusThroughTheSpooler()
        {
            var form = Ui.Main();
            new RawPrinterHelper(form);
            // The first queue open is expected to return 2 and to pick the first standard driver
            // type.
            Assert.Equal(2, RawPrinterHelper.Open_Printer("Quavelor_FGL46"));
            Assert.Equal(FrmQuavelor.Quavelor_Standard_Driver1, FrmQuavelor.Current_Driver_Type);
            // The port name and flags are set by hand before the read thread is started, in place
            // of the interface dialog.
            form.Current_Port = "Driver";
            FrmQuavelor.driver_flag = true;
            FrmQuavelor.checking_for_data = true;
            RawPrinterHelper.start_stop_read_thread();

            form.Transmit("<S1>");
            Assert.True(printer.Received("<S1>"));
            Assert.True(Ui.Until(() => Ui.Messages(form).Contains("X-On")));

            Assert.True(RawPrinterHelper.Set_Low("Quavelor_FGL46"));
            // Each flag change is followed by Is_Printer_Online before the status word is tested,
            // masking out just the toner-low bit.
            RawPrinterHelper.Is_Printer_Online();
            Assert.NotEqual(0, FrmQuavelor.Printer_Info_2_Status & FrmQuavelor.PRINTER_STATUS_TONER_LOW);
            Assert.True(RawPrinterHelper.Clear_Low("Quavelor_FGL46"));
            RawPrinterHelper.Is_Printer_Online();
            Assert.Equal(0, FrmQuavelor.Printer_Info_2_Status & FrmQuavelor.PRINTER_STATUS_TONER_LOW);
            form.port_shutdown();

            // A direct queue without bidi reads through a port handle. A reader that has already
            // ended stays ended when the driver closes (a new one would report it offline).
            Environment.SetEnvironmentVariable("QUAVELOR_PRINTER_ATTRIBUTES", "2");
            // A fresh PrintDialog is placed in the static field for this part and set back to null
            // in the finally block.
            FrmQuavelor.pd = new PrintDialog();
            try
            {
                // With the attribute value 2 set, the queue opens with the second standard driver
                // type.
                Assert.Equal(2, RawPrinterHelper.Open_Printer("Quavelor_FGL46"));
                Assert.Equal(FrmQuavelor.Quavelor_Standard_Driver2, FrmQuavelor.Current_Driver_Type);
                FrmQuavelor.driver_flag = true;
                FrmQuavelor.checking_for_data = true;
                RawPrinterHelper.start_stop_read_thread();
                // The read flag is dropped at once and the window is pumped so the reader ends
                // before the driver closes.
                FrmQuavelor.checking_for_data = false;
                Ui.Pump(300);
                form.port_shutdown();
                Ui.Pump(300);
                Assert.DoesNotContain("appears to be offline", Ui.Messages(form));
            }
            finally
            {
                Environment.SetEnvironmentVariable("QUAVELOR_PRINTER_ATTRIBUTES", null);
                FrmQuavelor.pd = null;
            }

            printer.Stop();
            Assert.Equal(3, RawPrinterHelper.Open_Printer("Quavelor_FGL46"));
        }
    }
}
