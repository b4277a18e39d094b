/*
 * Lets the user choose a head type, path and stock size, then sends a matching command to the
 * parent form when OK is clicked. Each list's selection handler copies its choice into a text box,
 * and CmdOk_Click reads only those text boxes, so a value can come from a list or from typing into
 * a box. The load handler disables the path and size lists, and picking a type enables only the
 * lists that type uses. CmdOk_Click fills empty boxes with defaults, maps the type, path and size
 * to an sph tag, and passes it to the parent's Transmit and Display_Text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace customer_interfaces
{
    public partial class FrmSpHead : Form
    {
        /// <summary>
        /// Parent form that receives the built command and the status message; set once in the
        /// constructor.
        /// </summary>
        FrmQuavelor m_parent;
        public FrmSpHead(FrmQuavelor frm1)
        {
            InitializeComponent();
            m_parent = frm1;
        }

        /// <summary>
        /// Index 0 (Full Size) leaves both dependent lists disabled, 1 (Special) enables path only,
        /// 2 (Rev-Adj) enables path and size.
        /// </summary>
        private void LstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(LstType.SelectedIndex >= 0 && LstType.SelectedIndex <= 2)
            {
                TxtType.Text = LstType.Text;
                if (LstType.SelectedIndex > 0)
                {
                    LstPath.Enabled = true;
                    this.Text = "Select Path";
                }
                else
                {
                    LstPath.Enabled = false;
                }
                if (LstType.SelectedIndex > 1)
                {
                    LstSize.Enabled = true;

                }
                else
                {
                    LstSize.Enabled = false;

                }
            }
            else
            {
                // Any index outside 0–2, such as -1 when nothing is selected, stores NO, which
                // CmdOk_Click treats like Full Size.
                TxtType.Text = "NO";
            }

        }

        private void LstPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LstPath.SelectedIndex >= 0 && LstPath.SelectedIndex <= 2)
            {
                TxtPath.Text = LstPath.Text;
                // Reads TxtType rather than the list, so the title prompt depends on the type
                // handler having already copied the type text.
                if (TxtType.Text == "Rev-Adj")
                {
                    this.Text = "Select Size";
                }
            }
            else
            {
                TxtPath.Text = "";
            }

        }

        /// <summary>
        /// Accepts the six listed sizes (indexes 0–5) and clears the box otherwise, which
        /// CmdOk_Click later turns into 2.0.
        /// </summary>
        private void LstSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LstSize.SelectedIndex >= 0 && LstSize.SelectedIndex <= 5)
            {

                TxtSize.Text = LstSize.Text;
            }
            else
            {
                TxtSize.Text = "";
            }
            

        }

        /// <summary>
        /// Starts the form with only the type list usable, so path and size stay locked until a
        /// type that needs them is chosen.
        /// </summary>
        private void FrmSpHead_Load(object sender, EventArgs e)
        {
            this.Text = "Select Head Type";
            LstPath.Enabled = false;
            LstSize.Enabled = false;
        }

        /// <summary>
        /// The defaults are written back into the text boxes, so they remain visible on the form
        /// after OK.
        /// </summary>
        private void CmdOk_Click(object sender, EventArgs e)
        {
            string cmd = "";
            string cmdtext = "";
            if(TxtType.Text == "")
            {
                TxtType.Text = "NO";
            }
            if (TxtPath.Text == "")
            {
                TxtPath.Text = "P1";
            }
            if (TxtSize.Text == "")
            {
                TxtSize.Text = "2.0";
            }
            // Full Size ignores path and size; Special uses path only; Rev-Adj needs both.
            switch (TxtType.Text)
            {
                case "Full Size":
                    cmd = "<sph0>";
                    cmdtext = "No Special Head";
                    break;
                case "Special":
                    switch (TxtPath.Text)
                    {
                        case "P1":
                            cmd = "<sph1>";
                            cmdtext = "Special Head Size Path 1";

                            break;
                        case "P2":
                            cmd = "<sph2>";
                            cmdtext = "Special Head Size Path 2";

                            break;
                        case "BOTH":
                            cmd = "<sph3>";
                            cmdtext = "Special Head Size Both Paths";

                            break;
                        // A path typed into the box that matches no list entry falls back to the
                        // Path 1 command.
                        default:
                            cmd = "<sph1>";
                            cmdtext = "Special Head Size Path 1";
                            break;
                    }
                    break;
                // Example: Rev-Adj, P2, 2.7 selects <sph11>, and the text becomes Reverse
                // Adjustable 2.7 Path 2.
                case "Rev-Adj":
                    switch (TxtPath.Text)
                    {
                        case "P1":
                            if(TxtSize.Text == "2.0")
                            {
                                cmd = "<sph4>";
                            }
                            else if (TxtSize.Text == "2.125")
                            {
                                cmd = "<sph16>";
                            }
                            else if (TxtSize.Text == "2.5")
                            {
                                cmd = "<sph7>";
                            }
                            else if (TxtSize.Text == "2.7")
                            {
                                cmd = "<sph10>";
                            }
                            else if (TxtSize.Text == "3.0")
                            {
                                cmd = "<sph13>";
                            }
                            else if (TxtSize.Text == "3.25")
                            {
                                cmd = "<sph19>";
                            }
                            // cmdtext is set even if the size matched none of the branches above;
                            // in that case cmd stays empty and the no-command message is shown
                            // instead.
                            cmdtext = "Reverse Adjustable " + TxtSize.Text + " Path 1";

                            break;
                        case "P2":
                            if (TxtSize.Text == "2.0")
                            {
                                cmd = "<sph5>";
                            }
                            else if (TxtSize.Text == "2.125")
                            {
                                cmd = "<sph17>";
                            }
                            else if (TxtSize.Text == "2.5")
                            {
                                cmd = "<sph8>";
                            }
                            else if (TxtSize.Text == "2.7")
                            {
                                cmd = "<sph11>";
                            }
                            else if (TxtSize.Text == "3.0")
                            {
                                cmd = "<sph14>";
                            }
                            else if (TxtSize.Text == "3.25")
                            {
                                cmd = "<sph20>";
                            }
                            cmdtext = "Reverse Adjustable " + TxtSize.Text + " Path 2";

                            break;
                        case "BOTH":
                            if (TxtSize.Text == "2.0")
                            {
                                cmd = "<sph6>";
                            }
                            else if (TxtSize.Text == "2.125")
                            {
                                cmd = "<sph18>";
                            }
                            else if (TxtSize.Text == "2.5")
                            {
                                cmd = "<sph9>";
                            }
                            else if (TxtSize.Text == "2.7")
                            {
                                cmd = "<sph12>";
                            }
                            else if (TxtSize.Text == "3.0")
                            {
                                cmd = "<sph15>";
                            }
                            else if (TxtSize.Text == "3.25")
                            {
                                cmd = "<sph21>";
                            }
                            cmdtext = "Reverse Adjustable " + TxtSize.Text + " Both Paths";

                            break;
                        // A path other than P1, P2 or BOTH leaves cmd empty, so nothing is
                        // transmitted.
                        default:
                            break;
                    }
                    break;
                // Covers NO and any typed type text, sending the same command as Full Size.
                default:
                    cmd = "<sph0>";
                    cmdtext = "No Special Head";
                    break;
                    

            }
            // cmd stays empty only through the Rev-Adj branches, on an unmatched path or size.
            if(cmd != "")
            {
                // The <n> prefix is added here, so every sent command and the displayed message
                // carry it, e.g. <n><sph0> for Full Size.
                cmd = "<n>" + cmd;
                m_parent.Transmit(cmd);
                m_parent.Display_Text("Sent " + cmdtext + " command " + cmd + " to the printer.");
            }
            else
            {
                m_parent.Display_Text("No Command was Sent to the printer.");
            }
        }
    }
}
