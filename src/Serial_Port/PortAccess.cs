/*
 * Owns one shared serial port and drives it for a single form. Open_Serial opens the port with
 * settings the caller gives, while Find_Baud probes a fixed list of settings until the device
 * answers with XON. Both store the chosen speed, parity and data bits in the static fields and can
 * attach the data, error and pin handlers, which pass bytes and line states back to the form.
 * write_serial and write_serialb send text or bytes, gated on DSR, and read_serial takes whatever
 * is buffered. The form instance is reached only through quavelor_com, which the constructor sets,
 * and the status lights are kept in step by light_init, lights_off and the handlers.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using customer_interfaces;

namespace Serial_Port
{
    /// <summary>
    /// All port state is static. The one instance exists to carry the form reference that the
    /// static methods and event handlers use.
    /// </summary>
    public class PortAccess
    {
        /// <summary>
        /// The port every static method reads and writes. Open_Serial and Find_Baud replace it with
        /// a new SerialPort each time they run.
        /// </summary>
        public static SerialPort Quavelor_Serial;
        /// <summary>
        /// Points at the most recently constructed instance. A later construction redirects every
        /// later static call to that newer form.
        /// </summary>
        public static PortAccess quavelor_com;

        /// <summary>
        /// These four fields start as 9600 baud, 8 data bits, no parity and one stop bit. Each
        /// Open_Serial or Find_Baud call overwrites them, so they hold the last settings tried or
        /// used.
        /// </summary>
        public static Parity parity = Parity.None;
        public static StopBits stopbits = StopBits.One;
        public static int databits = 8;
        public static int baud = 9600;

        /// <summary>
        /// The form that receives lights, messages and incoming data. It is reached only through
        /// quavelor_com.
        /// </summary>
        private FrmQuavelor m_parent;

        /// <summary>
        /// Must run before any static method here, since they all reach the form through
        /// quavelor_com and would throw on null otherwise.
        /// </summary>
        public PortAccess(FrmQuavelor frm1)
        {
            m_parent = frm1;
            // Later static calls and port events report to this instance's form.
            quavelor_com = this;
        }

        /// <summary>
        /// Returns true only when the port ends up open. b and db go through Convert.ToInt32 before
        /// the try block, so a non-numeric speed or data-bit string throws to the caller without
        /// touching the form.
        /// </summary>
        public static bool Open_Serial(string portname, string b, string p, string db)
        {
            bool opened = false;

            // Disposes a port left open by an earlier call before a new instance replaces the
            // reference.
            if (Quavelor_Serial != null && Quavelor_Serial.IsOpen)
            {
                Quavelor_Serial.Dispose();
            }

            Quavelor_Serial = new SerialPort();
            // Stop bits are always One here and in Find_Baud.
            stopbits = StopBits.One;
            baud = Convert.ToInt32(b);
            databits = Convert.ToInt32(db);

            // Only "N" and "E" are matched. Any other string, including an empty one, selects Odd
            // parity.
            switch (p)
            {
                case "N":
                    parity = Parity.None;
                    break;

                case "E":
                    parity = Parity.Even;
                    break;

                default:
                    parity = Parity.Odd;
                    break;
            }

            // An invalid value or an open failure is caught here. The IsOpen test below then
            // reports the failure.
            try
            {
                Quavelor_Serial.BaudRate = baud;
                Quavelor_Serial.Parity = parity;
                Quavelor_Serial.StopBits = stopbits;
                Quavelor_Serial.DataBits = databits;
                Quavelor_Serial.PortName = portname;
                Quavelor_Serial.Open();
            }
            catch (Exception)
            {
                opened = false;
            }

            // On failure the form is told the port is closed, and the message names the form's
            // Current_Port_Name rather than the portname argument.
            if (Quavelor_Serial.IsOpen == false)
            {
                quavelor_com.m_parent.printer_port_closed();
                quavelor_com.m_parent.Display_Text("Failed to open serial port " + quavelor_com.m_parent.Current_Port_Name);
            }
            else if (Quavelor_Serial.IsOpen)
            {
                opened = true;

                quavelor_com.m_parent.display_baud_rate();

                // checking_for_data is also the loop condition of HIDDevice.ReadDataAsync.
                FrmQuavelor.checking_for_data = true;
                // Handlers, DTR/RTS and lights are set up only when AutoNo is checked. Otherwise
                // the port is open but raises no data events, so incoming bytes must be pulled
                // with read_serial.
                if (quavelor_com.m_parent.AutoNo.Checked)
                {
                    // Add the event handler for handling data.
                    Quavelor_Serial.DataReceived +=
                       new SerialDataReceivedEventHandler(DataReceivedHandler);

                    // add the handler for handling any error messages from the port
                    Quavelor_Serial.ErrorReceived +=
                       new SerialErrorReceivedEventHandler(ErrorReceivedHandler);

                    // Add the event handler for handling any pin changes
                    Quavelor_Serial.PinChanged +=
                       new SerialPinChangedEventHandler(PinChangedHandler);

                    // set the pins for comm

                    Quavelor_Serial.DtrEnable = true;
                    // DTR and RTS are enabled before light_init, so both show green on the first
                    // light update.
                    Quavelor_Serial.RtsEnable = true;

                    light_init();       // initialize the lights
                }
            }

            return (opened);
        }

        /// <summary>
        /// Tries up to 27 speed, parity and data-bit combinations in order, sending "&lt;S1&gt;" at
        /// each and waiting for a reply whose first character is XON (17). Settings that work stay in
        /// the static fields and the port stays open; on failure every trial port has been disposed.
        /// </summary>
        public static bool Find_Baud(string portname)
        {
            bool Success = false;
            int baud_option;
            string incoming = "";
            // Must match the number of numbered cases in the switch below. Each pass of the loop
            // selects one case.
            int max_options = 27;

            if (Quavelor_Serial != null && Quavelor_Serial.IsOpen)
            {
                Quavelor_Serial.Dispose();
            }

            stopbits = StopBits.One;

            for (baud_option = 1; baud_option <= max_options; baud_option++)
            {
                Quavelor_Serial = new SerialPort();

                // Each speed in the list is tried with 7-bit even parity, 7-bit odd parity and
                // 8-bit no parity. The first three options are 115200 8N1, 9600 7O1 and 9600 8N1.
                switch (baud_option)
                {
                    case 1:
                        baud = 115200;
                        parity = Parity.None;
                        databits = 8;
	                    break;
                    case 2:
                        baud = 9600;
                        parity = Parity.Odd;
                        databits = 7;
                        break;
                    case 3:
                        baud = 9600;
                        parity = Parity.None;
                        databits = 8;
                        break;
                    case 4:
                        baud = 115200;
                        parity = Parity.Even;
                        databits = 7;
                        break;
                    case 5:
                        baud = 115200;
                        parity = Parity.Odd;
                        databits = 7;
                        break;
                    case 6:
                        baud = 9600;
                        parity = Parity.Even;
                        databits = 7;
                        break;
                    case 7:
                        baud = 1200;
                        parity = Parity.Even;
                        databits = 7;
                        break;
                    case 8:
                        baud = 1200;
                        parity = Parity.Odd;
                        databits = 7;
                        break;
                    case 9:
                        baud = 1200;
                        parity = Parity.None;
                        databits = 8;
                        break;
                    case 10:
                        baud = 2400;
                        parity = Parity.Even;
                        databits = 7;
                        break;
                    case 11:
                        baud = 2400;
                        parity = Parity.Odd;
                        databits = 7;
                        break;
                    case 12:
                        baud = 2400;
                        parity = Parity.None;
                        databits = 8;
                        break;
                    case 13:
                        baud = 4800;
                        parity = Parity.Even;
                        databits = 7;
                        break;
                    case 14:
                        baud = 4800;
                        parity = Parity.Odd;
                        databits = 7;
                        break;
                    case 15:
                        baud = 4800;
                        parity = Parity.None;
                        databits = 8;
                        break;
                    case 16:
                        baud = 19200;
                        parity = Parity.Even;
                        databits = 7;
                        break;
                    case 17:
                        baud = 19200;
                        parity = Parity.Odd;
                        databits = 7;
                        break;
                    case 18:
                        baud = 19200;
                        parity = Parity.None;
                        databits = 8;
                        break;
                    case 19:
                        baud = 28800;
                        parity = Parity.Even;
                        databits = 7;
                        break;
                    case 20:
                        baud = 28800;
                        parity = Parity.Odd;
                        databits = 7;
                        break;
                    case 21:
                        baud = 28800;
                        parity = Parity.None;
                        databits = 8;
                        break;
                    case 22:
                        baud = 38400;
                        parity = Parity.Even;
                        databits = 7;
                        break;
                    case 23:
                        baud = 38400;
                        parity = Parity.Odd;
                        databits = 7;
                        break;
                    case 24:
                        baud = 38400;
                        parity = Parity.None;
                        databits = 8;
                        break;
                    case 25:
                        baud = 57600;
                        parity = Parity.Even;
                        databits = 7;
                        break;
                    case 26:
                        baud = 57600;
                        parity = Parity.Odd;
                        databits = 7;
                        break;
                    case 27:
                        baud = 57600;
                        parity = Parity.None;
                        databits = 8;
                        break;
	                default:
                        baud = 115200;
                        parity = Parity.None;
                        databits = 8;
		                break;
                }
                try
                {
                    Quavelor_Serial.BaudRate = baud;
                    Quavelor_Serial.Parity = parity;
                    Quavelor_Serial.StopBits = stopbits;
                    Quavelor_Serial.DataBits = databits;
                    Quavelor_Serial.PortName = portname;
                    Quavelor_Serial.Open();
                    // The reply must arrive within the 50 ms sleep, or ReadExisting returns empty
                    // and the next option is tried. At 1200 baud a 7E1 character takes 10 bits,
                    // which gives about 120 characters per second, so the 4-character probe alone
                    // takes roughly 33 ms.
                    Quavelor_Serial.Write("<S1>");
                    Thread.Sleep(50);
                    incoming = Quavelor_Serial.ReadExisting();
                }
                catch (Exception ee) 
                {
                    MessageBox.Show("Unable to automatically open Serial Port " + portname);
                    MessageBox.Show("Exception Message = " + ee.Message);
                    Success = false;
                    incoming = "";
                    break;
                }

                if (incoming.Length > 0)
                {
                    // Only the first character is checked, so extra characters after XON still
                    // count as success.
                    if (incoming[0] == (char)FrmQuavelor.XON)
                    {
                        // The handlers here are attached without the AutoNo check that Open_Serial
                        // applies, and light_init is not called.
                        Success = true;
                        FrmQuavelor.checking_for_data = true;

                        // Add the event handler for handling data.
                        Quavelor_Serial.DataReceived +=
                           new SerialDataReceivedEventHandler(DataReceivedHandler);

                        // Add the handler for handling any error messages from the port
                        Quavelor_Serial.ErrorReceived +=
                           new SerialErrorReceivedEventHandler(ErrorReceivedHandler);

                        // Add the event handler for handling any pin changes
                        Quavelor_Serial.PinChanged +=
                           new SerialPinChangedEventHandler(PinChangedHandler);

                        // Set the pins for comm.
                        Quavelor_Serial.DtrEnable = true;
                        Quavelor_Serial.RtsEnable = true;

                        break;
                    }
                    else
                    {
                        // The trial port is disposed so the same port name can be opened again on
                        // the next pass.
                        Quavelor_Serial.Dispose();
                        incoming = "";
                    }
                }
                else 
                {
                    Quavelor_Serial.Dispose();
                }
            }

            return (Success);
        }

        /// <summary>
        /// Each modem line shows green when asserted and red otherwise. TD and RD are reset to red.
        /// Nothing happens if the port is null or closed.
        /// </summary>
        public static void light_init()
        {
            if (Quavelor_Serial != null)
            {
                if (Quavelor_Serial.IsOpen)
                {
                    if (Quavelor_Serial.CDHolding == true)
                    { quavelor_com.m_parent.set_cd(System.Drawing.Color.LawnGreen); }
                    else
                    { quavelor_com.m_parent.set_cd(System.Drawing.Color.Red); }

                    if (Quavelor_Serial.CtsHolding == true)
                    { quavelor_com.m_parent.set_cts(System.Drawing.Color.LawnGreen); }
                    else
                    { quavelor_com.m_parent.set_cts(System.Drawing.Color.Red); }

                    if (Quavelor_Serial.DsrHolding == true)
                    { quavelor_com.m_parent.set_dsr(System.Drawing.Color.LawnGreen); }
                    else
                    { quavelor_com.m_parent.set_dsr(System.Drawing.Color.Red); }

                    if (Quavelor_Serial.DtrEnable == true)
                    { quavelor_com.m_parent.set_dtr(System.Drawing.Color.LawnGreen); }
                    else
                    { quavelor_com.m_parent.set_dtr(System.Drawing.Color.Red); }

                    if (Quavelor_Serial.RtsEnable == true)
                    { quavelor_com.m_parent.set_rts(System.Drawing.Color.LawnGreen); }
                    else
                    { quavelor_com.m_parent.set_rts(System.Drawing.Color.Red); }

                    quavelor_com.m_parent.set_td(System.Drawing.Color.Red);
                    quavelor_com.m_parent.set_rd(System.Drawing.Color.Red);
                }
            }
        }

        /// <summary>
        /// Sets every light red without looking at the port, so it works even when Quavelor_Serial
        /// is null. It still needs quavelor_com to be set.
        /// </summary>
        public static void lights_off()
        {
            quavelor_com.m_parent.set_cts(System.Drawing.Color.Red);
            quavelor_com.m_parent.set_cd(System.Drawing.Color.Red);
            quavelor_com.m_parent.set_dsr(System.Drawing.Color.Red);
            quavelor_com.m_parent.set_dtr(System.Drawing.Color.Red);
            quavelor_com.m_parent.set_rts(System.Drawing.Color.Red);
            quavelor_com.m_parent.set_td(System.Drawing.Color.Red);
            quavelor_com.m_parent.set_rd(System.Drawing.Color.Red);
        }

        /// <summary>
        /// Keeps looping until the write happens. If the port is open but DSR stays low and neither
        /// Bluetooth nor USB is flagged, it gives up once FrmQuavelor.write_timeout has passed.
        /// </summary>
        public static void write_serial(string command)
        {
            // waited counts milliseconds spent sleeping in 10 ms steps. With a write_timeout of
            // 500 the loop sleeps 50 times before it gives up.
            bool writeSuccess = false;
            int waited = 0;

            if (Quavelor_Serial != null)
            {
                try
                {
                    // writeSuccess also ends the loop on timeout or a closed port, so true here
                    // means only that the loop should stop, not that data was sent.
                    while (writeSuccess == false)
                    {
                        if (Quavelor_Serial.IsOpen == true)
                        {
                            // if DSR line is asserted or USB/BT then send data
                            if (Quavelor_Serial.DsrHolding || quavelor_com.m_parent.BT_Status || quavelor_com.m_parent.USB_Status)
                            {
                                quavelor_com.m_parent.set_td(System.Drawing.Color.LawnGreen);
                                quavelor_com.m_parent.set_rd(System.Drawing.Color.Red);
                                // Repaints the form so the green TD light shows before Write
                                // blocks.
                                quavelor_com.m_parent.Refresh();
                                Quavelor_Serial.Write(command);
                                writeSuccess = true;
                                quavelor_com.m_parent.set_td(System.Drawing.Color.Red);
                            }
                            else if (waited >= FrmQuavelor.write_timeout)
                            {
                                quavelor_com.m_parent.Display_Text("Error " + Quavelor_Serial.PortName + " DSR is low so write is incomplete.");
                                writeSuccess = true;
                            }
                            else
                            {
                                Thread.Sleep(10);
                                waited += 10;
                            }
                        }
                        else
                        {
                            // A closed port ends the write at once with a message box and no
                            // waiting.
                            MessageBox.Show("Error " + Quavelor_Serial.PortName + " port is closed so write is incomplete.");
                            writeSuccess = true;
                        }
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Write Failed, Exception Message = " + ee.Message);
                }
            }
        }

        /// <summary>
        /// Sends the buffer in chunks of up to 2048 bytes, each only while DSR is asserted. Unlike
        /// write_serial, Bluetooth and USB do not skip the DSR check. A DSR that stays low for
        /// FrmQuavelor.write_timeout ends the write with the rest of the buffer unsent.
        /// </summary>
        public static void write_serialb(byte[] buffer)
        {
            int i = 0;
            int chunk = 2048;
            int waited = 0;

            if (Quavelor_Serial != null)
            {
                try
                {
                    // An empty buffer skips the loop and sends nothing. Setting i to Length + 1 is
                    // how the timeout and closed-port branches stop the loop.
                    while (i < buffer.Length)
                    {
                        if (Quavelor_Serial.IsOpen == true)
                        {
                            // if DSR line is asserted then send data
                            if (Quavelor_Serial.DsrHolding)
                            {
                                quavelor_com.m_parent.set_td(System.Drawing.Color.LawnGreen);
                                quavelor_com.m_parent.set_rd(System.Drawing.Color.Red);
                                quavelor_com.m_parent.Refresh();
                                // The last chunk is cut to what remains; e.g. 5000 bytes go as
                                // 2048, 2048, 904. chunk stays reduced afterwards, which is fine
                                // because that ends the loop.
                                if ((buffer.Length - i) < chunk)
                                    chunk = buffer.Length - i;
                                Quavelor_Serial.Write(buffer, i, chunk);
                                i = i + chunk;
                                quavelor_com.m_parent.set_td(System.Drawing.Color.Red);
                                // The wait is reset after every chunk sent, so write_timeout
                                // limits each stall separately rather than the whole transfer.
                                waited = 0;
                            }
                            else if (waited >= FrmQuavelor.write_timeout)
                            {
                                quavelor_com.m_parent.Display_Text("Error " + Quavelor_Serial.PortName + " DSR is low so write is incomplete.");
                                i = buffer.Length + 1;
                            }
                            else
                            {
                                Thread.Sleep(10);
                                waited += 10;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Error " + Quavelor_Serial.PortName + " port is closed so write is incomplete.");
                            i = buffer.Length + 1;
                        }
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Write Failed, Exception Message = " + ee.Message);
                }
            }
        }

        /// <summary>
        /// Reads everything currently buffered and returns it. On a read exception it shows a
        /// message box and returns an empty string. The DisplayLight calls bracket the read the
        /// same way as in DataReceivedHandler.
        /// </summary>
        public static string read_serial()
        {
            string csReturn = "";

            quavelor_com.m_parent.DisplayLight(11);
            quavelor_com.m_parent.DisplayLight(12);
            try
            {
                csReturn = Quavelor_Serial.ReadExisting();
            }
            catch (Exception)
            {
                MessageBox.Show("Read Failed, handle invalid on current Port " + Quavelor_Serial.PortName + ". Close and then reopen the port");
            }
            quavelor_com.m_parent.DisplayLight(13);
            return csReturn;
        }

        /// <summary>
        /// SerialPort raises this event on a worker thread, so the form methods below are called
        /// off the UI thread.
        /// </summary>
        private static void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            int count = 0;

            quavelor_com.m_parent.DisplayLight(11);
            quavelor_com.m_parent.DisplayLight(12);

            try
            {
                // check on the status block first
                if (quavelor_com.m_parent.beStatus)
                {
                    quavelor_com.m_parent.incoming = Quavelor_Serial.ReadExisting();
                    quavelor_com.m_parent.Establish_Status();
                }
                else
                {
                    count = Quavelor_Serial.BytesToRead;
                    if (count > 0)
                    {
                        // Waits 100 ms so more of a burst can arrive, then reads the larger count.
                        // For example, 10 bytes pending at first and 40 after the wait gives one
                        // Read of 40.
                        System.Threading.Thread.Sleep(100);
                        if (count != Quavelor_Serial.BytesToRead)
                            count = Quavelor_Serial.BytesToRead;
                        // Read returns the number of bytes actually copied, and that number, not
                        // count, becomes incoming_count.
                        quavelor_com.m_parent.incoming_count = Quavelor_Serial.Read(quavelor_com.m_parent.incoming_char_raw, 0, count);
                        quavelor_com.m_parent.Establish_Raw_Status();
                    }
                }
            }
            catch (Exception) { };

            quavelor_com.m_parent.DisplayLight(13);
        }

        private static void PinChangedHandler(object sender, SerialPinChangedEventArgs e)
        {
            // Break and Ring leave the value at 14. For the other events, an asserted line gives
            // the even value and a dropped line the odd value: CD gives 0 or 1, CTS 2 or 3, and
            // DSR 4 or 5.
            int indicator = 14;

            switch (e.EventType)
            {
                case SerialPinChange.CDChanged:
                    if (Quavelor_Serial.CDHolding)
                        indicator = 0;
                    else
                        indicator = 1;
                    break;
                case SerialPinChange.CtsChanged:
                    if (Quavelor_Serial.CtsHolding)
                        indicator = 2;
                    else
                        indicator = 3;
                    break;
                case SerialPinChange.DsrChanged:
                    if (Quavelor_Serial.DsrHolding)
                        indicator = 4;
                    else
                        indicator = 5;
                    break;
                case SerialPinChange.Break:
                    break;
                case SerialPinChange.Ring:
                    break;
                default: // default for DTR and RTS
                    if (Quavelor_Serial.DtrEnable)
                        indicator = 6;
                    else
                        indicator = 7;
                    if (Quavelor_Serial.RtsEnable)
                        indicator = 8;
                    else
                        indicator = 9;
                    break;
            }
            quavelor_com.m_parent.DisplayLight(indicator);
        }

        /// <summary>
        /// Shows one message box per error event, naming the SerialError type such as Frame,
        /// Overrun or RXParity.
        /// </summary>
        private static void ErrorReceivedHandler(object sender, SerialErrorReceivedEventArgs e)
        {
            MessageBox.Show("Serial port error " + e.EventType);
        }
    }
}
