using System;
using System.Runtime.InteropServices;
using System.Text;

using customer_interfaces;

namespace ParallelPort
{
    /// <summary>
    /// Writes to a parallel port through a kernel32 file handle and reads the printer's status
    /// register directly with inpout32. The instance whose Init succeeds becomes quavelor_lpt.
    /// </summary>
    public class PortAccess
    {
        public static PortAccess quavelor_lpt;

        private const uint GENERIC_WRITE = 0x40000000;
        private const uint OPEN_EXISTING = 3;
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        private FrmQuavelor m_parent;
        private IntPtr lptHandle = INVALID_HANDLE_VALUE;
        private short status_address;

        // Named without ".dll": Mono maps the name "kernel32.dll" into its own runtime.
        [DllImport("kernel32", EntryPoint = "CreateFileW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32", SetLastError = true)]
        private static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, IntPtr lpOverlapped);

        [DllImport("kernel32", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        [DllImport("inpout32.dll")]
        private static extern short Inp32(short PortAddress);

        public PortAccess(FrmQuavelor frm1)
        {
            m_parent = frm1;
        }

        /// <summary>
        /// Opens LPT1 to LPT4 for writing and keeps the status register address, the port's base
        /// address + 1. Any other name, or a port that can't be opened, returns false.
        /// </summary>
        public bool Init(string name)
        {
            short base_address;

            switch (name)
            {
                case "LPT1":
                    base_address = 0x378;
                    break;
                case "LPT2":
                    base_address = 0x278;
                    break;
                case "LPT3":
                    base_address = 0x3BC;
                    break;
                case "LPT4":
                    base_address = 0x2BC;
                    break;
                default:
                    return (false);
            }

            lptHandle = CreateFile(name, GENERIC_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
            if (lptHandle == INVALID_HANDLE_VALUE)
                return (false);

            status_address = (short)(base_address + 1);
            quavelor_lpt = this;
            return (true);
        }

        /// <summary>
        /// Sends one byte per character; characters outside ASCII go as '?'.
        /// </summary>
        public void write_lpt(string command)
        {
            write_lpt_byte(Encoding.ASCII.GetBytes(command));
        }

        public void write_lpt_byte(byte[] buffer)
        {
            uint written;

            WriteFile(lptHandle, buffer, (uint)buffer.Length, out written, IntPtr.Zero);
        }

        /// <summary>
        /// Returns the status register as read; EstablishParallelPortStatus reads 80 as not ready,
        /// 120 as paper out and any other positive value as ready.
        /// </summary>
        public int read_lpt()
        {
            return (Inp32(status_address));
        }

        public void Disconnect()
        {
            CloseHandle(lptHandle);
            lptHandle = INVALID_HANDLE_VALUE;
            quavelor_lpt = null;
        }
    }
}
