using System.Windows.Forms;
using customer_interfaces;
using Xunit;

namespace Quavelor.Tests
{
    [Collection("printer")]
    public class MainWindowTests
    {
        [Fact]
        public void OpensInItsInitialState()
        {
            var form = Ui.Main();

            Assert.Contains("Start by clicking on 'Select a Printer'", Ui.Messages(form));
            Assert.Equal("Select A Printer", Ui.Get<ComboBox>(form, "LstInterface").Text);
            Assert.False(Ui.Get<GroupBox>(form, "FrmOperation").Enabled);
            Assert.False(Ui.Get<GroupBox>(form, "FrmConfiguration").Enabled);
            Assert.EndsWith("Version 8.9.1.9", form.Text);
        }

        [Fact]
        public void HelpMenuShowsTheTextOfTheButtonItWasOpenedOn()
        {
            var form = Ui.Main();
            var menu = Ui.Get<ContextMenuStrip>(form, "contextMenuHelp");
            var button = Ui.Get<Button>(form, "CmdClrDls");
            Assert.Same(menu, button.ContextMenuStrip);

            // What a right click on the button does before the menu opens.
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(menu, new object[] { button });
            menu.Show(button, 1, 1);
            Ui.Get<ToolStripMenuItem>(form, "helpToolStripMenuItem").PerformClick();

            Assert.Contains("The CLR DOWNLOAD SPACE button", Ui.Messages(form));
        }
    }
}
