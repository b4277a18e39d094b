namespace customer_interfaces
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Security.Principal;
	using System.Security.AccessControl;
	using System.Threading;
    /// <summary>
    /// Static wrapper over the winspool ANSI entry points. The open handles, port name, access
    /// level and DOCINFO live in static fields, so only one printer session is tracked at a time,
    /// and the last constructed instance is the one that runs the read thread.
    /// </summary>
    public class RawPrinterHelper
    {
		// Structure and API declarions:

		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi, Pack=4)]
		public class PRINTERDEFAULTS
		{
		  /// <summary>
		  /// Field order and Pack=4 must match the native PRINTER_DEFAULTS layout, because this
		  /// class is copied to unmanaged memory with StructureToPtr.
		  /// </summary>
		  public string pDataType;
		  public int pDevMode;
		  public int DesiredAccess;
		};

		/// <summary>
		/// Passed to StartDocPrinter at level 1, so only these three strings are read. The shared
		/// static instance keeps pDataType set to "RAW" so command bytes reach the printer
		/// untranslated.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
		public class DOCINFOA
		{
			[MarshalAs(UnmanagedType.LPStr)]
			public string pDocName;
			[MarshalAs(UnmanagedType.LPStr)]
			public string pOutputFile;
			[MarshalAs(UnmanagedType.LPStr)]
			public string pDataType;
		}

	    public const int STANDARD_RIGHTS_REQUIRED = 0x000F0000;

		// Printer Access Rights Flags

		public const int PRINTER_ACCESS_ADMINISTER = 0x00000004;
		/// <summary>
		/// C# constants may refer to constants declared later, so this is 0x000F0000 | 0x4 | 0x8 =
		/// 0x000F000C.
		/// </summary>
		public const int PRINTER_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | PRINTER_ACCESS_ADMINISTER | PRINTER_USE_ACCESS);
		public const int PRINTER_USE_ACCESS = 0x00000008;
		public const int PRINTER_ACCESS_MANAGE_LIMITED = 0x00000040;

		// Printer status values

		public const int PRINTER_STATUS_READY = 0;
		public const int PRINTER_STATUS_PAUSED = 1;
		public const int PRINTER_STATUS_ERROR = 2;
		public const int PRINTER_STATUS_PAPER_JAM = 0x8;
		public const int PRINTER_STATUS_PAPER_OUT = 0x10;
		public const int PRINTER_STATUS_OFFLINE = 0x80;
		public const int PRINTER_STATUS_PRINTING = 0x0000400;
		public const int PRINTER_STATUS_TONER_LOW = 0x00020000;

		// Printer attributes

		public const int PRINTER_ATTRIBUTE_QUEUED = 0x0001;
		public const int PRINTER_ATTRIBUTE_DIRECT = 0x0002;
		public const int PRINTER_ATTRIBUTE_DEFAULT = 0x0004;
		public const int PRINTER_ATTRIBUTE_SHARED = 0x0008;
		public const int PRINTER_ATTRIBUTE_NETWORK = 0x0010;
		public const int PRINTER_ATTRIBUTE_HIDDEN = 0x0020;
		public const int PRINTER_ATTRIBUTE_LOCAL = 0x0040;
		public const int PRINTER_ATTRIBUTE_ENABLE_DEVQ = 0x0080;
		public const int PRINTER_ATTRIBUTE_KEEPPRINTEDJOBS = 0x0100;
		public const int PRINTER_ATTRIBUTE_DO_COMPLETE_FIRST = 0x0200;
		public const int PRINTER_ATTRIBUTE_WORK_OFFLINE = 0x0400;
		public const int PRINTER_ATTRIBUTE_ENABLE_BIDI = 0x0800;
		public const int PRINTER_ATTRIBUTE_RAW_ONLY = 0x1000;
		public const int PRINTER_ATTRIBUTE_PUBLISHED = 0x2000;

		// Printer's ControlPrinter command values

		public const int PRINTER_CONTROL_PAUSE = 1;
		public const int PRINTER_CONTROL_RESUME = 2;
		public const int PRINTER_CONTROL_PURGE = 3;
		public const int PRINTER_CONTROL_SET_STATUS = 4;

		// Devmode values

		public const int DM_ORIENTATION = 0x00000001;
		public const int DM_PAPERSIZE = 0x00000002;
		public const int DM_PAPERLENGTH = 0x00000004;
		public const int DM_PAPERWIDTH = 0x00000008;
		public const int DM_SCALE = 0x00000010;
		public const int DM_POSITION = 0x00000020;
		public const int DM_NUP = 0x00000040;
		public const int DM_DISPLAYORIENTATION = 0x00000080;
		public const int DM_COPIES = 0x00000100;
		public const int DM_DEFAULTSOURCE = 0x00000200;
		public const int DM_PRINTQUALITY = 0x00000400;
		public const int DM_COLOR = 0x00000800;
		public const int DM_DUPLEX = 0x00001000;
		public const int DM_YRESOLUTION = 0x00002000;
		public const int DM_TTOPTION = 0x00004000;
		public const int DM_COLLATE = 0x00008000;
		public const int DM_FORMNAME = 0x00010000;
		public const int DM_LOGPIXELS = 0x00020000;
		public const int DM_BITSPERPEL = 0x00040000;
		public const int DM_PELSWIDTH = 0x00080000;
		public const int DM_PELSHEIGHT = 0x00100000;
		public const int DM_DISPLAYFLAGS = 0x00200000;
		public const int DM_DISPLAYFREQUENCY = 0x00400000;
		public const int DM_ICMMETHOD = 0x00800000;
		public const int DM_ICMINTENT = 0x01000000;
		public const int DM_MEDIATYPE = 0x02000000;
		public const int DM_DITHERTYPE = 0x04000000;
		public const int DM_PANNINGWIDTH = 0x08000000;
		public const int DM_PANNINGHEIGHT = 0x10000000;
		public const int DM_DISPLAYFIXEDOUTPUT = 0x20000000;

		public const short DMORIENT_PORTRAIT = 1;
		public const short DMORIENT_LANDSCAPE = 2;

		public const int DM_OUT_BUFFER = 2;
		public const int DM_IN_BUFFER = 8;

		public const short LETTER = 1;
		public const short CONCERT = 119;
		public const short RECEIPT = 123;
		public const short CINEMA = 120;
		public const short CREDIT = 121;
		public const short SKI = 122;
		// API function prototypes

		[DllImport("winspool.Drv", EntryPoint="OpenPrinterA",SetLastError=true,
			CharSet=CharSet.Ansi, ExactSpelling=true, 
			CallingConvention=CallingConvention.StdCall)]
		public static extern bool OpenPrinter(
			[MarshalAs(UnmanagedType.LPStr)] string szPrinter, 
			out IntPtr hPrinter,
			IntPtr pd);

		[DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true,
			CharSet = CharSet.Ansi, ExactSpelling = true,
			CallingConvention = CallingConvention.StdCall)]
		public static extern bool OpenPrinterX(
			[MarshalAs(UnmanagedType.LPStr)] string szPrinter,
			out IntPtr hPrinter,
			ref PRINTER_DEFAULTS pd);

		[DllImport("winspool.Drv", EntryPoint="ClosePrinter",SetLastError=true,
			ExactSpelling=true,
			CallingConvention=CallingConvention.StdCall)]
		public static extern bool ClosePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="StartDocPrinterA",SetLastError=true,
			CharSet=CharSet.Ansi, ExactSpelling=true, 
			CallingConvention=CallingConvention.StdCall)]
		public static extern int StartDocPrinter(IntPtr hPrinter, Int32 level,
			[In,MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

		[DllImport("winspool.Drv", EntryPoint="EndDocPrinter",SetLastError=true,
			ExactSpelling=true,
			CallingConvention=CallingConvention.StdCall)]
		public static extern bool EndDocPrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="StartPagePrinter",SetLastError=true,
			ExactSpelling=true,
			CallingConvention=CallingConvention.StdCall)]
		public static extern bool StartPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="EndPagePrinter",SetLastError=true,
			ExactSpelling=true,
			CallingConvention=CallingConvention.StdCall)]
		public static extern bool EndPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="WritePrinter",SetLastError=true,
			ExactSpelling=true,
			CallingConvention=CallingConvention.StdCall)]
		public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes,
			int dwCount, out int dwWritten);

		[DllImport("winspool.Drv", EntryPoint="ReadPrinter",SetLastError=true,
			ExactSpelling=true,
			CallingConvention=CallingConvention.StdCall)]
		public static extern bool ReadPrinter(IntPtr hPrinter, IntPtr pBytes,
			int dwCount, out int dwRead);

		[DllImport("winspool.Drv", EntryPoint="GetPrinterA",SetLastError=true,
			CharSet=CharSet.Ansi, ExactSpelling=true, 
			CallingConvention=CallingConvention.StdCall)]
		public static extern bool GetPrinter(IntPtr hPrinter, int dwLevel,
			IntPtr pPrinter, int dwBuf, out int dwNeeded);

		[DllImport("winspool.Drv", EntryPoint = "SetPrinterA", SetLastError = true,
			CharSet = CharSet.Ansi, ExactSpelling = true,
			CallingConvention = CallingConvention.StdCall)]
		public static extern bool SetPrinter(IntPtr hPrinter, int dwLevel,
			IntPtr pPrinter, int command);

		/// <summary>
		/// The fields must stay in the native PRINTER_INFO_2 order because PtrToStructure maps them
		/// by position. Adding, removing or reordering fields shifts Attributes and Status and
		/// corrupts every read below.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi)]
		private class PRINTER_INFO_2
		{
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pServerName;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pPrinterName;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pShareName;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pPortName;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pDriverName;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pComment;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pLocation;
		  
		  public IntPtr					pDevMode;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pSepFile;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pPrintProcessor;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pDatatype;
		  
		  [MarshalAs(UnmanagedType.LPStr)]
		  public string					pParameters;
		  
		  public IntPtr					pSecurityDescriptor;
		  
		  public Int32					Attributes;
		  public Int32					Priority;
		  public Int32					DefaultPriority;
		  public Int32					StartTime;
		  public Int32					UntilTime;
		  public Int32					Status;
		  public Int32					cJobs;
		  public Int32					AveragePPM;
		};

		/// <summary>
		/// Level 6 carries only the status word.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public class PRINTER_INFO_6
		{
		  public Int32					dwStatus;
		};
        /// <summary>
        /// Used with OpenPrinterX, which passes it by ref so the requested access mask reaches the
        /// spooler.
        /// </summary>
        public struct PRINTER_DEFAULTS
        {
            /// <summary>
            /// Pointer to a null-terminated string that specifies the 
            /// data type for the print job of the handle returned in 
            /// phPrinter. If pDataType is NULL, then the value of the pDatatype 
            /// member of the PRINTER_INFO_2 structure is used when opening 
            /// the handle. Not all applications support the use of the
            /// pDataType member of the PRINTER_INFO_2 structure. For 
            /// information about printing data type, see WritePrinter.
            /// </summary>
            public IntPtr pDatatype;
            /// <summary>
            /// Pointer to a DEVMODE structure that specifies the default
            /// DEVMODE values for documents printed using the handle
            /// returned in phPrinter. If pDevMode is NULL, then the default
            /// DEVMODE values used when opening the handle are those of 
            /// the printer. The values of pDevMode apply to the printer
            /// only if no document properties have been set, or the print 
            /// spooler and printer drivers do not support the use of
            /// document values when supplied, or the printer uses UNIDRV.
            /// In Microsoft Windows 2000, the print spooler supports the
            /// use of document properties when provided in pDevMode, but
            /// some printer drivers  may choose to use the printer values
            /// of pDevMode.      
            /// </summary>
            public IntPtr pDevMode;

            /// <summary>
            /// Access mask indicating the desired access to printer.
            /// It can have the same values as standard values.
            /// </summary>
            public int DesiredAccess;
        }

      /// <summary>
      /// Mirrors the fixed part of DEVMODE. The 32-character name fields and the field order must
      /// match the native layout, because SetPrinterSettings edits a copy and writes it back
      /// through StructureToPtr.
      /// </summary>
      [StructLayout(LayoutKind.Sequential)]
      internal struct structDevMode
      {
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
            public string       dmDeviceName;
         [MarshalAs(UnmanagedType.U2)]
            public short        dmSpecVersion;
         [MarshalAs(UnmanagedType.U2)]
            public short        dmDriverVersion;
         [MarshalAs(UnmanagedType.U2)]
            public short        dmSize;
         [MarshalAs(UnmanagedType.U2)]
            public short        dmDriverExtra;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmFields;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmOrientation;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmPaperSize;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmPaperLength;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmPaperWidth;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmScale;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmCopies;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmDefaultSource;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmPrintQuality;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmColor;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmDuplex;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmYResolution;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmTTOption;
         [MarshalAs(UnmanagedType.I2)]
            public short        dmCollate;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
            public string       dmFormName;
         [MarshalAs(UnmanagedType.U2)]
            public short        dmLogPixels;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmBitsPerPel;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmPelsWidth;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmPelsHeight;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmNup;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmDisplayFrequency;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmICMMethod;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmICMIntent;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmMediaType;
         [MarshalAs(UnmanagedType.U4)]
            public int          dmDitherType;
         [MarshalAs(UnmanagedType.U4)]
               public int          dmReserved1;
         [MarshalAs(UnmanagedType.U4)]
               public int          dmReserved2;
      };

		/// <summary>
		/// Used only for the monitor-backed driver types, in place of ReadPrinter. Returns the
		/// number of bytes placed in pBytes, and Read_Printer assumes at most 1024.
		/// </summary>
		[DllImport("ddkfglmon.dll", EntryPoint="ReceiveData", SetLastError=true,
			 CharSet=CharSet.Ansi, ExactSpelling=true, 
			 CallingConvention=CallingConvention.StdCall)]
		public static extern int ReceiveData(string Port, 
			IntPtr pBytes);

	[DllImport("winspool.drv" ,CharSet = CharSet.Auto, SetLastError =true)]
    public static extern bool SetDefaultPrinter(string Name);

	[DllImport("winspool.Drv", EntryPoint="DocumentPropertiesA", SetLastError=true,
		CharSet=CharSet.Auto, ExactSpelling=true, 
		CallingConvention=CallingConvention.StdCall)]
	public static extern int DocumentProperties(IntPtr hwnd,
		IntPtr hPrinter,
		[MarshalAs(UnmanagedType.LPStr)] 
		string pDeviceName,
		IntPtr pDevModeOutput,
		IntPtr pDevModeInput,
		int fMode);
		// Member variable listing:
		public static IntPtr Write_Printer_Handle = (System.IntPtr)0;
		public static IntPtr Read_Printer_Handle = (System.IntPtr)0;
		public static string port_name = "";
		public static int port_access = 0;
		public static DOCINFOA di = new DOCINFOA();
		protected Thread dataReadingThread;
		public static RawPrinterHelper quavelor_raw;
		private FrmQuavelor m_parent;

		public RawPrinterHelper(FrmQuavelor frm1)
		{
			// The thread is only created here. readData starts, stops or recreates it depending on
			// its state.
			this.dataReadingThread = new Thread(new ThreadStart(this.readDataThread));
			this.m_parent = frm1;
			RawPrinterHelper.quavelor_raw = this;
		}

		// Silly wrapper function to expose OpenPrinter API function
		public static int Open_Printer(string szPrinterName)
		{  
			// Returns 0 if the printer could not be opened, 1 if it opened but no driver
			// communication was set up (a FILE: port, a failed StartDocPrinter or a failed
			// read-port open), 2 if it is ready, and 3 if it is offline or paused.
			PRINTERDEFAULTS pd = new PRINTERDEFAULTS();
			int       open_result = 0;
			char      open_slash = '\\';

			di.pDocName = "Quavelor Systems";
			di.pDataType = "RAW";
			di.pOutputFile = null;

			pd.pDataType = "RAW";
			pd.pDevMode = 0;

			// Get OS compatible printer access permissions.

			if (FrmQuavelor.CurrentOperatingSystem == "Windows 8/10" || FrmQuavelor.CurrentOperatingSystem  == "Windows 10") 
			{
				// On the newer systems full administer access is not requested; the limited manage
				// right is asked for instead.
				pd.DesiredAccess =  PRINTER_ACCESS_MANAGE_LIMITED;
			}
			else 
			{
				pd.DesiredAccess =  PRINTER_ALL_ACCESS;
			}

			int sizeOfPD = Marshal.SizeOf(pd);
			IntPtr pIPd = Marshal.AllocHGlobal(sizeOfPD);

			Marshal.StructureToPtr(pd,pIPd,false);

			// A name containing "PCL" forces mode 1 before the attribute script runs.
			if (szPrinterName.IndexOf("PCL",0) != -1) 
			{
				FrmQuavelor.DRMode = 1;
			}

			if (FrmQuavelor.DRMode > 0)
			{
				Set_Attributes(szPrinterName,FrmQuavelor.DRMode);
			}

			FrmQuavelor.PrinterDriverName = szPrinterName;
			FrmQuavelor.PrinterDriverDefault = pIPd;
			// Must run before the online check, because Get_Printer_Portname also sets
			// Current_Driver_Type and port_access, and the branches below depend on both.
			port_name = Get_Printer_Portname(szPrinterName, pIPd);

			// A backslash appears when the port name was prefixed with a server name, as it is for
			// remote printers. The lookup is then repeated with use-only access.
			if (port_name.IndexOf(open_slash,0) != -1)     // Fall back to ACCESS_USE if attempt at administractive access is denied.
			{
				pd.DesiredAccess =  PRINTER_USE_ACCESS;
				Marshal.StructureToPtr(pd,pIPd,true);
				port_name = Get_Printer_Portname(szPrinterName, pIPd);
			}

			if(OpenPrinter(szPrinterName.Normalize(), out Write_Printer_Handle, IntPtr.Zero))
			{
				// If job is sent to a USB port or configuration of printer is Direct and Not BIDI
				// Notify driver here BEFORE opening READ port to avoid communication stream confusion
				// sometimes caused in the driver when the READ port is setup first.
				// Only performs full Notify functions when printing locally or thru the spooler associated with 
				// a Quavelor monitor.  Other external printers will not use the Quavelor monitor.
				open_result = 1;

				if (port_name != "FILE:")     // No printer communication with driver if destination is a file.
				{
					if (Is_Printer_Online())
					{
						// A job id of zero means no document was started. The read port is only
						// opened for a positive id.
						FrmQuavelor.job_id = StartDocPrinter(Write_Printer_Handle, 1, di);

						// These driver types read through ReceiveData on the port name, so no read
						// handle is opened for them.
						if (FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Spooler_Driver1 || 
							FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Spooler_Driver3 ||
							FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Standard_Driver1) // Direct Quavelor network printer (sends no data)
						{
							open_result = 2; // Printer opened OK
						}
						else if (FrmQuavelor.job_id > 0 && (port_access == PRINTER_ALL_ACCESS || port_access == PRINTER_ACCESS_MANAGE_LIMITED))
						{
							// Open READ port only if printer and port are online and printer driver is Quavelor spooler.
							// NOTE: anything else will not indicate port online or
							// it does not have a read port.

							if(OpenPrinter(port_name.Normalize(), out Read_Printer_Handle, IntPtr.Zero))
							{
								open_result = 2; // Printer opened OK
							}
						}
					} // end offline if clause
					else
					{
						open_result = 3;  // Printer off line or paused
					}
				}	// end file if clause
			} // end open printer if clause

			Marshal.DestroyStructure(pIPd, typeof(PRINTERDEFAULTS));
			Marshal.FreeHGlobal(pIPd);
			return(open_result);

		} // end open printer function metheod

		/// <summary>
		/// Picks the batch file matching process bitness (8-byte pointers means a 64-bit process).
		/// Double quotes are stripped from the file and printer names so each one stays a single
		/// quoted argument.
		/// </summary>
		public static void PDF_Print2(string file_name)
		{
			char addquote ='"';
			char slash = '\\';
			string batpath = "";

			if (System.IntPtr.Size == 8)
			{
				batpath = "PDFPrint64.bat";
			}
			else
			{
				batpath = "PDFPrint32.bat";
			}

			Process proc = new System.Diagnostics.Process();
			proc.StartInfo.FileName = FrmQuavelor.parent_dir + slash + batpath;
			proc.StartInfo.Arguments = " " + addquote + (file_name ?? "").Replace("\"", "") + addquote + " " + addquote + (FrmQuavelor.PrinterDriverName ?? "").Replace("\"", "")  + addquote ;
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; 
			proc.StartInfo.Verb = "";
			proc.StartInfo.RedirectStandardError = false;
			proc.StartInfo.RedirectStandardOutput = false;
			proc.StartInfo.WorkingDirectory = FrmQuavelor.parent_dir + slash;
			bool started = proc.Start();
			// The batch is given four seconds to hand off the file before its window is closed. If
			// no main window accepts the close request, the process is killed.
			Thread.Sleep(4000);
			if (started && !proc.HasExited && !proc.CloseMainWindow())     // Uses more sophisticated method than Kill
			{
				proc.Kill();                 // but Kill works also as last resort.
			}

		}

		/// <summary>
		/// Prints through the shell "print" verb registered for the file type, with the same
		/// four-second allowance and close-then-kill.
		/// </summary>
		public static void PDF_Print1(string file_name)
		{
			char slash = '\\';

			Process proc = new System.Diagnostics.Process();
			proc.StartInfo.FileName = file_name;
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; 
			proc.StartInfo.Verb = "print";
			proc.StartInfo.RedirectStandardError = false;
			proc.StartInfo.RedirectStandardOutput = false;
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WorkingDirectory = FrmQuavelor.parent_dir + slash;
			bool started = proc.Start();
			Thread.Sleep(4000);
			if (started && !proc.HasExited && !proc.CloseMainWindow())     // Uses more sophisticated method than Kill
			{
				proc.Kill();                 // but Kill works also as last resort.
			}
		}

		/// <summary>
		/// A 64-bit process looks under the x86 program folder and a 32-bit process under the plain
		/// one. The process is started without waiting, and it is not closed afterwards.
		/// </summary>
		public static void PDF_Print(string file_name)
		{
			char addquote ='"';
			char slash = '\\';
			string acrobatpath = "";

			if (System.IntPtr.Size == 8)
			{
				acrobatpath = @"C:\Program Files (x86)\Adobe\Acrobat Reader DC\Reader\AcroRd32.exe";
			}
			else
			{
				acrobatpath = @"C:\Program Files\Adobe\Acrobat Reader DC\Reader\AcroRd32.exe";
			}

			Process proc = new System.Diagnostics.Process();
			proc.StartInfo.FileName = acrobatpath;
			// /t prints the file to the named printer. Quotes are stripped from both names so each
			// stays one argument.
			proc.StartInfo.Arguments = " /N /h /t " + addquote + (file_name ?? "").Replace("\"", "") + addquote + " " + addquote + (FrmQuavelor.PrinterDriverName ?? "").Replace("\"", "")  + addquote ;
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; 
			proc.StartInfo.Verb = "print";
			proc.StartInfo.RedirectStandardError = false;
			proc.StartInfo.RedirectStandardOutput = false;
			// With shell execute off, the "print" verb set above has no effect and the executable
			// runs directly.
			proc.StartInfo.UseShellExecute = false;
			proc.StartInfo.WorkingDirectory = FrmQuavelor.parent_dir + slash;
			proc.Start();
		}

		/// <summary>
		/// Stops the read loop before closing the handles, so the thread does not read from a
		/// closed handle. The handle fields are reset to zero, so they are not closed again.
		/// </summary>
		public static void quick_close()
		{
			FrmQuavelor.checking_for_data = false;

			// Close print port handles

			if (Read_Printer_Handle != (IntPtr)0) 
			{
				RawPrinterHelper.ClosePrinter(Read_Printer_Handle);
				Read_Printer_Handle = (IntPtr)0;
			}

			if (Write_Printer_Handle != (IntPtr)0) 
			{
				RawPrinterHelper.EndDocPrinter(Write_Printer_Handle);
				RawPrinterHelper.ClosePrinter(Write_Printer_Handle);
				Write_Printer_Handle = (IntPtr)0;
			}
		}

		/// <summary>
		/// Monitor-backed drivers have only a write handle. Other drivers must stop the read thread
		/// before their read handle is closed.
		/// </summary>
		public static void Close_Printer() 
		{
			bool notify_exit = false;

			FrmQuavelor.checking_for_data = false;

			// Handle standard windows spooler case FIRST according to driver type flag.
			if (FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Spooler_Driver1 ||
				FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Spooler_Driver3 ||
				FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Standard_Driver1 ) 
			{
				// Drivers for Quavelor spooler & Non-Quavelor spooler only have a write port

				if (Write_Printer_Handle != (IntPtr)0) 
				{
					// if normal end, notify driver of end of job; if driver already reset, do nothing.
					EndDocPrinter(Write_Printer_Handle);
					ClosePrinter(Write_Printer_Handle);
					Write_Printer_Handle = (IntPtr)0;
				}
			}
			else 
				{
				// Close Print and Write port handles to Quavelor spooler drivers only.
				// ONLY, after issuing <S1> command.
				if (Read_Printer_Handle != (IntPtr)0) 
				{
					// Stopping through readData aborts a running reader before the handle
					// underneath it goes away.
					start_stop_read_thread();
					RawPrinterHelper.ClosePrinter(Read_Printer_Handle);
					Read_Printer_Handle = (IntPtr)0;
				}

				if (Write_Printer_Handle != (IntPtr)0) 
				{
					// reset_flag means the printer already reset the job. The flag is consumed
					// here so the next close behaves normally.
					if (!FrmQuavelor.reset_flag) 
					{		
						// IMPORTANT!!!  Stop all activity in printer before closing port and document handles.
						// Otherwise, good chance that port handles & port connections
						// remain & printer will not communicate/respond properly for subsequent jobs.
						if (notify_exit) 
						{
							RawPrinterHelper.Write_Printer("<S1>");
							RawPrinterHelper.EndDocPrinter(Write_Printer_Handle);
						}
					}
					else 
					{
						FrmQuavelor.reset_flag = false;
					}  // end if ( not reset by printer )

					RawPrinterHelper.ClosePrinter(Write_Printer_Handle);
					Write_Printer_Handle = (IntPtr)0;
				}   // End if handle not zero

			}   // End else spooler driver

		}


		/// <summary>
		/// Each call is one complete spooler job. Ending the document and starting a fresh one
		/// makes the spooler release the bytes now, and leaves an open document for the next write.
		/// </summary>
		public static bool Write_Printer(string command)
		{
			bool        write_success = false;
			int        bsize, dw;

			IntPtr pBytes =
				System.Runtime.InteropServices.Marshal.StringToCoTaskMemAnsi(command);
			// Length counts characters but the buffer holds ANSI bytes, so the command must use
			// single-byte characters for the two counts to match.
			bsize = command.Length;

			// Send the data to the printer.
			if (RawPrinterHelper.StartPagePrinter(Write_Printer_Handle)) 
			{
				write_success = RawPrinterHelper.WritePrinter(Write_Printer_Handle, pBytes, bsize, out dw);
				RawPrinterHelper.EndPagePrinter(Write_Printer_Handle);
			}
			RawPrinterHelper.EndDocPrinter(Write_Printer_Handle);
			RawPrinterHelper.StartDocPrinter(Write_Printer_Handle, 1, di);  // Start new job
			Marshal.FreeCoTaskMem(pBytes);

			return write_success;
		}  // end write text routine

		/// <summary>
		/// Ends and restarts the document only for use-only access or the listed older systems.
		/// Otherwise the page is written into the document already open.
		/// </summary>
		public static bool Write_Printerb_orig(byte[] command)
		{
			bool        write_success = false;
			int        bsize, dw;

			// Get handle to byte array
			GCHandle pin = GCHandle.Alloc(command, GCHandleType.Pinned);
			IntPtr pBytes = System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement(command, 0);
			bsize = command.Length;

			if (RawPrinterHelper.StartPagePrinter(Write_Printer_Handle)) 
			{
				write_success = RawPrinterHelper.WritePrinter(Write_Printer_Handle, pBytes, bsize, out dw);
				RawPrinterHelper.EndPagePrinter(Write_Printer_Handle);
			}
			pin.Free();

			if (RawPrinterHelper.port_access == PRINTER_USE_ACCESS || 
				FrmQuavelor.CurrentOperatingSystem  == "Windows 7" || 
				FrmQuavelor.CurrentOperatingSystem  == "Windows 8") 
				// Direct printing and no privilige to get read access
			{
				RawPrinterHelper.EndDocPrinter(Write_Printer_Handle);
				RawPrinterHelper.StartDocPrinter(Write_Printer_Handle, 1, di);  // Start new job
			}
			return (write_success);
		}  // end write binary routine
		
		/// <summary>
		/// Sends the array in chunks of at most 100000 bytes, each in its own document. For
		/// example, 250000 bytes go out as 100000, 100000 and 50000. An empty array writes nothing
		/// and returns false.
		/// </summary>
		public static bool Write_Printerb(byte[] command)
		{
			bool        write_success = false;
			int        bsize, dw, ix;
			int chunk_size = 100000;  //Chunk size in bytes that computers can print.  Otherwise they get confused.

			int left = command.Length;
			ix = 0;
			dw = 0;
			GCHandle pin = GCHandle.Alloc(command, GCHandleType.Pinned);
			while(left > 0)
			{
				if(left < chunk_size)
					bsize = left;
				else
					bsize = chunk_size;

				left = left - bsize;

				// Get handle to byte array
				IntPtr pBytes = System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement(command, ix);

				if (RawPrinterHelper.StartPagePrinter(Write_Printer_Handle)) 
				{
					write_success = RawPrinterHelper.WritePrinter(Write_Printer_Handle, pBytes, bsize, out dw);
				}
				// The offset advances by the full chunk, as left was reduced by it.
				ix = ix + bsize;
				RawPrinterHelper.EndDocPrinter(Write_Printer_Handle);
				RawPrinterHelper.StartDocPrinter(Write_Printer_Handle, 1, di);  // Start new job
			}
			pin.Free();
			return (write_success);
		}  // end write binary routine

		// Read return array - assumes 1024 byte read length for now !!!!!!!!!
		public static string Read_Printer()
		{
			int       dwByteCount;
			string    returnstr = "";
			byte[]    bVals= new byte[1024]; 

			// Allocate unmanaged memory.
			IntPtr pBytes = Marshal.AllocCoTaskMem(1024);

			dwByteCount = 0;

			// Read the data from the printer.

			if (FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Spooler_Driver1 ||
				FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Spooler_Driver3 ||
				FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Standard_Driver1) // Direct Quavelor network printer (sends no data)
			{
				// A negative count from ReceiveData is treated like zero by the > 0 test below.
				dwByteCount = ReceiveData(port_name, pBytes);	
			}
			else
			{
				ReadPrinter(Read_Printer_Handle, pBytes, 
					1024, out dwByteCount);
			}

			// Transferring to array and then to string.

			if (dwByteCount > 0) 
			{
				// Marshal primitive data type
				Marshal.Copy(pBytes, bVals, 0, dwByteCount);
				returnstr = Encoding.UTF8.GetString(bVals,0,dwByteCount);
			}

			// Free the unmanaged memory.
			Marshal.FreeCoTaskMem(pBytes);
			return (returnstr);
		}

		// Get Printer Port Name function for XP-compliant spoolers
		public static string Get_Printer_Portname(string szPrinterName, IntPtr def)
		{
			string    print_port;
			string    print_server;
			int       printerattributes;
			int       pos1;
			int       info_level = 2;
			int       bytesNeeded = 0;
			char      slash = '\\';

			IntPtr hPrint;
			IntPtr pPrint = new IntPtr(0);

			// Set print port to impossible value.
			print_port = "";
			print_server = "";

			RawPrinterHelper.PRINTER_INFO_2 pinfi2 = new RawPrinterHelper.PRINTER_INFO_2();

			if (OpenPrinter(szPrinterName.Normalize(), out hPrint, IntPtr.Zero)) 
			{
				// The first call uses a zero-size buffer and fails on purpose, to learn the byte
				// count needed for level 2.
				if (!RawPrinterHelper.GetPrinter(hPrint, info_level,
					pPrint, 0, out bytesNeeded))
				{
					IntPtr buf = Marshal.AllocCoTaskMem(bytesNeeded); 
					RawPrinterHelper.GetPrinter(hPrint, info_level,
						buf, bytesNeeded, out bytesNeeded);
					Marshal.PtrToStructure(buf,pinfi2);

					// Get print port & server as strings from print server.
					print_server = pinfi2.pServerName;
					print_port = pinfi2.pPortName;

					// Get printer attributes to determine configuration option
					printerattributes = pinfi2.Attributes;

					// The DIRECT and ENABLE_BIDI attribute bits decide the driver type. Spooled
					// (not direct) gives Spooler_Driver1 with bidi or Spooler_Driver2 without;
					// direct gives Standard_Driver1 with bidi or Standard_Driver2 without.
					if ((printerattributes & PRINTER_ATTRIBUTE_DIRECT) == 0) 
					{
						FrmQuavelor.Direct = false;
					}
					else 
					{
						FrmQuavelor.Direct = true;
					}

					if ((printerattributes & PRINTER_ATTRIBUTE_ENABLE_BIDI) == 0) 
					{
						FrmQuavelor.Bidi = false;
					}
					else 
					{
						FrmQuavelor.Bidi = true;
					}

					// Used to identify configuration correctly because of varied ways
					// drivers are loaded by printer managers.
					pos1 = szPrinterName.IndexOf("Quavelor",0);

					if (print_port == "FILE:")		// Driver installed to file
					{
						FrmQuavelor.Current_Driver_Type = FrmQuavelor.File_Driver;
						port_access = PRINTER_USE_ACCESS;
					}
					else
					{
						// A null server name means a local queue.
						if (print_server == null && pos1 != -1)   // Default printer & driver
						{
							if ((printerattributes & PRINTER_ATTRIBUTE_DIRECT) == 0) 
							{
								if ((printerattributes & PRINTER_ATTRIBUTE_ENABLE_BIDI) == 0) 
								{
									FrmQuavelor.Current_Driver_Type = FrmQuavelor.Quavelor_Spooler_Driver2;
								}
								else 
								{
									FrmQuavelor.Current_Driver_Type = FrmQuavelor.Quavelor_Spooler_Driver1;
								}
							}
							else 
							{
								if ((printerattributes & PRINTER_ATTRIBUTE_ENABLE_BIDI) == 0) 
								{
									FrmQuavelor.Current_Driver_Type = FrmQuavelor.Quavelor_Standard_Driver2;
								}
								else 
								{
									FrmQuavelor.Current_Driver_Type = FrmQuavelor.Quavelor_Standard_Driver1;
								}
							}  //end direct printing if

							// A spooled driver without bidi cannot read back, so it gets use
							// access only.
							if (FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Spooler_Driver2) 
							{
								port_access = PRINTER_USE_ACCESS;
							}

							else if (FrmQuavelor.CurrentOperatingSystem == "Windows 8/10" ||  FrmQuavelor.CurrentOperatingSystem == "Windows 10")
							{
								port_access = PRINTER_ACCESS_MANAGE_LIMITED;
							}
							else 
							{
								port_access =  PRINTER_ALL_ACCESS;
							}
						}	   // end local driver if
						else if (pos1 == -1)	// Non-Quavelor driver
						{
							FrmQuavelor.Current_Driver_Type = FrmQuavelor.Non_Quavelor_Driver;
							port_access = PRINTER_USE_ACCESS;
						}
						else
						{
							FrmQuavelor.Current_Driver_Type = FrmQuavelor.Quavelor_Spooler_Driver3;
							if (FrmQuavelor.CurrentOperatingSystem == "Windows 8/10" || FrmQuavelor.CurrentOperatingSystem  == "Windows 10")
							{
								port_access = PRINTER_ACCESS_MANAGE_LIMITED;
							}
							else 
							{
								port_access =  PRINTER_ALL_ACCESS;
							}
						}

						// Only the types not read through ReceiveData get the ", Port" suffix.
						// That suffix makes OpenPrinter open the port for reading. For example, a
						// remote port gives "server\port, Port".
						if (FrmQuavelor.Current_Driver_Type !=  FrmQuavelor.Quavelor_Spooler_Driver1 &&
							FrmQuavelor.Current_Driver_Type !=  FrmQuavelor.Quavelor_Standard_Driver1 &&
							FrmQuavelor.Current_Driver_Type !=  FrmQuavelor.Quavelor_Spooler_Driver3 )
						{
							// If server field is null, use local printer and all would print locally...
							if (print_server == null)
							{
								print_port = print_port + ", Port";
							}
							else    // Otherwise, get complete network path name for remote printer.
							{
								print_port = print_server + slash + print_port + ", Port";
							}
						}     // end if not Quavelor monitor driver port name stuff
					}

					Marshal.FreeCoTaskMem(buf);

				}    // End if GetPrinter Info ( hprint , 2, pprint, 0, out bytesNeeded))

				ClosePrinter(hPrint);

			}	// End if openPrinter( szPrinterName, out hPrint, out pPrint))

			return(print_port);
		}
		// Used to determine if printer is online & working properly for
		// Quavelor monitor
		public static bool Is_Printer_Online()
		{
			bool returnstat = false;
			int printerattributes = 0;
			int info_level2 = 2;
			int info_level6 = 6;
			int bytesNeeded = 0;

			IntPtr hPrint;
			IntPtr pPrint = new IntPtr(0);

			RawPrinterHelper.PRINTER_INFO_2 pinfi2 = new RawPrinterHelper.PRINTER_INFO_2();
			RawPrinterHelper.PRINTER_INFO_6 pinfi6 = new RawPrinterHelper.PRINTER_INFO_6();

			if (!RawPrinterHelper.GetPrinter(Write_Printer_Handle, info_level2,
				pPrint, 0, out bytesNeeded))
			{
				if (bytesNeeded > 0) 
				{
					IntPtr buf = Marshal.AllocCoTaskMem(bytesNeeded); 
					RawPrinterHelper.GetPrinter(Write_Printer_Handle, info_level2,
						buf, bytesNeeded, out bytesNeeded);
					Marshal.PtrToStructure(buf, pinfi2);
					printerattributes = pinfi2.Attributes;
					FrmQuavelor.Printer_Info_2_Status = pinfi2.Status;
					Marshal.FreeCoTaskMem(buf);

					// Test for Quavelor driver with bidirectional destination.
					if (FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Spooler_Driver1 ||
						FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Spooler_Driver3 ||
						FrmQuavelor.Current_Driver_Type == FrmQuavelor.Quavelor_Standard_Driver1) 
					{
						// Monitor-backed types trust the live OFFLINE status bit. The others trust
						// the queue's "work offline" attribute.
						if ((FrmQuavelor.Printer_Info_2_Status & PRINTER_STATUS_OFFLINE) == 0) 
						{
							returnstat = true;  
						}
						else 
						{
							returnstat = false;
						}
					}
					else 
					{
						if ((printerattributes & PRINTER_ATTRIBUTE_WORK_OFFLINE) == 0) 
						{
							returnstat = true;
						}
					}
					// Get some additional information.
					bytesNeeded = 0;
					if (!RawPrinterHelper.GetPrinter(Write_Printer_Handle, info_level6,
						pPrint, 0, out bytesNeeded))
					{
						if (bytesNeeded > 0) 
						{
							buf = Marshal.AllocCoTaskMem(bytesNeeded); 
							RawPrinterHelper.GetPrinter(Write_Printer_Handle, info_level6,
								buf, bytesNeeded, out bytesNeeded);
							Marshal.PtrToStructure(buf, pinfi6);
							FrmQuavelor.Printer_Info_6_dwStatus = pinfi6.dwStatus;
							Marshal.FreeCoTaskMem(buf);
						}
					}  // End GetPrinterInfo 6??

				}  // end of bytesNeeded
			} // End of GetPrinter info 2??

			if (!returnstat)
			{
				if (FrmQuavelor.Current_Driver_Type != FrmQuavelor.Quavelor_Spooler_Driver1 &&
					FrmQuavelor.Current_Driver_Type != FrmQuavelor.Quavelor_Spooler_Driver3 &&
					FrmQuavelor.Current_Driver_Type != FrmQuavelor.Quavelor_Standard_Driver1) 
				{
					// Closing here removes the half-open job from the queue. The reader loop then
					// keeps calling show_driver_offline until checking_for_data is cleared.
					quick_close();  // Quick close--to close port to remove from background queue.
				}
			} // end quick close if

			return (returnstat);
		}

		/// <summary>
		/// Loops until checking_for_data is cleared, and clears monitoring on exit. beStatus
		/// chooses between parsed status handling and raw character handling of each reply.
		/// </summary>
		public void readDataThread()
		{
			while (FrmQuavelor.checking_for_data)
			{
				if (Is_Printer_Online())
				{
					m_parent.incoming = Read_Printer();
						
					if (m_parent.incoming.Length > 0)
					{
						if (m_parent.beStatus == true)
						{
							m_parent.Establish_Status();
						}
						else
						{
							m_parent.incoming_count = m_parent.incoming.Length;
							m_parent.incoming_char = m_parent.incoming.ToCharArray();
							m_parent.Establish_Raw_Status();
						}
					}
				}
				else
				{ 
					if (FrmQuavelor.Current_Driver_Type != FrmQuavelor.Quavelor_Spooler_Driver1 &&
					FrmQuavelor.Current_Driver_Type != FrmQuavelor.Quavelor_Spooler_Driver3 &&
					FrmQuavelor.Current_Driver_Type != FrmQuavelor.Quavelor_Standard_Driver1)
					{	
						m_parent.show_driver_offline();
					}
				}
			}
			m_parent.monitoring = false;
		} // end method

		/// <summary>
		/// Acts as a toggle keyed on the thread state name. Unstarted starts the thread. Running
		/// sends &lt;S1&gt;, then aborts the thread. Stopped builds a new thread when
		/// checking_for_data asks for a start, because a finished Thread object cannot be
		/// restarted. Any other state is left alone.
		/// </summary>
		public void readData()
		{
			System.Threading.ThreadState ts = dataReadingThread.ThreadState;

			if (ts.ToString() == "Unstarted")
			{
				dataReadingThread.Start();
				Thread.Sleep(0);
				return;
			}

			if (ts.ToString() == "Running")
			{
				// The flag is cleared before <S1> is written, so the loop does not act on the
				// printer's reply to the stop command.
				FrmQuavelor.checking_for_data = false;
				Write_Printer("<S1>");                               // Stop keying...
				dataReadingThread.Abort();
				Thread.Sleep(0);
				return;
			}

			if (ts.ToString() == "AbortRequested")
			{
				return;
			}

			if (ts.ToString() == "Stopped" && FrmQuavelor.checking_for_data)
			{
				dataReadingThread = new Thread(new ThreadStart(this.readDataThread));
				Thread.Sleep(0);
				FrmQuavelor.checking_for_data = true;
				dataReadingThread.Start();
				Thread.Sleep(0);
				return;
			}
		} // end method

		public static void start_stop_read_thread()
		{
			// Non-Quavelor drivers have no reader. A null instance means no form has built the
			// helper yet.
			if (FrmQuavelor.Current_Driver_Type != FrmQuavelor.Non_Quavelor_Driver && quavelor_raw != null)
			{
				quavelor_raw.readData();  // Thread starting/monitoring routine
			}
		}

		static void CSDisablePrinter()
		{
			IntPtr pAddr = Marshal.AllocCoTaskMem(128);

			// Level 0 with command 4 is the status-setting ControlPrinter request.
			if (!SetPrinter(Write_Printer_Handle,0,pAddr, PRINTER_CONTROL_SET_STATUS ))
			{
				throw new ApplicationException("Cannot disable printer " +
					Marshal.GetLastWin32Error());
			}
			Marshal.FreeCoTaskMem(pAddr);

		}

		static void CSEnablePrinter()
		{
			IntPtr pAddr = Marshal.AllocCoTaskMem(0);

			if (!SetPrinter(Write_Printer_Handle,0,pAddr, PRINTER_CONTROL_SET_STATUS ))
			{
				throw new ApplicationException("Cannot enable printer " +
					Marshal.GetLastWin32Error());
			}
			Marshal.FreeCoTaskMem(pAddr);
		}
		/// <summary>
		/// Returns false if the printer cannot be opened or queried, or if SetPrinter fails. When
		/// the TONER_LOW bit is already set it writes nothing and returns true.
		/// </summary>
		public static bool Set_Low(string szPrinterName)
		{
			int printerstatus = 0;
			int info_level = 2;
			int bytesNeeded = 0;

			IntPtr hPrint = (System.IntPtr)0;

			RawPrinterHelper.PRINTER_INFO_2 pinfi2 = new RawPrinterHelper.PRINTER_INFO_2();
			RawPrinterHelper.PRINTER_DEFAULTS pdd;

			pdd = new RawPrinterHelper.PRINTER_DEFAULTS();

			pdd.pDatatype = IntPtr.Zero ;
			pdd.pDevMode = IntPtr.Zero ;
			pdd.DesiredAccess = RawPrinterHelper.PRINTER_ALL_ACCESS;

			bool returnstatus = true;
			int sizeOfPD = Marshal.SizeOf(pdd);

			IntPtr pIPd = Marshal.AllocCoTaskMem(sizeOfPD);

			Marshal.StructureToPtr(pdd,pIPd,false);

			if(RawPrinterHelper.OpenPrinterX(szPrinterName.Normalize(), out hPrint, ref pdd)) 
			{	
				RawPrinterHelper.GetPrinter(hPrint, info_level,
					hPrint, 0, out bytesNeeded);
				if (bytesNeeded > 0) 
				{
					IntPtr buf = Marshal.AllocCoTaskMem(bytesNeeded); 
					if (RawPrinterHelper.GetPrinter(hPrint, info_level,
						buf, bytesNeeded, out bytesNeeded)) 
					{
						Marshal.PtrToStructure(buf, pinfi2);
						printerstatus = pinfi2.Status;
						if ((printerstatus & PRINTER_STATUS_TONER_LOW) == 0) 
						{
							// The status written back is the TONER_LOW bit alone; any other bits
							// read from the printer are not kept.
							printerstatus = PRINTER_STATUS_TONER_LOW;
							pinfi2.Status = printerstatus;

							Marshal.WriteInt32(buf, printerstatus);

							// Level 0 with command 4 sets the printer status from the DWORD at the
							// start of the buffer.
							if (!RawPrinterHelper.SetPrinter(hPrint,0,buf, PRINTER_CONTROL_SET_STATUS))
							{
								returnstatus = false;
								MessageBox.Show("Cannot set Paper Low even thought it is indicated by the printer.  Windows Error = " + Marshal.GetLastWin32Error().ToString());
							}
						}
					}
					Marshal.FreeCoTaskMem(buf);

				}  // endif GetPrinter

				else 
				{
					returnstatus = false;
				}

				RawPrinterHelper.ClosePrinter(hPrint);

			}   // endif OpenPrinter -
			else 
			{
				returnstatus = false;
			}

			Marshal.FreeCoTaskMem(pIPd);
			return(returnstatus);
		}

		/// <summary>
		/// The mirror of Set_Low. It clears only the TONER_LOW bit, keeps the other status bits,
		/// and does nothing when the bit is already clear.
		/// </summary>
		public static bool Clear_Low(string szPrinterName)
		{
			int printerstatus = 0;
			int info_level = 2;
			int bytesNeeded = 0;

			IntPtr hPrint = (System.IntPtr)0;

			RawPrinterHelper.PRINTER_INFO_2 pinfi2 = new RawPrinterHelper.PRINTER_INFO_2();
			RawPrinterHelper.PRINTER_DEFAULTS pdd;

			pdd = new RawPrinterHelper.PRINTER_DEFAULTS();

			pdd.pDatatype = IntPtr.Zero ;
			pdd.pDevMode = IntPtr.Zero ;
			pdd.DesiredAccess = RawPrinterHelper.PRINTER_ALL_ACCESS;

			bool returnstatus = true;
			int sizeOfPD = Marshal.SizeOf(pdd);

			IntPtr pIPd = Marshal.AllocCoTaskMem(sizeOfPD);

			Marshal.StructureToPtr(pdd,pIPd,false);

			if(RawPrinterHelper.OpenPrinterX(szPrinterName.Normalize(), out hPrint, ref pdd)) 
			{	
				RawPrinterHelper.GetPrinter(hPrint, info_level,
					hPrint, 0, out bytesNeeded);
				if (bytesNeeded > 0) 
				{
					IntPtr buf = Marshal.AllocCoTaskMem(bytesNeeded); 
					if (RawPrinterHelper.GetPrinter(hPrint, info_level,
						buf, bytesNeeded, out bytesNeeded)) 
					{
						Marshal.PtrToStructure(buf, pinfi2);
						printerstatus = pinfi2.Status;
						if ((printerstatus & PRINTER_STATUS_TONER_LOW) != 0) 
						{
							printerstatus = printerstatus & ~RawPrinterHelper.PRINTER_STATUS_TONER_LOW;
							pinfi2.Status = printerstatus;

							Marshal.WriteInt32(buf, printerstatus);

							if (!RawPrinterHelper.SetPrinter(hPrint,0,buf, PRINTER_CONTROL_SET_STATUS))
							{
								returnstatus = false;
								MessageBox.Show("Cannot clear Paper Low even thought it is indicated by the printer.  Windows Error = " + Marshal.GetLastWin32Error().ToString());
							}
						}
					}
					Marshal.FreeCoTaskMem(buf);

				}  // endif GetPrinter

				else 
				{
					returnstatus = false;
				}

				RawPrinterHelper.ClosePrinter(hPrint);

			}   // endif OpenPrinter -
			else 
			{
				returnstatus = false;
			}

			Marshal.FreeCoTaskMem(pIPd);
			return(returnstatus);
		}

		/// <summary>
		/// Mode 2 and mode 3 pick their own scripts, and any other value runs mode1. The call
		/// blocks until the script exits.
		/// </summary>
		public static void Set_Attributes(string szPrinterName, int mode)
		{
			string    batfilename = "";
			char      addquote ='"';
			char      slash = '\\';
			string    installdir = @"C:\Program Files (x86)\Quavelor Systems\Configure Quavelor 8.9.1.9";

			if (mode == 2)
			{
				batfilename = "mode2.bat";
			}
			else if (mode == 3)
			{
				batfilename = "mode3.bat";
			}
			else
			{
				batfilename = "mode1.bat";
			}
			
			Process proc = new System.Diagnostics.Process();
			proc.StartInfo.RedirectStandardError = false;
			proc.StartInfo.RedirectStandardOutput = false;
			proc.StartInfo.UseShellExecute = false;
			proc.StartInfo.WorkingDirectory = installdir;
			proc.StartInfo.FileName = installdir + slash + batfilename;
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.Arguments = " " + addquote + (szPrinterName ?? "").Replace("\"", "") + addquote ;
			proc.Start();
			Thread.Sleep(1000);
			proc.WaitForExit();

		} // end set attributes method

		/// <summary>
		/// Works on the printer named by PrinterDriverName, so Open_Printer must have run first.
		/// </summary>
		public static bool SetPrinterSettings(string FormName,
			short PaperSize, 
			short PaperSource, 
			short PaperOrientation,
			short PaperCopies)
		{
			bool isItSet = true;
		
			int info_level = 2;
			int bytesNeeded = 0;

			IntPtr hPrint = (System.IntPtr)0;
			IntPtr pPrint = (System.IntPtr)0;

			RawPrinterHelper.PRINTER_INFO_2 pinfi2 = new RawPrinterHelper.PRINTER_INFO_2();
			RawPrinterHelper.PRINTERDEFAULTS pd = new RawPrinterHelper.PRINTERDEFAULTS();
			RawPrinterHelper.PRINTER_DEFAULTS pdd = new RawPrinterHelper.PRINTER_DEFAULTS();
			RawPrinterHelper.structDevMode sDevMode = new RawPrinterHelper.structDevMode();

			string driverName = FrmQuavelor.PrinterDriverName;

			// Structure second time - get access permissions to open printer

			pd.pDataType = "RAW";
			pd.pDevMode = 0;

			if (FrmQuavelor.CurrentOperatingSystem == "Windows 8/10" || FrmQuavelor.CurrentOperatingSystem  == "Windows 10") 
			{
				pd.DesiredAccess =  PRINTER_ACCESS_MANAGE_LIMITED;
			}
			else 
			{
				pd.DesiredAccess =  PRINTER_ALL_ACCESS;
			}

			int sizeOfPD = Marshal.SizeOf(pd);

			IntPtr pIPd = Marshal.AllocHGlobal(sizeOfPD);

			Marshal.StructureToPtr(pd,pIPd,false);
			pdd.DesiredAccess = pd.DesiredAccess;

			if (OpenPrinterX(driverName.Normalize(), out hPrint, ref pdd)) 
			{
				if (!RawPrinterHelper.GetPrinter(hPrint, info_level,
					pPrint, 0, out bytesNeeded))
				{
					IntPtr buf = Marshal.AllocCoTaskMem(bytesNeeded); 
					RawPrinterHelper.GetPrinter(hPrint, info_level,
						buf, bytesNeeded, out bytesNeeded);

					//Puts pointer to buffer into another structure
					pinfi2 = (PRINTER_INFO_2)Marshal.PtrToStructure(buf, pinfi2.GetType());
					Marshal.PtrToStructure(buf, pinfi2);

					sDevMode = (structDevMode)Marshal.PtrToStructure(pinfi2.pDevMode, sDevMode.GetType());

					// With fMode 0, DocumentProperties returns the size of the driver's full
					// DEVMODE, including driver-private bytes. A negative result would make the
					// allocation throw.
					IntPtr hDevMode = Marshal.AllocHGlobal(DocumentProperties(IntPtr.Zero, hPrint, driverName, IntPtr.Zero, IntPtr.Zero, 0));

					// The dmFields bits tell the driver which members to take from the input
					// DEVMODE. Members whose bit is not set are ignored.
					sDevMode.dmFields |=  DM_FORMNAME | DM_PAPERSIZE | DM_DEFAULTSOURCE | DM_ORIENTATION | DM_COPIES;
					sDevMode.dmFormName = FormName;
					sDevMode.dmPaperSize = PaperSize;
					sDevMode.dmDefaultSource = PaperSource;
					sDevMode.dmOrientation = PaperOrientation;
					sDevMode.dmCopies = PaperCopies;
					Marshal.StructureToPtr(sDevMode, hDevMode, true);

					//set my settings.  Will not work on all drivers.
					if (DocumentProperties(IntPtr.Zero, hPrint, driverName, pinfi2.pDevMode,
						hDevMode, DM_IN_BUFFER | DM_OUT_BUFFER) < 0)
					{
						MessageBox.Show("Unable to set the Document properties for this printer." + Marshal.GetLastWin32Error().ToString());
						isItSet = false;
					}
					else 
					{
						Marshal.PtrToStructure(buf, pinfi2);
						if (!SetPrinter(hPrint, info_level, buf, 0))
						{
							MessageBox.Show("Unable to set the printer settings." + Marshal.GetLastWin32Error().ToString());
							isItSet = false;
						}
					}

					Marshal.FreeCoTaskMem(buf);
					Marshal.FreeHGlobal(hDevMode);
				} 
				else 
				{
					MessageBox.Show("Cannot Get Printer Data " + Marshal.GetLastWin32Error().ToString());
					isItSet = false;
				}
				ClosePrinter(hPrint);
			} 
			else 
			{
				MessageBox.Show("Cannot Open Printer " + Marshal.GetLastWin32Error().ToString());
				isItSet = false;
			} // end open printer if
			Marshal.DestroyStructure(pIPd, typeof(PRINTERDEFAULTS));
			Marshal.FreeHGlobal(pIPd);
			return isItSet;
		}  //End Printer Setting routine
    }
}
