/*
 * Drives each dialog of the main window through its controls and checks two results: the exact
 * bytes logged by the shared Printer and the lines added to the main window's message list.
 * Connected starts each job from a cleared log on LPT1. Sent and NothingSent compare that whole
 * log, and Text turns expected binary payloads into the same one-character-per-byte form so they
 * compare exactly. Driver tests run inside WithDriver, which puts the window into its driver state
 * and restores the static driver type afterwards, and read the spooler's settings back through
 * DevMode. Files are chosen through ChooseFile, which answers Mono's file dialog from a timer by
 * reaching its private fields through Field.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using customer_interfaces;
using Xunit;

namespace Quavelor.Tests
{
    /// <summary>
    /// The jobs of the dialogs the main window opens, each as a user does it: the main window's
    /// button, the dialog's controls and button, then the printer stand-in's log and the message
    /// list. The printer is reached over LPT1 (the Windows-library stand-in) or the driver.
    /// </summary>
    [Collection("printer")]
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Handed in through the constructor; its Log is what every assertion on sent bytes is
        /// compared against.
        /// </summary>
        readonly Printer printer;
        /// <summary>
        /// A fresh folder for each test instance, since xUnit builds one instance per test; the
        /// Guid keeps folders from colliding, and Dispose deletes it with every file TempFile
        /// wrote.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "quavelor-dialogs-" + Guid.NewGuid().ToString("N"))).FullName;

        public DialogTests(Printer printer) { this.printer = printer; }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>The main window connected to the printer on LPT1, with an empty log.</summary>
        FrmQuavelor Connected()
        {
            // Clearing before the port opens means anything the connection itself sends also lands
            // in the log, and Sent would then fail on it.
            printer.Clear();
            var form = Ui.Main();
            Ui.OpenPort(form, "LPT1");
            return form;
        }

        /// <summary>
        /// Code page 28591 is ISO-8859-1, which maps each byte 0 to 255 to the character of the
        /// same value, so { 0x00, 0x1B, 0xFF } becomes the three characters U+0000, U+001B, U+00FF
        /// and compares exactly with the log.
        /// </summary>
        static string Text(byte[] bytes) { return Encoding.GetEncoding(28591).GetString(bytes); }

        string TempFile(string name, byte[] content)
        {
            // WriteAllBytes overwrites a file of the same name, so a test can reuse a name within
            // its own folder.
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>Waits for what the job sends and checks that it sent nothing else.</summary>
        void Sent(string expected)
        {
            // Received must report the expected text first; the equality that follows then fails
            // on any extra or repeated bytes, such as a command sent twice or a stray prefix.
            Assert.True(printer.Received(expected), "Not sent: " + expected);
            Assert.Equal(expected, printer.Log());
        }

        void NothingSent()
        {
            Ui.Pump(300);
            // An exact empty string, so even a single stray byte from a refused job fails the
            // test.
            Assert.Equal("", printer.Log());
        }

        // Commands chosen from a list (FrmChoice).

        [Theory]
        [InlineData("CmdPath", "Set Path", "Path 3", "<n><PA3>")]
        [InlineData("CmdReturnStatus", "Enable Return Status", "Disable", "<n><RS0>")]
        [InlineData("CmdFGLProc", "Enable FGL for PCL", "Enable", "<n><FGL1>")]
        [InlineData("CmdEthernet", "Enable Ethernet", "Sub", "<n><ETH2>")]
        [InlineData("CmdParallel", "Enable Bi-Di Parallel", "Disable", "<n><BIDI0>")]
        public void ChoiceSendsTheCommandOfTheChosenOption(string button, string title, string option, string command)
        {
            var form = Connected();
            Ui.Click(form, button);
            var choice = Ui.Dialog<FrmChoice>();
            // The title shows which command list the button opened.
            Assert.Equal(title, choice.Text);

            // Selected by item text, which must match a list entry exactly for the selection to
            // take.
            Ui.Get<ListBox>(choice, "LstChoice").SelectedItem = option;
            Ui.Click(choice, "CmdOk");

            Sent(command);
            // For the first case the message reads Sent Path 3 command <n><PA3> to the printer.
            Assert.Contains("Sent " + option + " command " + command + " to the printer.", Ui.Messages(form));
            // A successful send closes the dialog, unlike the empty choice below, which leaves it
            // open.
            Assert.Null(Ui.Dialog<FrmChoice>());
        }

        [Fact]
        public void ChoiceWithNothingChosenSendsNothingAndStaysOpen()
        {
            var form = Connected();
            Ui.Click(form, "CmdPath");
            // OK with no item selected.
            Ui.Click(Ui.Dialog<FrmChoice>(), "CmdOk");

            Assert.Contains("No option selected, no command was sent to the printer.", Ui.Messages(form));
            Assert.NotNull(Ui.Dialog<FrmChoice>());
            NothingSent();
        }

        // Licence and serial number commands (FrmNum, Support).

        static FrmNum Num(FrmQuavelor form, string button, params string[] fields)
        {
            Ui.Click(form, button);
            var num = Ui.Dialog<FrmNum>();
            // Fields fill TxtNum1, TxtNum2 and so on in order; boxes past the last field given
            // keep their text.
            for (int i = 0; i < fields.Length; i++)
                Ui.Get<TextBox>(num, "TxtNum" + (i + 1)).Text = fields[i];
            return num;
        }

        [Theory]
        [InlineData("Cmd40", "12345", "ABC987", "<n><UPG12345,ABC987>", true)]
        [InlineData("Cmd20", "12345", "ABC987", "<n><DNG12345,ABC987>", true)]
        [InlineData("CmdExpFlash", "12345", "ABC987", "<n><EXF12345,ABC987>", false)]
        [InlineData("CmdEstDef", "999999", "", "<n><CSN999999,999999>", true)]
        public void NumberCommandGoesToThePrinter(string button, string serial, string licence, string command, bool printerUpdates)
        {
            var form = Connected();
            // Serial goes in TxtNum1 and licence in TxtNum2; for CmdEstDef the one serial 999999
            // is sent as both the old and the new number.
            Ui.Click(Num(form, button, serial, licence), "CmdOk");

            Sent(command);
            string messages = Ui.Messages(form);
            Assert.Contains("Sent command " + command + " to the printer.", messages);
            // Compared both ways, so EXF fails if it asks to wait and the other commands fail if
            // they don't.
            Assert.Equal(printerUpdates, messages.Contains("Please wait for the printer to completely update itself before continuing."));
        }

        [Fact]
        public void EstablishNewDefaultInUnicodeSendsUtf16()
        {
            var form = Connected();
            // Only TxtNum1 is filled, so 42 appears twice in the command.
            var num = Num(form, "CmdEstDef", "42");
            Ui.Get<RadioButton>(num, "OptUnicode").Checked = true;
            Ui.Click(num, "CmdOk");

            // The 13 characters of the command become 26 UTF-16 little-endian bytes, each ASCII
            // character followed by a zero byte, seen here one character per byte.
            Sent(Text(Encoding.Unicode.GetBytes("<n><CSN42,42>")));
            Assert.Contains("Sent command <n><CSN42,42> to the printer in Unicode.", Ui.Messages(form));
        }

        [Fact]
        public void NumberDialogRefusesAnOutOfRangeSerialAWrongPasswordAnEmptyFieldAndABadNumber()
        {
            var form = Connected();
            // One past 999999, the largest serial the CmdEstDef case above sends.
            Ui.Click(Num(form, "CmdEstDef", "1000000"), "CmdOk");
            // Two serial numbers and a password; the password is refused.
            Ui.Click(Num(form, "CmdChangeSN", "12345", "54321", "guess"), "CmdOk");
            // Empty serial with the licence filled in.
            Ui.Click(Num(form, "Cmd40", "", "ABC987"), "CmdOk");
            Ui.Click(Num(form, "CmdChangeSN", "12345", "", "guess"), "CmdOk");
            // One past 255, the largest value the refusal message allows.
            Ui.Click(Num(form, "CmdValue", "256"), "CmdOk");

            string messages = Ui.Messages(form);
            Assert.Contains("Invalid serial number so 'Establish new Factory Defaults' Aborted.", messages);
            Assert.Contains("Invalid Password, Distributor Privileges denied.", messages);
            Assert.Contains("No serial number entered, aborting current function.", messages);
            // EndsWith on the whole message text checks that the 256 refusal is the last one
            // written, as it runs last.
            Assert.EndsWith("Invalid ASCII value, nothing sent.  Value must be >= 0 and <= 255", messages);
            // None of the five refusals may send a byte.
            NothingSent();
        }

        // FAA packets (FrmFaa).

        [Fact]
        public void FaaSendWrapsTheTypedCommandInAPacket()
        {
            var form = Connected();
            Ui.Click(form, "CmdFaa");
            var faa = Ui.Dialog<FrmFaa>();
            string data = "<n>" + new string('x', 121);   // 124 bytes: length bytes 1, 24
            Ui.Get<TextBox>(faa, "TxtCmd").Text = data;
            Ui.Click(faa, "CmdSend");

            // The typed text follows the four header bytes unchanged.
            Sent("\xFD\x10\x01\x18" + data);
        }

        [Fact]
        public void FaaSendFileWrapsTheFileInAPacket()
        {
            var form = Connected();
            Ui.Click(form, "CmdFaa");
            byte[] content = { 0x00, 0x1B, 0xFF };
            // The dialog's CmdFile opens the file dialog, so the click runs inside ChooseFile.
            Ui.ChooseFile(TempFile("faa.bin", content), () => Ui.Click(Ui.Dialog<FrmFaa>(), "CmdFile"));

            // Three bytes give the length bytes 00 03; the zero, escape and 0xFF bytes go out
            // exactly as read.
            Sent("\xFD\x10\x00\x03" + Text(content));
        }

        // Text with two bytes a character (FrmTwoBytes).

        [Fact]
        public void TwoByteTextAndFileGoOutInTheChosenCodePage()
        {
            var form = Connected();
            Ui.Click(form, "button1");
            var two = Ui.Dialog<FrmTwoBytes>();
            // Typed into the combo box text rather than picked from its list.
            Ui.Get<ComboBox>(two, "CmbCodePage").Text = "932";
            Ui.Get<TextBox>(two, "TxtText").Text = "日本語";
            Ui.Click(two, "CmdSend");

            // The expected bytes are the code page 932 encoding of the typed text.
            string shiftJis = Text(Encoding.GetEncoding(932).GetBytes("日本語"));
            Sent(shiftJis);
            Assert.Contains("Sent text using code page: 932", Ui.Messages(form));

            // Cleared so the second Sent sees only what the file job sends.
            printer.Clear();
            // The file holds the text in UTF-8, yet the log must match the typed case, so its
            // bytes are not sent as stored but re-encoded in code page 932.
            Ui.ChooseFile(TempFile("text.txt", Encoding.UTF8.GetBytes("日本語")), () => Ui.Click(two, "CmdFile"));
            Sent(shiftJis);
        }

        [Fact]
        public void TwoByteTextRefusesAnUnknownCodePage()
        {
            var form = Connected();
            Ui.Click(form, "button1");
            var two = Ui.Dialog<FrmTwoBytes>();
            Ui.Get<TextBox>(two, "TxtText").Text = "日本語";
            // Not a number, a number that is no code page, and an empty box; each refusal echoes
            // the typed text.
            foreach (string page in new[] { "abc", "12345", "" })
            {
                Ui.Get<ComboBox>(two, "CmbCodePage").Text = page;
                Ui.Click(two, "CmdSend");
                Assert.Contains("Invalid code page " + page + ", nothing sent.", Ui.Messages(form));
            }
            NothingSent();
        }

        // Font files (FrmTTF).

        [Fact]
        public void FontFilesGoOutWithTheAssignedIdOrAsTheyAre()
        {
            var form = Connected();
            Ui.Click(form, "CmdTTF");
            var ttf = Ui.Dialog<FrmTTF>();
            // Manual numbering, so the font goes out behind an ID tag.
            Ui.Get<RadioButton>(ttf, "OptManual").Checked = true;
            Ui.Get<TextBox>(ttf, "ID_Num").Text = "5";
            byte[] font = { 0x00, 0x01, 0x00, 0x00, 0x3C, 0x3E };
            Ui.ChooseFile(TempFile("font.ttf", font), () => Ui.Click(ttf, "CmdDown"));

            // ID tag, then ttf with the 6-byte file length, then the file bytes.
            Sent("<ID5><ttf6>" + Text(font));

            printer.Clear();
            // Soft font with automatic ID: expected to go out exactly as stored, with no tags.
            Ui.Get<RadioButton>(ttf, "OptSfp").Checked = true;
            Ui.Get<RadioButton>(ttf, "OptAuto").Checked = true;
            byte[] soft = Encoding.ASCII.GetBytes("\x1B)s64W soft font");
            Ui.ChooseFile(TempFile("font.sfp", soft), () => Ui.Click(ttf, "CmdDown"));

            Sent(Text(soft));
        }

        [Fact]
        public void FontIdIsCheckedAsTypedAndOutsideOneTo99LeftToThePrinter()
        {
            var form = Connected();
            Ui.Click(form, "CmdTTF");
            var ttf = Ui.Dialog<FrmTTF>();
            Ui.Get<RadioButton>(ttf, "OptManual").Checked = true;
            var id = Ui.Get<TextBox>(ttf, "ID_Num");

            // The non-digit is rejected as it is typed, leaving 7.
            id.Text = "7x";
            Assert.Equal("7", id.Text);
            // Three digits exceed the two-character limit, and the box is emptied.
            id.Text = "123";
            Assert.Equal("", id.Text);
            string messages = Ui.Messages(form);
            Assert.Contains("Invalid digit entered x.", messages);
            Assert.Contains("Font ID field max length of 2 characters has been exceeded.", messages);

            // 0 passes the digit check but gets no ID tag: only <ttf4> and the 4 bytes are sent.
            id.Text = "0";
            byte[] font = { 0x00, 0x01, 0x00, 0x00 };
            Ui.ChooseFile(TempFile("font.ttf", font), () => Ui.Click(ttf, "CmdDown"));
            Sent("<ttf4>" + Text(font));
        }

        // WiFi settings (FrmWiFi).

        [Fact]
        public void WifiSendsNameSecurityAndKey()
        {
            var form = Connected();
            Ui.Click(form, "CmdWifi");
            var wifi = Ui.Dialog<FrmWiFi>();
            Ui.Get<TextBox>(wifi, "TxtSSID").Text = "Office";
            Ui.Get<ComboBox>(wifi, "CmbSecurity").SelectedItem = "WPA2";
            Ui.Get<TextBox>(wifi, "TxtKey").Text = "abc12345";
            Ui.Click(wifi, "CmdSend");

            // WPA2 goes out as WSEC3, after the network name and before the key, all in one
            // command string.
            Sent("<n><WSSIDOffice><WSEC3><WKEYabc12345>");
            Assert.Contains("Sent WiFi settings for network Office to the printer.", Ui.Messages(form));
        }

        [Fact]
        public void WifiRefusesNoNameAndNoKeyForWpa()
        {
            var form = Connected();
            Ui.Click(form, "CmdWifi");
            var wifi = Ui.Dialog<FrmWiFi>();
            // First send: a key but no name; second send: a name but no key, with WPA selected.
            Ui.Get<ComboBox>(wifi, "CmbSecurity").SelectedItem = "WPA";
            Ui.Get<TextBox>(wifi, "TxtKey").Text = "abc12345";
            Ui.Click(wifi, "CmdSend");
            Ui.Get<TextBox>(wifi, "TxtSSID").Text = "Office";
            Ui.Get<TextBox>(wifi, "TxtKey").Text = "";
            Ui.Click(wifi, "CmdSend");

            string messages = Ui.Messages(form);
            Assert.Contains("No network name (SSID) entered, nothing sent.", messages);
            Assert.Contains("A key is needed for WEP, WPA and WPA2, nothing sent.", messages);
            NothingSent();
        }

        // QR barcode test ticket (FrmQR).

        [Fact]
        public void QrTestPrintsTheDataInThreeSizes()
        {
            var form = Connected();
            Ui.Click(form, "CMDQR");
            // Printed with the dialog's default data, which the expected ticket shows as Quavelor.
            Ui.Click(Ui.Dialog<FrmQR>(), "CmdPrint");

            // The same data at QR sizes 4, 6 and 8 on rows 100, 400 and 700, each with a text copy
            // at column 350, then <p>.
            string ticket = "<n><RC100,100><QR4>^Quavelor^<RC350,100><F2>Quavelor"
                + "<RC100,400><QR6>^Quavelor^<RC350,400><F2>Quavelor"
                + "<RC100,700><QR8>^Quavelor^<RC350,700><F2>Quavelor<p>";
            Sent(ticket);
            Assert.Contains("Sent QR Barcode test ticket to the printer.", Ui.Messages(form));
        }

        [Fact]
        public void QrWithNoDataSendsNothing()
        {
            var form = Connected();
            Ui.Click(form, "CMDQR");
            var qr = Ui.Dialog<FrmQR>();
            Ui.Get<TextBox>(qr, "TxtData").Text = "";
            Ui.Click(qr, "CmdPrint");

            Assert.Contains("No data entered for the QR code, nothing sent.", Ui.Messages(form));
            NothingSent();
        }

        // Driver properties (FrmPref).

        /// <summary>
        /// Runs test on the main window with the driver open as port_open opens it once Mono's
        /// print dialog (modal, CUPS) has returned the queue, then closes the driver again.
        /// </summary>
        void WithDriver(Action<FrmQuavelor> test)
        {
            // Saved before anything changes, so the finally block can put it back.
            string type = FrmQuavelor.Current_Driver_Type;
            printer.Clear();
            var form = Ui.Main();
            try
            {
                // These three settings make the window treat the driver as its port and enable
                // CmdProperties.
                form.Current_Port = "Driver";
                FrmQuavelor.driver_flag = true;
                Ui.Get<Button>(form, "CmdProperties").Enabled = true;
                new RawPrinterHelper(form);
                // The call must return 2 for the queue Quavelor_FGL46, or the test stops here
                // before any dialog is used.
                Assert.Equal(2, RawPrinterHelper.Open_Printer("Quavelor_FGL46"));
                test(form);
            }
            finally
            {
                // Runs even when test throws.
                form.port_shutdown();
                // Nothing else clears the driver type, and it makes later downloads wait 15 s.
                FrmQuavelor.Current_Driver_Type = type;
            }
        }

        static void Properties(FrmQuavelor form, string size, bool landscape, string copies)
        {
            // Size is chosen by its list text, one of the two orientation buttons is checked,
            // copies are typed, then OK.
            Ui.Click(form, "CmdProperties");
            var pref = Ui.Dialog<FrmPref>();
            Ui.Get<ComboBox>(pref, "LstSize").SelectedItem = size;
            Ui.Get<RadioButton>(pref, landscape ? "OptLandscape" : "OptPortrait").Checked = true;
            Ui.Get<TextBox>(pref, "TxtCopies").Text = copies;
            Ui.Click(pref, "CmdOk");
        }

        /// <summary>Orientation, paper size and copies in the DEVMODE the spooler keeps.</summary>
        static short[] DevMode()
        {
            int needed;
            // The first call, with no buffer, only reports in needed the size the PRINTER_INFO_2
            // data takes; its false result is ignored.
            RawPrinterHelper.GetPrinter(RawPrinterHelper.Write_Printer_Handle, 2, IntPtr.Zero, 0, out needed);
            IntPtr info = Marshal.AllocHGlobal(needed);
            try
            {
                // The second call fills the buffer, with needed passed as both the size and the
                // output.
                Assert.True(RawPrinterHelper.GetPrinter(RawPrinterHelper.Write_Printer_Handle, 2, info, needed, out needed));
                // pDevMode follows seven pointer fields, from pServerName to pLocation, so its
                // offset is 7 * IntPtr.Size on both 32 and 64 bit.
                IntPtr devmode = Marshal.ReadIntPtr(info, 7 * IntPtr.Size);   // PRINTER_INFO_2.pDevMode
                // In the ANSI DEVMODE layout, offsets 44, 46 and 54 hold dmOrientation,
                // dmPaperSize and dmCopies as 16-bit values.
                return new[] { Marshal.ReadInt16(devmode, 44), Marshal.ReadInt16(devmode, 46), Marshal.ReadInt16(devmode, 54) };
            }
            finally { Marshal.FreeHGlobal(info); }
        }

        [Fact]
        public void PropertiesSetTicketSizeOrientationAndCopiesInTheDriver()
        {
            WithDriver(form =>
            {
                Properties(form, "Concert", true, "2");

                // Orientation 2 is landscape and copies is 2; the middle value is the paper size
                // the driver gives the Concert ticket.
                Assert.Equal(new short[] { 2, 119, 2 }, DevMode());
                Assert.Contains("Printer properties set: Concert, Landscape, 2 copies.", Ui.Messages(form));
                Assert.Null(Ui.Dialog<FrmPref>());
            });
        }

        [Fact]
        public void PropertiesRefuseCopiesOutside1To99()
        {
            WithDriver(form =>
            {
                // 0 and 100 fall just outside 1 to 99, and abc is no number.
                foreach (string copies in new[] { "0", "100", "abc" })
                {
                    short[] before = DevMode();
                    Properties(form, "Ski", false, copies);

                    // A refused value must leave the spooler's settings as they were before it.
                    Assert.Equal(before, DevMode());
                    Assert.EndsWith("Copies must be a whole number from 1 to 99, printer properties not set.", Ui.Messages(form));
                    Ui.Dialog<FrmPref>().Close();   // it stays open for another try
                }
            });
        }

        // Check for updates (FrmUpdater), reading the address tests/Quavelor.Tests/App.config gives.

        [Fact]
        public void CheckForUpdatesComparesThePublishedVersionWithThisOne()
        {
            // The test publishes a version by writing the local path of this configured file URL,
            // which the check then reads.
            string published = new Uri(ConfigurationManager.AppSettings["UpdateUrl"]).LocalPath;
            printer.Clear();
            var form = Ui.Main();
            Func<string> check = () =>
            {
                Ui.Click(form, "CmdUpdate");
                return Ui.Get<Label>(Ui.Dialog<FrmUpdater>(), "LblResult").Text;
            };
            try
            {
                File.WriteAllText(published, "Latest version: 8.9.1.10\n");
                Assert.Equal("Version 8.9.1.10 is available; you have 8.9.1.9.", check());
                File.WriteAllText(published, "8.9.1.9");
                Assert.Equal("You have the latest version, 8.9.1.9.", check());
                // An older published version still leaves this one as the latest.
                File.WriteAllText(published, "8.9.0.12");
                Assert.Equal("You have the latest version, 8.9.1.9.", check());
                // With no file to read, the label reports a failure instead.
                File.Delete(published);
                Assert.StartsWith("Unable to check for updates: ", check());
            }
            finally { File.Delete(published); }
        }

        // Firmware and resident font over the parallel port (select_file, download_file).

        [Theory]
        [InlineData("CmdFirm", "code.bin", "uc")]
        [InlineData("CmdFont", "font.fnt", "uf")]
        public void FirmwareAndFontGoOutWithTheirSizeAndAskToWait(string button, string name, string kind)
        {
            var form = Connected();
            // Holds 0x00, 0xFF and a CR LF pair to show that the bytes go out unchanged after the
            // size header.
            byte[] content = { 0x7F, 0x45, 0x4C, 0x46, 0x00, 0xFF, 0x0D, 0x0A };
            Ui.ChooseFile(TempFile(name, content), () => Ui.Click(form, button));

            // Eight bytes give the header <uc8> or <uf8>.
            Sent("<" + kind + "8>" + Text(content));
            Assert.Contains("Please wait for the printer to completely update itself before continuing.", Ui.Messages(form));
        }
    }

    static partial class Ui
    {
        /// <summary>
        /// Runs open, which shows Mono's file dialog, and answers the dialog as a user does: types
        /// the folder into the file name box and presses Open, then the file name and Open. (The
        /// path in one go is taken, but the dialog then refuses to close when the folder it
        /// started in, ~/Desktop, doesn't exist.) A Windows Forms timer does it from inside the
        /// dialog's modal loop; a dialog that doesn't take the file is cancelled.
        /// </summary>
        public static void ChooseFile(string path, Action open)
        {
            bool answered = false;
            // A Windows Forms timer ticks on the UI thread, so it runs while the file dialog's
            // modal loop is pumping messages.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Looks for an open form whose class is nested in CommonDialog; until the
                    // dialog is shown, the tick returns and tries again 50 ms later.
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(CommonDialog));
                    if (form == null) return;
                    // Stopped before answering, so a later tick can't answer the same dialog again
                    // while the clicks run.
                    timer.Stop();
                    var dialog = Field(form, "owner");
                    var name = (ComboBox)Field(dialog, "fileNameComboBox");
                    var openButton = (Button)Field(dialog, "openSaveButton");
                    // Folder first, then file name, each confirmed with Open.
                    name.Text = Path.GetDirectoryName(path);
                    openButton.PerformClick();
                    name.Text = Path.GetFileName(path);
                    openButton.PerformClick();
                    answered = form.DialogResult == DialogResult.OK;
                    if (!answered)
                        ((Button)Field(dialog, "cancelButton")).PerformClick();
                };
                timer.Start();
                open();
            }
            // Also fails when no dialog appeared, since answered stays false.
            Assert.True(answered, "The file dialog didn't take " + path);
        }

        /// <summary>A field of Mono's file dialog, declared in the object's class or a base.</summary>
        static object Field(object owner, string name)
        {
            // DeclaredOnly with the walk up BaseType finds private fields that base classes
            // declare, which GetField on the object's own type would not return.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null) return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
