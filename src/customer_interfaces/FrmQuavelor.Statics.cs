
/*
 * Holds the class-wide state shared by every part of the partial FrmQuavelor form: printer driver
 * names, a table of HID printer records, status and mode flags, read and write timeouts, USB
 * vendor and product ids, and the flag values for the PlaySound call. Every field is static, so
 * all form instances share one copy, and any change made in one place is seen everywhere.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using System.Management;
using System.Net.Sockets;
using System.ServiceProcess;

namespace customer_interfaces {
    public partial class FrmQuavelor : Form {

        /// <summary>
        /// These names are static fields rather than constants, so code elsewhere can still
        /// reassign them.
        /// </summary>
        public static string Quavelor_Standard_Driver1 = "Quavelor Driver - Direct Monitor Bidi";
        public static string Quavelor_Standard_Driver2 = "Quavelor Driver - Direct Standard Bidi";
        public static string Quavelor_Spooler_Driver1 = "Quavelor Driver - Spooler Bidi";
        public static string Quavelor_Spooler_Driver2 = "Quavelor Driver - Spooler No Bidi";
        public static string Pcl_Quavelor_Driver = "PCL Quavelor Systems Driver";
        public static string Non_Quavelor_Driver = "Non Quavelor Systems Driver";
        public static string Quavelor_Spooler_Driver3 = "Quavelor Driver - Network Spooler Monitor";
        public static string File_Driver = "Output to File";

        //Variables
        public struct QUAVELOR_HID_PRINTER {
            public Int32 Handle;
            public Int32 SerialNumber;
            public Int32 ProductID;
        };
        /// <summary>
        /// The table has a fixed 127 slots, indexed 0 to 126, and each slot starts with Handle,
        /// SerialNumber and ProductID all zero.
        /// </summary>
        public static QUAVELOR_HID_PRINTER[] Printer_Table = new QUAVELOR_HID_PRINTER[127];

        public static bool checking_for_data = false;
        public static bool wait_status = false;
        public static bool speaking = true;
        public static bool status_found = false;
        /// <summary>
        /// The write timeout starts at four times the read timeout (2000 against 500).
        /// </summary>
        public static int write_timeout = 2000;
        public static int read_timeout = 500;
        private delegate void DisplayLightCallback(int e);
        private delegate void DisplayTextCallback(string text);
        public static string path_type_string = "";
        public static string parent_dir = "";
        public static string current_child_dir = "";
        public static string new_child_dir = "";
        public static string connection_type = "";
        public static int DRMode = 0;
        public static string PrinterDriverName = "";
        /// <summary>
        /// This starts as a zero pointer and stays that way until something assigns a handle.
        /// </summary>
        public static IntPtr PrinterDriverDefault = new IntPtr(0);
        public static bool Bidi = false;
        public static bool Direct = false;
        public static bool Already_Reported = false;
        public static int QUAVELOR_VID = 0x0A23;
        /// <summary>
        /// Product ids are written in hex and pair with QUAVELOR_VID.
        /// </summary>
        public static int FGL46_PID = 0x0201;
        /// <summary>
        /// The high byte of each id groups the models, with 0x02 for the 46 models and 0x01 for the
        /// 44 models.
        /// </summary>
        public static int HP46_PID = 0x0202;
        public static int FGL44_PID = 0x0101;
        public static int HP44_PID = 0x0102;
        public static char BACKSLASH = '\\';
        public static bool driver_flag = false;
        public static bool reset_flag = false;

        public static int job_id = 0;

        /// <summary>
        /// Flags lets values be combined with bitwise OR. For example, SND_ASYNC | SND_FILENAME
        /// gives 0x00020001.
        /// </summary>
        [Flags]
        public enum PlaySoundFlags : int {
            SND_SYNC = 0x0000,       /* play synchronously (default) */
            SND_ASYNC = 0x0001,       /* play asynchronously */
            SND_NODEFAULT = 0x0002,       /* silence (!default) if sound not found */
            SND_LOOP = 0x0008,       /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010,       /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000,  /* don't wait if the driver is busy */
            SND_FILENAME = 0x00020000,  /* name is file name */
            SND_RESOURCE = 0x00040004,  /* name is resource name or atom */
        }
    }
}
