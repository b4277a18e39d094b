/*
 * Shows a dialog for sending test tickets to a printer. Load sets the ten option captions for
 * either the FGL or the PCL mode, chosen by the static FrmQuavelor.formnum. Send reads the ticket
 * count and picks a path by that same mode and the checked option. FGL tickets are built here as
 * command strings and passed to the parent's Transmit, one call per ticket. Other FGL options and
 * every PCL option go to the parent's config_test, select_file or download_file. The parent form
 * given to the constructor carries all output and every status message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.ServiceProcess;
using System.Security.Principal;
using customer_interfaces;

namespace customer_interfaces
{
    public partial class FrmTestTickets : Form
    {
        /// <summary>
        /// The owning form, used for each transmission, file send and Display_Text message. It is
        /// set only in the constructor.
        /// </summary>
        private FrmQuavelor m_parent;

        public FrmTestTickets(FrmQuavelor frm1)
        {
            InitializeComponent();
            // The form is stored after InitializeComponent. If frm1 is null, the first Send or
            // status message throws a NullReferenceException.
            m_parent = frm1;
        }


        private void CmdCancel_Click(object sender, EventArgs e)
        {
            ActiveForm.Close();
        }

        private void FrmTestTickets_Load(object sender, EventArgs e)
        {
            // formnum FGL shows the FGL captions and any other value shows the PCL ones. The
            // captions must match the option order that CmdOk_Click tests. An option with a blank
            // caption can still be checked and then gets that method's default ticket.
            if (FrmQuavelor.formnum == FrmQuavelor.FGL)
            {
                Text = "FGL Test Tickets";
                this.option1.Text = "Standard - FGL";
                this.option2.Text = "Standard - No Line";
                this.option3.Text = "Standard - New Line";
                this.option4.Text = "Standard - MagMini";
                this.option5.Text = "Configuration";
                this.option6.Text = "PCX Graphics";
                this.option7.Text = "BMP Graphics";
                this.option8.Text = "Other";
                this.option9.Text = "";
                this.option10.Text="";
            }
            else
            {
                Text = "PCL Test Tickets";
                this.option1.Text = "HP Standard";
                this.option2.Text = "HP MagMini";
                this.option3.Text = "HP Configuration";
                this.option4.Text = "Other";
                this.option5.Text = "";
                this.option6.Text = "";
                this.option7.Text = "";
                this.option8.Text = "";
                this.option9.Text = "";
                this.option10.Text = "";

            }

        }

        private void CmdOk_Click(object sender, EventArgs e)
        {

            // Text that is not a whole number in int range is refused with a message, and nothing
            // is sent. A count of zero or less makes the loops below send no ticket.
            int tickets_to_send;
            if (!Int32.TryParse(number_of_tickets.Text, out tickets_to_send))
            {
                m_parent.Display_Text("Invalid number of tickets, no ticket was sent to the printer.");
                return;
            }
            // The backslash joins parent_dir and each file name, e.g. parent_dir + \ + hp_id.prn.
            string file_path = "";

            // formnum is read again at click time rather than remembered from Load. The branch
            // taken follows its current value, even if that value no longer matches the captions
            // shown.
            if (FrmQuavelor.formnum == FrmQuavelor.FGL)
            {  //  VFL test ticket commands

                // All ten options sit in the form's own Controls, so at most one is checked. The
                // else-if chain tests them in order. In FGL mode, options 9 and 10 (blank
                // captions) and the case of nothing checked both reach the final else and send the
                // standard ticket.
                if (option1.Checked == true)
                {
                    standard(tickets_to_send);
                }
                else if (option2.Checked == true)
                {
                    standard_noline(tickets_to_send);
                }
                else if (option3.Checked == true)
                {
                    standard_newline(tickets_to_send);
                }
                else if (option4.Checked == true)
                {
                    standard_magmini(tickets_to_send);
                }
                else if (option5.Checked == true)
                {
                    // The configuration ticket is built by the parent, which gets the same count.
                    m_parent.config_test(tickets_to_send);
                }
                else if (option6.Checked == true)
                {  //  PCX Graphics
                    // Only the file type differs between options 6, 7 and 8: "pcx", "bmp", or "*"
                    // for any type. The count is passed on unchanged.
                    m_parent.select_file("pcx", tickets_to_send);
                }
                else if (option7.Checked == true)
                {  //  BMP graphics
                    m_parent.select_file("bmp", tickets_to_send);
                }
                else if (option8.Checked == true)
                {
                    m_parent.select_file("*", tickets_to_send);
                }
                else
                {
                    standard(tickets_to_send);
                }

            }
            else
            {  //  HP command codes


                // In PCL mode, options 1 to 3 each name a fixed file under parent_dir and pass its
                // type ("prn" or "txt") and the count to download_file. Option 4 lets the parent
                // select a file. Options 5 to 10 and nothing checked fall to the final else, which
                // sends hp_id.prn like option 1.
                if (option1.Checked == true)
                {
                    file_path = FrmQuavelor.parent_dir + FrmQuavelor.BACKSLASH + "hp_id.prn";
                    m_parent.download_file(file_path, "prn", tickets_to_send);
                }
                else if (option2.Checked == true)
                {
                    file_path = FrmQuavelor.parent_dir + FrmQuavelor.BACKSLASH + "hpmag.prn";
                    m_parent.download_file(file_path, "prn", tickets_to_send);
                }
                else if (option3.Checked == true)
                {
                    file_path = FrmQuavelor.parent_dir + FrmQuavelor.BACKSLASH + "config_hp.txt";
                    m_parent.download_file(file_path, "txt", tickets_to_send);
                }
                else if (option4.Checked == true)
                {
                    m_parent.select_file("*", tickets_to_send);
                }
                else
                { //  send the standard ticket if nothing is selected
                    file_path = FrmQuavelor.parent_dir + FrmQuavelor.BACKSLASH + "hp_id.prn";
                    m_parent.download_file(file_path, "prn", tickets_to_send);
                }



            }



        }

        /// <summary>
        /// Builds the four fixed parts once. Each pass of the loop then builds ticket_5 with that
        /// ticket's number and sends the whole ticket in a single Transmit. A count of 3 gives
        /// three calls, numbered 1, 2 and 3. A count of zero or less sends nothing. This is the
        /// only ticket builder that is public.
        /// </summary>
        public void standard(int total_ticket_count)
        {
            // sends the standard FGL test ticket

            int i;
            string ticket_0, ticket_1, ticket_3, ticket_4, ticket_5;

            // Char 28 is placed right after "<n><DA>" in ticket_5 in this method. The no-line
            // variant puts it near the end instead.
            char separator = (char)28;  //  use this to emulate new line on VFL-M, does nothing on FGL stand alone printer

            ticket_0 = "<RC80,862>PLACE LETTERS ANYWHERE" + "<RC80,1170><F6><RR>VOID" + "<RC15,1100><F3>TEST TICKET ONLY" + "<RC8,1010><X2><NXL10>*GHOST 123*" + "<RR><RC78,915>  CODE 39";

            ticket_1 = "<RU><RC320,740><BS17,30>TICKET & LABEL PRINTER" + "<NR><F3><RC0,300>EXCELLENT PRINT QUALITY" + "<NR><RC30,300> Print any bar code" + "<RC70,300><X2><OL6>^CODE 128^" + "<RC90,250><RR>CODE 128" + "<RC96,340><X3><NXP10>*MONKEY*";

            ticket_3 = "<RC206,340><X2><NP6>*MONKEY*<F2><HW1,1><NR>" + "<F1><SP100,700><LO1><RC371,385><F2><NR>SW1= <VA4> SW2= <VA5> SW3= <VA6> " +
                        "<RC371,824>LEFT = 1  RIGHT = 0" + "<RC385,150><F11>Script printing is now standard.";

            ticket_4 = "<RC430,150><F9>High density printing is clear and readable" + "<RC450,150><F2>High density printing is clear and readable" + "<RC470,150><F1>Legal size printing" + "<RC0,100><LT4>" +  "<VX1200><p>";

            // The message is shown once, before the loop, so it appears even when the count makes
            // the loop send nothing.
            m_parent.Display_Text("The Standard FGL Test ticket is now being sent to the printer.");


            // The counter starts at 1, so printed ticket numbers are 1-based.
            for (i = 1; i <= total_ticket_count; i++)
            {
                // i is turned into decimal text by string concatenation. For i = 12 this part
                // reads "<RC100,40>12<NR>".
                ticket_5 = "<n><DA>" + separator + "<RL><RC320,20><F12>QUAVELOR " +
                            "<F6><RC100,40>" + i + "<NR><RC320,110><RL><F10><HW1,1><VA7>" + "<RC300,160><RL><HW1,1><RC370,710><RU>GHOSTWRITER" +
                            "<RC80,880><RR><F2>FRIENDLY GHOST LANGUAGE";

                //** Send new command to device.
                // ticket_5 goes first because it opens with <n>, and ticket_4 goes last because it
                // closes with <p>. Keep this order when adding parts.
                m_parent.Transmit(ticket_5 + ticket_0 + ticket_1 + ticket_3 + ticket_4);

            }

        }

        /// <summary>
        /// Same loop and send pattern as standard, with these differences: ticket_0 starts with
        /// "&lt;RR&gt;&lt;F2&gt;" and uses the text "*LEMUR 123*", and ticket_4 ends with just
        /// "&lt;p&gt;", without the "&lt;RC0,100&gt;&lt;LT4&gt;&lt;VX1200&gt;" that standard sends.
        /// Only the count and message text are shared with standard. Each part is rebuilt here, so
        /// a change to standard does not reach this ticket.
        /// </summary>
        private void standard_noline(int total_ticket_count)
        {
            // sends the standard FGL test ticket without line emulation

            int i;
            string ticket_0, ticket_1, ticket_3, ticket_4, ticket_5;

            char separator = (char)28;  //  use this to emulate new line for VFL-M, does nothing on standalone FGL printer

            ticket_0 = "<RR><F2><RC80,862>PLACE LETTERS ANYWHERE" + "<RC80,1170><F6><RR>VOID" +
             "<RC15,1100><F3>TEST TICKET ONLY" + "<RC8,1010><X2><NXL10>*LEMUR 123*" + "<RR><RC78,915>  CODE 39";

            ticket_1 = "<RU><RC320,740><BS17,30>TICKET & LABEL PRINTER" + "<NR><F3><RC0,300>EXCELLENT PRINT QUALITY" + "<NR><RC30,300> Print any bar code" +
            "<RC70,300><X2><OL6>^CODE 128^" + "<RC90,250><RR>CODE 128" + "<RC96,340><X3><NXP10>*MONKEY*";

            ticket_3 = "<RC206,340><X2><NP6>*MONKEY*<F2><HW1,1><NR>" +
                        "<F1><SP100,700><LO1><RC371,385><F2><NR>SW1= <VA4> SW2= <VA5> SW3= <VA6> " +
                        "<RC371,824>LEFT = 1  RIGHT = 0" + "<RC385,150><F11>Script printing is now standard.";

            ticket_4 = "<RC430,150><F9>High density printing is clear and readable" + "<RC450,150><F2>High density printing is clear and readable" + "<RC470,150><F1>Legal size printing" +
                        "<p>";

            m_parent.Display_Text("The Standard No Line FGL Test ticket is now being sent to the printer.");


            for (i = 1; i <= total_ticket_count; i++)
            {

                // Here the separator and the ticket number come at the very end of ticket_5, after
                // "FRIENDLY GHOST LANGUAGE". For i = 2 this part ends with separator +
                // "<RL><F6><RC100,40>2", and ticket_0 follows it directly.
                ticket_5 = "<n><DA><RL><RC320,20><F12>QUAVELOR" +
                            "<RC320,110><RL><F10><HW1,1><VA7>" + "<RC300,160><RL><HW1,1><RC370,710><RU>GHOSTWRITER" +
                            "<RC80,880><RR><F2>FRIENDLY GHOST LANGUAGE" + separator + "<RL><F6><RC100,40>" + i;

                //** Send new command to device.
                m_parent.Transmit(ticket_5 + ticket_0 + ticket_1 + ticket_3 + ticket_4);
            }
        }

        /// <summary>
        /// Sends four parts, with no ticket_4. Here ticket_3 carries the closing "&lt;p&gt;", so it
        /// must remain the last part joined.
        /// </summary>
        private void standard_magmini(int total_ticket_count)
        {
            // sends a magnetic stripe test ticket

            int i;
            string ticket_0, ticket_1, ticket_3, ticket_5;

            // Char 4 follows each of the three track fields, <T1>, <T2> and <T3>, before "<WM>".
            char separator = (char)4;  //  separates the magnetic track data

            ticket_0 = "<RC450,110><RL><F6><HW1,1><RC520,720><RU>GHOSTWRITER" + "<RC278,870><RR><F2>FRIENDLY GHOST LANGUAGE" + "<RC282,850>PLACE LETTERS ANYWHERE" + "<RC200,1000><X3><NXL10>*MONKEY*" +
                        "<RR><RC268,910><F3>  CODE 39" + "<RU><RC470,720><BS17,30>TICKET & LABEL PRINTER";

            ticket_1 = "<NR><F3><RC0,300>300 DPI PRINT QUALITY" + "<RC210,340> Burst Count = <VA72>" + "<RC220,300><X2><OL6>^CODE 128^" + "<RC260,250><RR>CODE 128" +
            "<RC246,340><X3><NXP10>*MONKEY*" + "<RC356,340><X2><NP6>*MONKEY*<F2><HW1,1><NR>" + "<F1><SP320,690><LO1>";

            ticket_3 = "<RC450,110><F7><RL><HW1,1><VA7><NR>" + "<F6><RC520,20>TICKET NO<NR>" + "<F9><RC460,110>SN=<VA1><RC485,110>IP=<VA82><p>";

            m_parent.Display_Text("The Standard Magnetic FGL Test ticket is now being sent to the printer.");

            for (i = 1; i <= total_ticket_count; i++)
            {
                // The track data is the same on every ticket. The text "TICKET NO " in track 1
                // carries no number. Only the printed field at "<RC580,200>" gets the counter,
                // e.g. "<RC580,200>5" for the fifth ticket.
                ticket_5 = "<n><T1>QUAVELOR SYSTEMS TRACK1  TICKET NO " + separator +
                        "<T2>123456789012345678901234567890" + separator + "<T3>012345678901234567890123456789" + separator +
                         "<WM>" + "<RL><RC450,20><HW1,1><F12>QUAVELOR " + "<NR><F7><RC580,200>" + i;

                //** Send new command to device.
                m_parent.Transmit(ticket_5 + ticket_0 + ticket_1 + ticket_3);
            }
        }


        /// <summary>
        /// Builds the same leading parts as standard, but with "*LEMUR 123*" in ticket_0. ticket_4
        /// here has no "&lt;p&gt;" and instead ends with SN and IP value fields. Three dashed lines
        /// are then appended, and "&lt;p&gt;" comes at the end of line3.
        /// </summary>
        private void standard_newline(int total_ticket_count)
        {
            // sends the standard FGL test ticket followed by printed lines

            int i;
            string ticket_0, ticket_1, ticket_3, ticket_4, ticket_5;
            string line1, line2, line3;

            char separator = (char)28;  //  use this to emulate new line on VFL-M, does nothing on standalone printer

            ticket_0 = "<RC80,862>PLACE LETTERS ANYWHERE" + "<RC80,1170><F6><RR>VOID" +
             "<RC15,1100><F3>TEST TICKET ONLY" + "<RC8,1010><X2><NXL10>*LEMUR 123*" + "<RR><RC78,915>  CODE 39";

            ticket_1 = "<RU><RC320,740><BS17,30>TICKET & LABEL PRINTER" + "<NR><F3><RC0,300>EXCELLENT PRINT QUALITY" + "<NR><RC30,300> Print any bar code" +
            "<RC70,300><X2><OL6>^CODE 128^" + "<RC90,250><RR>CODE 128" + "<RC96,340><X3><NXP10>*MONKEY*";

            ticket_3 = "<RC206,340><X2><NP6>*MONKEY*<F2><HW1,1><NR>" +
                        "<F1><SP100,700><LO1><RC371,385><F2><NR>SW1= <VA4> SW2= <VA5> SW3= <VA6> " +
                        "<RC371,824>LEFT = 1  RIGHT = 0" + "<RC385,150><F11>Script printing is now standard.";

            ticket_4 = "<RC430,150><F9>High density printing is clear and readable" + "<RC450,150><F2>High density printing is clear and readable" + "<RC470,150><F1>Legal size printing" +
                           "<RC0,100><NR><F9><RC325,110>SN=<VA1><RC350,110>IP=<VA82>";

            // The three lines differ in their <RC> offsets, and only line1 carries <F3>. They must
            // follow ticket_4 in the order line1, line2, line3, because only line3 holds the
            // closing "<p>".
            line1 = "<F3><RR><RC0,100>----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------";
            line2 = "<RR><RC10,105>----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------";
            line3 = "<RR><RC0,110>----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------<p>";


            m_parent.Display_Text("The Standard New Line FGL Test ticket is now being sent to the printer.");


            for (i = 1; i <= total_ticket_count; i++)
            {

                ticket_5 = "<n><DA>" + separator + "<RL><RC320,20><F12>QUAVELOR " +
                            "<F6><RC100,40>" + i + "<NR><RC320,110><RL><F10><HW1,1><VA7>" + "<RC300,160><RL><HW1,1><RC370,710><RU>GHOSTWRITER" +
                            "<RC80,880><RR><F2>FRIENDLY GHOST LANGUAGE";

                //** Send new command to device.
                m_parent.Transmit(ticket_5 + ticket_0 + ticket_1 + ticket_3 + ticket_4 + line1 + line2 + line3);
            }
        }

    }

}
