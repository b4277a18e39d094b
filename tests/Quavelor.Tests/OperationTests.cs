using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using customer_interfaces;
using Xunit;

namespace Quavelor.Tests
{
    /// <summary>
    /// The operation buttons over an Ethernet connection to the printer stand-in, whose replies
    /// the connection's reader hands to the main window.
    /// </summary>
    [Collection("printer")]
    public class OperationTests
    {
        readonly Printer printer;

        public OperationTests(Printer printer)
        {
            this.printer = printer;
        }

        FrmQuavelor Connected(string status = null)
        {
            printer.Start(status);
            var form = Ui.Main();
            Ui.OpenPort(form, "ETHERNET");
            Ui.Get<TextBox>(form, "IP_Address").Text = "127.0.0.1";
            Ui.Click(form, "CmdConnect");
            Assert.Equal("Disconnect", Ui.Get<Button>(form, "CmdConnect").Text);
            return form;
        }

        [Fact]
        public void ButtonsSendTheirCommands()
        {
            var form = Connected();
            Ui.Click(form, "CmdPCLFF");
            Ui.Click(form, "CmdClrDls");
            Ui.Click(form, "CmdSN");
            // Received searches the whole log, so this asserts that the three commands arrived
            // back to back in click order.
            Assert.True(printer.Received("\f\u001bc<n><VS1><SN><VS2>"));
            Assert.True(Ui.Until(() => Ui.Messages(form).Contains("12345")));

            Ui.Click(form, "CmdS2");
            Assert.True(Ui.Until(() => Ui.Messages(form).Contains("FGL46 REV")));
        }

        [Fact]
        public void SendTextSendsAsciiOrUtf16()
        {
            var form = Connected();
            Ui.Click(form, "CmdText");
            var text = Ui.Dialog<FrmText>();
            Ui.Get<TextBox>(text, "TxtCmd").Text = "<RC1,1>Hi";
            Ui.Click(text, "CmdOk");
            Ui.Get<RadioButton>(text, "OptUnicode").Checked = true;
            Ui.Click(text, "CmdOk");

            // The log is read one char a byte, so the expected UTF-16 part is the little-endian
            // bytes mapped to Latin-1 chars: "<" becomes "<" followed by a NUL.
            Assert.True(printer.Received("<RC1,1>Hi" + Encoding.GetEncoding(28591).GetString(Encoding.Unicode.GetBytes("<RC1,1>Hi"))));
        }

        [Fact]
        public void SendAsciiValueAndTicketWidthDialogsSend()
        {
            var form = Connected();
            Ui.Click(form, "CmdValue");
            var num = Ui.Dialog<FrmNum>();
            Ui.Get<TextBox>(num, "TxtNum1").Text = "65";
            Ui.Click(num, "CmdOk");
            // Decimal 65 typed in the dialog goes out as the single byte 65, "A".
            Assert.True(printer.Received("A"));

            Ui.Click(form, "CmdSpHead");
            var head = Ui.Dialog<FrmSpHead>();
            Ui.Get<ComboBox>(head, "LstType").SelectedIndex = 1;
            Ui.Get<ComboBox>(head, "LstPath").SelectedIndex = 1;
            Ui.Click(head, "CmdOk");
            Assert.True(printer.Received("<n><sph2>"));
        }

        [Fact]
        public void RfidWriteVerifiesAndReadShowsTheUid()
        {
            var form = Connected();
            Ui.Click(form, "RFWrite");
            Assert.True(printer.Received("<RFW1,5,0,4>Quavelor<RFR1,5,4,1>"));
            Assert.Equal("Pass", Ui.Get<TextBox>(form, "TxtStat").Text);

            Ui.Click(form, "RFRead");
            Assert.True(Ui.Until(() => Ui.Messages(form).Contains("04A1B2C3D4")));
        }

        [Fact]
        public void StatusCodesAreDecodedOrShownRaw()
        {
            var form = Connected("16");
            Ui.Click(form, "CmdS1");
            Assert.True(Ui.Until(() => Ui.Messages(form).Contains("Out of Tickets")));
            Assert.Equal("Out Of Stock", Ui.Get<TextBox>(form, "Txtready").Text);

            // With raw status chosen, the same reply of 16 is expected as 10, which is 16 in hex,
            // followed by a tab, instead of its decoded text.
            Ui.Get<RadioButton>(form, "EpsonStatus").Checked = true;
            Ui.Click(form, "CmdS1");
            Assert.True(Ui.Until(() => Ui.Messages(form).Contains("10\t")));
        }
    
        [Fact]
        public void FirmwareOverEthernetWaitsTheDelaySetThenClosesThePortAndItsDialogs()
        {
            var form = Connected();
            // A text dialog is left open so the last assert can show that the firmware download
            // closes it.
            Ui.Click(form, "CmdText");
            string firmware = Path.Combine(Path.GetTempPath(), "quavelor-firmware.bin");
            File.WriteAllBytes(firmware, new byte[] { 1, 2, 3 });

            Ui.Click(form, "CmdFirm");
            var down = Ui.Dialog<FrmEthDown>();
            Ui.Get<TextBox>(down, "TxtDelay").Text = "2";
            var watch = Stopwatch.StartNew();
            // The delay was set to 2 before the file is chosen, and the stopwatch spans the whole
            // download, hence the 2000 ms bound.
            Ui.ChooseFile(firmware, () => Ui.Click(down, "CmdFile"));
            File.Delete(firmware);

            Assert.True(watch.ElapsedMilliseconds >= 2000);
            Assert.True(printer.Received("<uc3>\u0001\u0002\u0003"));
            Assert.Null(EthernetPort.PortAccess.quavelor_ip);
            Assert.Null(form.ft);
            Assert.Null(Ui.Dialog<FrmText>());
        }
    }
}
