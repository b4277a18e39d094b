/*
 * Checks the main window with no port opened: its opening state, how the message list splits lines
 * too long for it, and the help menu text taken from the button the menu opens on. Two non-public
 * members are reached by reflection to reproduce an internal call and a right click.
 */
using System.Linq;
using System.Windows.Forms;
using customer_interfaces;
using Xunit;

namespace Quavelor.Tests
{
    /// <summary>
    /// In the same xUnit collection as DialogTests, so the two classes don't run in parallel.
    /// </summary>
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

        /// <summary>Lines too long for the list are split; one with no space to split at is cut.</summary>
        [Fact]
        public void LongLinesAreSplitWithoutLosingText()
        {
            var form = Ui.Main();
            var list = Ui.Get<ListBox>(form, "lstResult");
            // 140 characters with no space: expected as the first 135 in one item and bcdef in the
            // next.
            string cut = new string('a', 135) + "bcdef";
            form.Display_Text(cut);
            form.Display_Text(new string('x', 135));
            typeof(FrmQuavelor).GetMethod("DisplayText", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { new string('y', 120) });

            // Only the last six items, in their original order, so earlier messages don't matter.
            var lines = list.Items.Cast<string>().Reverse().Take(6).Reverse().ToArray();
            Assert.Equal(new[] { cut.Substring(0, 135), "bcdef", new string('x', 135), "", new string('y', 120), "" }, lines);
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
