using System;
using System.IO;
using System.Text;

namespace customer_interfaces
{
    /// <summary>
    /// Printer maintenance commands: FAA packets, firmware and resident font downloads, licence
    /// upgrades and serial number changes. Everything is static; the one instance made in
    /// FrmQuavelor's constructor only stores the form that the statics send and report through.
    /// </summary>
    public class Support
    {
        /// <summary>
        /// The distributor password that FrmNum compares for Change Serial #. It is issued by the
        /// maker and is not part of this program, so it stays null: no typed text equals it and
        /// every attempt is refused.
        /// </summary>
        public static string password;

        private static FrmQuavelor m_parent;

        /// <summary>
        /// Must run before any static method here, since they all reach the form through m_parent.
        /// </summary>
        public Support(FrmQuavelor frm1)
        {
            m_parent = frm1;
        }

        /// <summary>
        /// Sends data as one FAA packet: 0xFD, 0x10, the length as two bytes high*100 + low, then
        /// the data. Worked example: 124 data bytes give the header FD 10 01 18. This is the frame
        /// that HIDDevice.FAA_Read_HID reads back.
        /// </summary>
        public static void faa_commands(byte[] data)
        {
            byte[] packet = new byte[data.Length + 4];
            packet[0] = 0xFD;
            packet[1] = 0x10;
            packet[2] = (byte)(data.Length / 100);
            packet[3] = (byte)(data.Length % 100);
            Array.Copy(data, 0, packet, 4, data.Length);
            m_parent.Transmitb(packet);
        }

        /// <summary>
        /// kind is "uc" or "ub" for firmware or "uf" for a resident font. The header carries the
        /// file byte count, framed like download_ttf_file: a 2048-byte font gives "&lt;uf2048&gt;"
        /// followed by the file bytes, all in one send.
        /// </summary>
        public static void download_codefont_file(string file, string kind)
        {
            byte[] contents = File.ReadAllBytes(file);
            byte[] hdr = Encoding.ASCII.GetBytes("<" + kind + contents.Length.ToString() + ">");

            byte[] bytes = new byte[hdr.Length + contents.Length];
            Array.Copy(hdr, 0, bytes, 0, hdr.Length);
            Array.Copy(contents, 0, bytes, hdr.Length, contents.Length);
            m_parent.Transmitb(bytes);
        }

        /// <summary>
        /// The printer checks the licence number; the program only carries it.
        /// </summary>
        public static void enable_expansion_flash(int serial, string license)
        {
            send_command("<n><EXF" + serial.ToString() + "," + license + ">");
        }

        public static void upgrade_to_40s(int serial, string license)
        {
            send_command("<n><UPG" + serial.ToString() + "," + license + ">");
        }

        public static void downgrade_to_20s(int serial, string license)
        {
            send_command("<n><DNG" + serial.ToString() + "," + license + ">");
        }

        /// <summary>
        /// Sent as ASCII, or as UTF-16 (little-endian, no byte order mark) when the form's
        /// Ascii_Flag is false, which is FrmNum's Unicode choice. Passing the same number twice
        /// only establishes the new default state.
        /// </summary>
        public static void reset_serial_number(int old_sn, int new_sn)
        {
            string cmd = "<n><CSN" + old_sn.ToString() + "," + new_sn.ToString() + ">";
            if (m_parent.Ascii_Flag)
            {
                send_command(cmd);
            }
            else
            {
                m_parent.Transmitb(Encoding.Unicode.GetBytes(cmd));
                m_parent.Display_Text("Sent command " + cmd + " to the printer in Unicode.");
            }
        }

        private static void send_command(string cmd)
        {
            m_parent.Transmit(cmd);
            m_parent.Display_Text("Sent command " + cmd + " to the printer.");
        }
    }
}
