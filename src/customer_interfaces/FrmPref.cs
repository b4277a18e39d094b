/*
 * Collects ticket size, orientation and copies, and passes them in a single call to
 * RawPrinterHelper.SetPrinterSettings. The size name and code both come from the list selection,
 * with paper_sizes giving the code. The orientation comes from the radio buttons, and the paper
 * source is fixed at SOURCE_AUTO. Copies are checked before anything else is read. Results and
 * errors go to the parent's message list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace customer_interfaces
{
    /// <summary>
    /// Printer properties for the driver connection: ticket size, orientation and copies. OK
    /// writes them into the driver's DEVMODE through RawPrinterHelper.SetPrinterSettings, which
    /// works on FrmQuavelor.PrinterDriverName, so the driver must be open.
    /// </summary>
    public class FrmPref : System.Windows.Forms.Form
    {
        /// <summary>
        /// Paper size codes in the order of the LstSize items, so SelectedIndex picks the code.
        /// </summary>
        private static readonly short[] paper_sizes =
        {
            RawPrinterHelper.LETTER,
            RawPrinterHelper.CONCERT,
            RawPrinterHelper.RECEIPT,
            RawPrinterHelper.CINEMA,
            RawPrinterHelper.CREDIT,
            RawPrinterHelper.SKI
        };

        /// <summary>
        /// DEVMODE dmDefaultSource value for automatic paper source selection (DMBIN_AUTO).
        /// </summary>
        private const short SOURCE_AUTO = 7;

        /// <summary>
        /// Used only to list messages.
        /// </summary>
        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LblSize;
        private System.Windows.Forms.ComboBox LstSize;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton OptPortrait;
        private System.Windows.Forms.RadioButton OptLandscape;
        private System.Windows.Forms.Label LblCopies;
        private System.Windows.Forms.TextBox TxtCopies;
        private System.Windows.Forms.Button CmdOk;
        private System.Windows.Forms.Button CmdCancel;

        public FrmPref(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
            // Letter is preselected, so OK always has a size to send.
            LstSize.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies must be a whole number from 1 to 99; otherwise a message is listed, nothing is
        /// set and the dialog stays open. When SetPrinterSettings fails it has already shown its
        /// own message, so nothing is added to the list. The dialog closes after either outcome.
        /// </summary>
        private void CmdOk_Click(System.Object sender, System.EventArgs e)
        {
            int copies;
            // TryParse is tested first, so the range checks run only on a parsed number. For
            // example, "abc", "0" and "100" are refused, while "5" passes.
            if (!int.TryParse(TxtCopies.Text, out copies) || (copies < 1) || (copies > 99))
            {
                m_parent.Display_Text("Copies must be a whole number from 1 to 99, printer properties not set.");
                return;
            }

            string size_name = LstSize.Text;
            // SelectedIndex indexes paper_sizes, e.g. 1 "Concert" gives RawPrinterHelper.CONCERT.
            // A new size must sit at the same place in both the list items and the array.
            // DropDownList plus the constructor's preselect keep the index within 0 to 5.
            short size = paper_sizes[LstSize.SelectedIndex];
            // orientation holds the DEVMODE value, and orientation_name holds the word used in the
            // message.
            short orientation;
            string orientation_name;
            // Portrait starts checked, so any state other than Landscape checked sends portrait.
            if (OptLandscape.Checked == true)
            {
                orientation = RawPrinterHelper.DMORIENT_LANDSCAPE;
                orientation_name = "Landscape";
            }
            else
            {
                orientation = RawPrinterHelper.DMORIENT_PORTRAIT;
                orientation_name = "Portrait";
            }

            // The size name doubles as the form name written into dmFormName.
            if (RawPrinterHelper.SetPrinterSettings(size_name, size, SOURCE_AUTO, orientation, (short)copies))
            {
                // The noun follows the count: "Letter, Portrait, 1 copy." but "Ski, Landscape, 3
                // copies."
                m_parent.Display_Text("Printer properties set: " + size_name + ", " + orientation_name + ", " +
                    copies + (copies == 1 ? " copy." : " copies."));
            }
            Close();
        }

        private void CmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OptPortrait starts checked and TxtCopies starts at "1". Pressing OK without changes
        /// therefore sends Letter, portrait and 1 copy.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblSize = new System.Windows.Forms.Label();
            this.LstSize = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OptPortrait = new System.Windows.Forms.RadioButton();
            this.OptLandscape = new System.Windows.Forms.RadioButton();
            this.LblCopies = new System.Windows.Forms.Label();
            this.TxtCopies = new System.Windows.Forms.TextBox();
            this.CmdOk = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblSize
            // 
            this.LblSize.AutoSize = true;
            this.LblSize.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSize.Location = new System.Drawing.Point(12, 15);
            this.LblSize.Name = "LblSize";
            this.LblSize.Size = new System.Drawing.Size(69, 16);
            this.LblSize.TabIndex = 10;
            this.LblSize.Text = "Ticket Size";
            // 
            // LstSize
            // 
            this.LstSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LstSize.FormattingEnabled = true;
            this.LstSize.Items.AddRange(new object[] {
            "Letter",
            "Concert",
            "Receipt",
            "Cinema",
            "Credit",
            "Ski"});
            this.LstSize.Location = new System.Drawing.Point(100, 12);
            this.LstSize.Name = "LstSize";
            this.LstSize.Size = new System.Drawing.Size(121, 21);
            this.LstSize.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OptLandscape);
            this.groupBox1.Controls.Add(this.OptPortrait);
            this.groupBox1.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(209, 46);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Orientation";
            // 
            // OptPortrait
            // 
            this.OptPortrait.AutoSize = true;
            this.OptPortrait.Checked = true;
            this.OptPortrait.Location = new System.Drawing.Point(8, 18);
            this.OptPortrait.Name = "OptPortrait";
            this.OptPortrait.Size = new System.Drawing.Size(70, 20);
            this.OptPortrait.TabIndex = 0;
            this.OptPortrait.TabStop = true;
            this.OptPortrait.Text = "Portrait";
            this.OptPortrait.UseVisualStyleBackColor = true;
            // 
            // OptLandscape
            // 
            this.OptLandscape.AutoSize = true;
            this.OptLandscape.Location = new System.Drawing.Point(100, 18);
            this.OptLandscape.Name = "OptLandscape";
            this.OptLandscape.Size = new System.Drawing.Size(85, 20);
            this.OptLandscape.TabIndex = 1;
            this.OptLandscape.Text = "Landscape";
            this.OptLandscape.UseVisualStyleBackColor = true;
            // 
            // LblCopies
            // 
            this.LblCopies.AutoSize = true;
            this.LblCopies.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCopies.Location = new System.Drawing.Point(12, 100);
            this.LblCopies.Name = "LblCopies";
            this.LblCopies.Size = new System.Drawing.Size(45, 16);
            this.LblCopies.TabIndex = 11;
            this.LblCopies.Text = "Copies";
            // 
            // TxtCopies
            // 
            this.TxtCopies.Location = new System.Drawing.Point(100, 98);
            this.TxtCopies.Name = "TxtCopies";
            this.TxtCopies.Size = new System.Drawing.Size(40, 20);
            this.TxtCopies.TabIndex = 2;
            this.TxtCopies.Text = "1";
            // 
            // CmdOk
            // 
            this.CmdOk.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdOk.Location = new System.Drawing.Point(35, 132);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(75, 23);
            this.CmdOk.TabIndex = 3;
            this.CmdOk.Text = "OK";
            this.CmdOk.UseVisualStyleBackColor = false;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCancel.Location = new System.Drawing.Point(123, 132);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(75, 23);
            this.CmdCancel.TabIndex = 4;
            this.CmdCancel.Text = "Cancel";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmPref
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(233, 167);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOk);
            this.Controls.Add(this.TxtCopies);
            this.Controls.Add(this.LblCopies);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LstSize);
            this.Controls.Add(this.LblSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPref";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Properties";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
