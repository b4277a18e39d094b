using System.IO;
using System.Windows.Forms;
using customer_interfaces;
using Xunit;

namespace Quavelor.Tests
{
    /// <summary>
    /// The test tickets that send the data files shipped in install/ (parent_dir).
    /// </summary>
    [Collection("printer")]
    public class TicketTests
    {
        readonly Printer printer;

        public TicketTests(Printer printer)
        {
            this.printer = printer;
            printer.Start(null);
        }

        static string File(string name)
        {
            return System.Text.Encoding.GetEncoding(28591).GetString(System.IO.File.ReadAllBytes(Path.Combine(Ui.Top, "install", name)));
        }

        static void Send(FrmQuavelor form, string button, string option, string tickets)
        {
            Ui.Click(form, button);
            var tt = Ui.Dialog<FrmTestTickets>();
            Ui.Get<RadioButton>(tt, option).Checked = true;
            Ui.Get<TextBox>(tt, "number_of_tickets").Text = tickets;
            Ui.Click(tt, "CmdOk");
        }

        [Fact]
        public void FglConfigurationTicketSendsItsFileAsOftenAsAsked()
        {
            var form = Ui.Main();
            Ui.OpenPort(form, "LPT1");
            // Cleared after the port opens so the log holds only what the ticket sends.
            printer.Clear();

            Send(form, "CmdFGLTT", "option5", "2");

            var config = File("config_fgl.txt");
            // A count of 2 must put the file in the log twice, back to back.
            Assert.True(printer.Received(config + config));

            // An empty count is refused; after a pause the log must still be exactly the two
            // copies, so nothing more went out.
            Send(form, "CmdFGLTT", "option5", "");
            Assert.EndsWith("Invalid number of tickets, no ticket was sent to the printer.", Ui.Messages(form));
            Ui.Pump(300);
            Assert.Equal(config + config, printer.Log());
        }

        [Fact]
        public void PclStandardTicketSendsItsFile()
        {
            var form = Ui.Main();
            Ui.OpenPort(form, "LPT1");
            printer.Clear();

            Send(form, "CmdPCLTT", "option1", "1");

            Assert.True(printer.Received(File("hp_id.prn")));
        }
    }
}
