using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using customer_interfaces;
using Xunit;

namespace Quavelor.Tests
{
    /// <summary>
    /// Drives the program's forms the way a user does: controls are found by their field names
    /// and clicked, and the message list is read back.
    /// </summary>
    static partial class Ui
    {
        public static string Top = FindTop();

        static string FindTop()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "stubs", "Makefile")))
                d = Path.GetDirectoryName(d);
            return d;
        }

        /// <summary>The main window as Program.Main creates it, shown, with parent_dir at install/.</summary>
        public static FrmQuavelor Main()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            FrmQuavelor.checking_for_data = false;
            var form = new FrmQuavelor();
            FrmQuavelor.parent_dir = Path.Combine(Top, "install");
            form.Show();
            Pump(100);
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            Assert.NotNull(field);
            return (T)field.GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
            Pump(50);
        }

        /// <summary>Picks a port in FrmChoice as Interface in the interface box does.</summary>
        public static void OpenPort(FrmQuavelor form, string port)
        {
            var box = Get<ComboBox>(form, "LstInterface");
            if (box.SelectedIndex == 1)
                // Picking the item already selected raises no event of the box; run its handler.
                typeof(FrmQuavelor).GetMethod("LstInterface_SelectedIndexChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { box, EventArgs.Empty });
            else
                box.SelectedIndex = 1;
            Pump(50);
            var choice = Dialog<FrmChoice>();
            var list = Get<ListBox>(choice, "LstChoice");
            list.SelectedIndex = list.Items.IndexOf(port);
            Click(choice, "CmdOk");
        }

        /// <summary>The open dialog of that type, or null.</summary>
        public static T Dialog<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public static string Messages(FrmQuavelor form)
        {
            return string.Join("\n", Get<ListBox>(form, "lstResult").Items.Cast<object>());
        }

        /// <summary>Lets the form run the text that reader threads post to it.</summary>
        public static void Pump(int ms)
        {
            var sw = Stopwatch.StartNew();
            do { Application.DoEvents(); Thread.Sleep(10); } while (sw.ElapsedMilliseconds < ms);
        }

        /// <summary>Pumps until the condition holds or a few seconds pass.</summary>
        public static bool Until(Func<bool> condition, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Pump(20);
            }
            return true;
        }
    }

    /// <summary>
    /// The printer stand-in (stubs/printer/printer.py) on 127.0.0.1, port 9100 or the one
    /// QUAVELOR_PRINTER_PORT names (the Windows-library stand-in reads it too), with a log of its
    /// own, serving COM1 in the test's working folder.
    /// </summary>
    public sealed class Printer : IDisposable
    {
        Process process;
        public static readonly string Port = Environment.GetEnvironmentVariable("QUAVELOR_PRINTER_PORT") ?? "9100";
        public readonly string LogPath = Path.Combine(Path.GetTempPath(), "quavelor-test-" + Guid.NewGuid().ToString("N") + ".log");

        public Printer() { Start(null); }

        public void Start(string status)
        {
            Stop();
            var psi = new ProcessStartInfo("python3", "\"" + Path.Combine(Ui.Top, "stubs", "printer", "printer.py") + "\" --port " + Port + " --com COM1 --dir \""
                + Environment.CurrentDirectory + "\" --log \"" + LogPath + "\"" + (status == null ? "" : " --status " + status))
            { UseShellExecute = false, RedirectStandardOutput = true };
            process = Process.Start(psi);
            Assert.Equal("ready", process.StandardOutput.ReadLine());
        }

        public void Stop()
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
            process = null;
        }

        /// <summary>Forgets what was logged before, so a test reads only what it sent.</summary>
        public void Clear()
        {
            File.WriteAllBytes(LogPath, new byte[0]);
        }

        /// <summary>Everything the program sent so far, one char a byte.</summary>
        public string Log()
        {
            return File.Exists(LogPath) ? Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(LogPath)) : "";
        }

        /// <summary>Waits until the log holds the text.</summary>
        public bool Received(string text, int ms = 5000)
        {
            return Ui.Until(() => Log().Contains(text), ms);
        }

        public void Dispose()
        {
            Stop();
            File.Delete(LogPath);
        }
    }

    [CollectionDefinition("printer")]
    public class PrinterCollection : ICollectionFixture<Printer> { }
}
