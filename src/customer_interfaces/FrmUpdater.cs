/*
 * Compares the version published at a configured address with the running application's version
 * and shows the outcome in a label; it also opens the site link with the system's handler. The
 * caller constructs the form and then calls initialize_updater. The read runs on the calling
 * thread and waits up to update_timeout milliseconds.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;

namespace customer_interfaces
{
    /// <summary>
    /// Shows whether a newer version is published. The constructor only builds the form;
    /// initialize_updater does the reading, so creating the form never touches the network.
    /// </summary>
    public class FrmUpdater : System.Windows.Forms.Form
    {
        /// <summary>
        /// Milliseconds allowed for reading the version address, so a missing network fails fast.
        /// </summary>
        private const int update_timeout = 5000;

        private FrmQuavelor m_parent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LblResult;
        private System.Windows.Forms.LinkLabel LnkSite;
        private System.Windows.Forms.Button CmdClose;

        public FrmUpdater(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
            // The link covers the label's whole text, and the same address is stored as LinkData
            // for LnkSite_LinkClicked to open.
            LnkSite.Links.Add(0, LnkSite.Text.Length, "http://www.ticketprinter.example");
        }

        /// <summary>
        /// Reads the page at the appSettings "UpdateUrl" address (http: or file:) and takes the
        /// first dotted number in it, two to four parts, as the newest version. That is compared
        /// with Application.ProductVersion and the outcome is shown in LblResult. A read failure
        /// or a page with no version shows the reason instead.
        /// </summary>
        public void initialize_updater()
        {
            string current = Application.ProductVersion;
            try
            {
                // If the UpdateUrl key is missing, AppSettings gives null and WebRequest.Create
                // throws, which the catch below reports in the label.
                WebRequest request = WebRequest.Create(ConfigurationManager.AppSettings["UpdateUrl"]);
                request.Timeout = update_timeout;
                string page;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    page = reader.ReadToEnd();
                }

                Match found = Regex.Match(page, @"\d+(\.\d+){1,3}");
                if (!found.Success)
                {
                    LblResult.Text = "Unable to check for updates: no version number found.";
                    return;
                }

                if (new Version(found.Value) > new Version(current))
                {
                    LblResult.Text = "Version " + found.Value + " is available; you have " + current + ".";
                }
                else
                {
                    LblResult.Text = "You have the latest version, " + current + ".";
                }
            }
            catch (Exception ex)
            {
                // Exception messages usually end with a period; the sentence adds its own.
                LblResult.Text = "Unable to check for updates: " + ex.Message.TrimEnd('.') + ".";
            }
        }

        private void LnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the stored address through the shell, which opens it in the program
            // registered for it.
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void CmdClose_Click(System.Object sender, System.EventArgs e)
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
        /// LblResult keeps "Checking for updates..." until initialize_updater replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblResult = new System.Windows.Forms.Label();
            this.LnkSite = new System.Windows.Forms.LinkLabel();
            this.CmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblResult
            // 
            this.LblResult.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblResult.Location = new System.Drawing.Point(12, 12);
            this.LblResult.Name = "LblResult";
            this.LblResult.Size = new System.Drawing.Size(316, 48);
            this.LblResult.TabIndex = 10;
            this.LblResult.Text = "Checking for updates...";
            // 
            // LnkSite
            // 
            this.LnkSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LnkSite.Location = new System.Drawing.Point(12, 66);
            this.LnkSite.Name = "LnkSite";
            this.LnkSite.Size = new System.Drawing.Size(316, 18);
            this.LnkSite.TabIndex = 1;
            this.LnkSite.TabStop = true;
            this.LnkSite.Text = "http://www.ticketprinter.example";
            this.LnkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkSite_LinkClicked);
            // 
            // CmdClose
            // 
            this.CmdClose.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CmdClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdClose.Location = new System.Drawing.Point(132, 96);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(75, 23);
            this.CmdClose.TabIndex = 0;
            this.CmdClose.Text = "Close";
            this.CmdClose.UseVisualStyleBackColor = false;
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // FrmUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(340, 131);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.LnkSite);
            this.Controls.Add(this.LblResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmUpdater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Check for Updates";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
