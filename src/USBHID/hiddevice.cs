using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;


using Microsoft.Win32.SafeHandles;
using System.IO;
using System.Text;
using System.Threading.Tasks;

using customer_interfaces;


namespace USBHID
{
    /// <summary>
    /// One USB HID printer link: finds printers by serial number, keeps write and read streams on
    /// the matched device, sends 33-byte output reports, and reads input reports in a loop into
    /// USBDevice.usbBuffer. The last instance constructed becomes quavelor_hid, which the static
    /// helpers use.
    /// </summary>
    public class HIDDevice : IDisposable
    {
        private bool disposed = false;
        private bool data_available = false;
        private readonly CancellationTokenSource tokenSource;
        private FileStream fsw, fsr;

        public static bool FAA_DATA = false;
        public static bool FS_DATA = false;
        public static bool FaaBigFlag = false;
        private static USBQuavelor myUSB = new USBQuavelor();

        private SafeFileHandle HidHandle = null;
        private SafeFileHandle HidWriteHandle = null;
        private SafeFileHandle HidReadHandle = null;

        public static int FaaTotalByteCount;
        public static byte FaaCurrentByteCount;
        public int byteCount;
        public static HIDDevice quavelor_hid;
        private static bool isConnected = false;

        private FrmQuavelor m_parent;

        internal abstract class HostReport
        {
            protected abstract void ProtectedWrite(byte[] reportBuffer);
            internal void Write(byte[] reportBuffer)
            {
                ProtectedWrite(reportBuffer);             
            }
        }

        /// <summary>
        /// Writes through the shared instance's write stream; an error is only logged, so callers
        /// are not told a report failed.
        /// </summary>
        internal class OutputReport : HostReport
        {
            protected override void ProtectedWrite(byte[] outputReportBuffer)
            {
                if (quavelor_hid.fsw.CanWrite)
                {
                    try
                    {
                        quavelor_hid.fsw.Write(outputReportBuffer, 0, outputReportBuffer.Length);
                        // Flush sends each report at once instead of leaving it in the stream's
                        // 33-byte buffer.
                        quavelor_hid.fsw.Flush();
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("An exception occured when invoking FileStream obj's Write() method.");
                        Console.WriteLine(e);
                    }
                }
            }
        }

        [DllImport("hid.dll", EntryPoint = "HidD_GetInputReport")]
        public static extern bool HidD_GetInputReport(SafeFileHandle HidDeviceObject, ref Byte lpReportBuffer, Int32 ReportBufferLength);


        public HIDDevice(FrmQuavelor frm1)
        {
            m_parent = frm1;
            quavelor_hid = this;
            tokenSource = new CancellationTokenSource();
        }

        public static int Find_HIDs(int sn)
        {
            return quavelor_hid.Find_HID_Printers(sn);
        }

        /// <summary>
        /// Returns byte 1 of an input report, or -1 if the request fails. Byte 0 may hold the
        /// report ID, which is why it is skipped. WriteData uses -1 to mean the printer is offline.
        /// </summary>
        public int HID_Status()
        {
            bool result;
            int hid_status = -1;
            byte[] InputReportBuffer = new byte[128];

            // Retrieve an Input report from the device.
            // A report ID can be included in the first byte of the returned buffer.
            try
            {
                // The write handle is used because it is the handle opened on the device that
                // matched by serial number.
                result = HidD_GetInputReport(HidWriteHandle, ref InputReportBuffer[0], 128);
            }
            catch (Exception)
            { result = false; }

            if (result)
            { hid_status = InputReportBuffer[1]; }

            return hid_status;
        }

        /// <summary>
        /// Returns the serial number string, "0000000000" for a device whose reply starts with
        /// bytes 9 and 4, or "-1" when the request fails. The 128-byte buffer is decoded whole, so
        /// unused zero bytes become trailing null characters.
        /// </summary>
        static public string get_serial_number( SafeFileHandle handle)
        {
            string SerialNumber;
            byte[] TempSerialNumber = new byte[128];

            // get the serial number of the printer given the handle to the device
            if (myUSB.CT_HidD_GetSerialNumberString(handle, TempSerialNumber, 128))
            {
                // handle the ZT610 Z char incompatibilty
                if (TempSerialNumber[0] == 9 && TempSerialNumber[1] == 4)
                    SerialNumber = "0000000000";
                else
                    SerialNumber = System.Text.Encoding.Unicode.GetString(TempSerialNumber);
            }
            else
            { SerialNumber = "-1"; }

            return SerialNumber;
        }

        static public void write_HID(string command)
        {
            // convert a string to a byte array and write it to the HID device
            // Characters outside ASCII become '?'.
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(command);
            if (quavelor_hid != null)
                quavelor_hid.WriteData(buffer); // write the data
        }

        static public void write_HIDb(byte[] byte_array)
        {
            if (quavelor_hid != null)
                quavelor_hid.WriteData(byte_array); // write the data
        }

        public static void display_closed_state()
        { quavelor_hid.dis_closed_state(); }

        /// <summary>
        /// Takes only the last queued report and clears the whole queue, so earlier reports are
        /// dropped. The result holds the byte count in byte 0 followed by up to 32 data bytes. If
        /// nothing matches, the result is all zeros.
        /// </summary>
        public static byte[] FAA_Read_HID()
        {
            byte[] inBuffer = new byte[33];
            byte[] incoming = new byte[33];
            int length;

            length = USBDevice.usbBuffer.Count;
            if (length > 0)
            {
                // get the data out of the queue
                lock (USBDevice.usbBuffer.SyncRoot)
                {
                    for (int i = 0; i < length; i++)
                    {
                        incoming = (byte[])USBDevice.usbBuffer[i];
                    }
                    USBDevice.usbBuffer.Clear();
                }

                // adjust response code for packet sent by the printer.
                if ((incoming[1] == 0xFD) && (incoming[2] == 0x10) || FaaBigFlag)
                {
                    if (FaaBigFlag == false)
                    {
                        byte high = incoming[3];
                        byte low = incoming[4];
                        // The total length comes from two bytes combined as high*100 + low, plus 4
                        // header bytes; e.g. high 1, low 20 gives 124. Later reports count this
                        // total down by 32 each.
                        FaaTotalByteCount = high * 100 + low + 4;
                    }

                    if (FaaTotalByteCount > 32)
                    {
                        FaaCurrentByteCount = 32;
                    }
                    else
                    {
                        // The cast is safe because this branch only runs when the total is 32 or
                        // less.
                        FaaCurrentByteCount = (byte)FaaTotalByteCount;
                    }

                    inBuffer[0] = FaaCurrentByteCount;
                    for (int i = 1; i <= FaaCurrentByteCount; i++)
                    {
                        inBuffer[i] = incoming[i];
                    }

                    // FaaBigFlag stays set while more than 32 bytes remain; e.g. 124 needs four
                    // calls: 92, 60, 28, then -4.
                    FaaTotalByteCount -= 32;

                    if (FaaTotalByteCount > 0)
                    {
                        FaaBigFlag = true;
                    }
                    else
                    {
                        FaaBigFlag = false;
                    }
                }
                else if ((incoming[1] == 0x01) && (incoming[2] == 0x01))
                {
                    inBuffer[0] = 5;
                    inBuffer[1] = incoming[1];
                    inBuffer[2] = incoming[2];
                    inBuffer[3] = incoming[3];
                    inBuffer[4] = incoming[4];
                    inBuffer[5] = incoming[5];
                }
            }
            return inBuffer;
        }

        /// <summary>
        /// Joins every queued report, clears the queue, drops all zero bytes and returns the rest
        /// as text. Bytes are decoded as UTF-8, cut to one byte per character, then decoded again,
        /// so only ASCII comes through unchanged.
        /// </summary>
        public static string read_HID()
        {
            string csReturn = ""; // return string
            byte[] inBuffer;
            
            string text = "";

            int length;

            length = USBDevice.usbBuffer.Count;

            if (length > 0)
            {
                // get the data out of the queue
                lock (USBDevice.usbBuffer.SyncRoot)
                {
                    for (int i = 0; i < length; i++)
                    {
                        inBuffer = (byte[])USBDevice.usbBuffer[i];
                        text = text + Encoding.UTF8.GetString(inBuffer);
                    }

                    USBDevice.usbBuffer.Clear();
                }

                int j = 0;
                byte[] bytes = new byte[text.Length];
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] != 0)
                    {
                        bytes[j] = (byte)text[i];
                        j += 1;
                    }
                }

                // convert byte_array to string
                csReturn = System.Text.Encoding.UTF8.GetString(bytes, 0, j);
            }
            return (csReturn);
        }

        /// <summary>
        /// With serial_number -1, counts every matching printer into Printer_Table and closes each
        /// handle. Otherwise stops at the first matching printer: 1 if it opened both handles, -1
        /// if it did not match or failed to open. The loop ends only when enumeration runs out or a
        /// match is found.
        /// </summary>
        private int Find_HID_Printers(int serial_number)
        {
            Int32 MemberIndex;
            int Printer_Count = 0;
            bool Done = false;

            myUSB.CT_HidGuid();
            myUSB.CT_SetupDiGetClassDevs();
            myUSB.hDevInfo = (int)Marshal.PtrToStructure(myUSB.phDevInfo, typeof(int));

            Done = false;
            MemberIndex = 0;
            do
            {
                if (myUSB.CT_SetupDiEnumDeviceInterfaces((uint)MemberIndex) == false)
                {
                    Done = true;
                    break;
                }

                UInt32 RequiredSize = 0;
                myUSB.CT_SetupDiGetDeviceInterfaceDetail(ref RequiredSize, 0);
                // The first call only gets the needed size; the second fills in DevicePathName.
                myUSB.CT_GetDevicePathName(ref RequiredSize, RequiredSize);

                // Now search the device paths for the one with this device's Vendor ID
                string VendorIdString = "vid_0a23";

                // A path starting with the vendor text (index 0) is skipped by the > 0 test;
                // device paths start with a prefix, so this does not happen in practice.
                if (myUSB.DevicePathName.IndexOf(VendorIdString) > 0)
                {
                    string DevicePath = myUSB.DevicePathName;

                    // *********************************************************
                    // OPEN DEVICE

                    // We are looking for the specific device so we need to open it's Handle
                    // so we can check the attributes.
                    if (myUSB.CT_CreateFile_Overlapped(DevicePath, ref HidHandle) != 0)
                    {
                        // Save the attributes of this handle
                        myUSB.CT_HidD_GetAttributes(HidHandle);
                        if (myUSB.myHIDD_ATTRIBUTES.VendorID == FrmQuavelor.QUAVELOR_VID)
                        {
                            // The serial number must parse as a whole number or this throws; "-1"
                            // from a failed read matches a search for -1.
                            Int32 ser = Convert.ToInt32(get_serial_number(HidHandle));
                            if (serial_number == -1)
                            {
                                FrmQuavelor.Printer_Table[Printer_Count].SerialNumber = ser;
                                FrmQuavelor.Printer_Table[Printer_Count].ProductID = myUSB.myHIDD_ATTRIBUTES.ProductID;
                                Printer_Count++;
                                myUSB.CT_CloseHandle(ref HidHandle);
                            }
                            else if (ser == serial_number)
                            {
                                Done = true;
                                // The handle used for the attribute check becomes the write handle
                                // and HidHandle is cleared, so Dispose does not release it twice.
                                HidWriteHandle = HidHandle;
                                HidHandle = null;

                                //--- Open the reading handle for the HID driver
                                if (myUSB.CT_CreateFile_Overlapped(DevicePath, ref HidReadHandle) == 1)
                                {
                                    Printer_Count = 1;

                                    isConnected = true;
                                    
                                    // create the file streams, at this point the two handles are associated with their FileStreams
                                    // The isAsync boolean is true so as to use the async methods BeginRead and BeginWrite
                                    fsw = new FileStream(HidWriteHandle, FileAccess.Write, 33, true);
                                    fsr = new FileStream(HidReadHandle, FileAccess.Read, 33, true);
                                    // Not awaited; the read loop keeps running in the background
                                    // until checking_for_data is false or the token is cancelled.
                                    ReadDataAsync(); // start reading all the time
                                }
                                else
                                {
                                    myUSB.CT_CloseHandle(ref HidWriteHandle);
                                    Printer_Count = -1;
                                }
                            }
                            else
                            {
                                myUSB.CT_CloseHandle(ref HidHandle);
                                // Set to -1 for any non-matching printer, but the search keeps
                                // going, so a later match replaces it.
                                Printer_Count = -1;
                            }
                        }
                    }
                }

                MemberIndex++;
            }
            while (!Done);

            return Printer_Count;
        }

        /// <summary>
        /// Splits the data into 33-byte reports: byte 0 is zero and 32 data bytes follow, the last
        /// report padded with zeros; e.g. 70 bytes make 3 reports. Nothing is sent if the status
        /// request fails.
        /// </summary>
        public void WriteData(byte[] bDataToWrite)
        {
            if (Is_Printer_Online() == true)
            {
                try
                {
                    int OutputReportByteLength = 33;
                    int sent = 0;

                    while (sent < bDataToWrite.Length)
                    {
                        // add an extra byte to the buffer
                        byte[] outReportBuffer = new byte[OutputReportByteLength];

                        // the first entry in the buffer is irrelevant, but the additional byte
                        // needs to be added otherwise the device may not properly process the send
                        outReportBuffer[0] = 0;
                        for (int i = 1; i < outReportBuffer.Length; i++)
                        {
                            if (sent < bDataToWrite.Length)
                            {
                                outReportBuffer[i] = bDataToWrite[sent];
                                sent += 1;
                            }
                            else
                                outReportBuffer[i] = 0;
                        }
                        OutputReport outReport = new OutputReport();
                        outReport.Write(outReportBuffer);
                    }
                }
                catch (Exception e)    // sometimes this function will throw an exception
                {
                    Console.WriteLine("An exception occured in WriteData().");
                    Console.WriteLine(e);
                }
            }
        }

        public bool Is_Printer_Online()
        {
            bool online = true;

            if (HID_Status() == -1)
                online = false;

            return (online);
        }

        // used when the printer is open too
        private async Task ReadDataAsync()
        {
            // Create an InputReport object.
            int inputReportByteLength = 33;
            byte[] myRead = new byte[inputReportByteLength];

            try
            {
                while (FrmQuavelor.checking_for_data)
                {
                    // ReadAsync will throw a TaskCanceled exception when its cancellation token is canceled
                    if (await fsr.ReadAsync(myRead, 0, inputReportByteLength, tokenSource.Token) > 0)
                    {
                        // Counts the full 33 bytes each time, not the number actually read.
                        byteCount += myRead.Length;
                        // lock the 'usbBuffer' dequeue so as to prevent the reading method from grabbing data in the dequeue
                        // that has yet to be completely formed.
                        lock (USBDevice.usbBuffer.SyncRoot)
                        {
                            // Add the array to the queue
                            USBDevice.usbBuffer.Add(myRead);
                            data_available = true;
                        }
                    }

                    // dequeue if there is data available
                    if (data_available && myRead != null && myRead.Length != 0)
                    {
                        // read_HID takes its own lock on usbBuffer, which is allowed because C#
                        // locks can be re-entered on the same thread.
                        m_parent.incoming = m_parent.incoming + read_HID();

                        m_parent.incoming_count = m_parent.incoming.Length;
                        m_parent.incoming_char_raw = System.Text.Encoding.UTF8.GetBytes(m_parent.incoming);

                        if (m_parent.incoming_count > 0)
                        {
                            if (quavelor_hid.m_parent.beStatus)
                            {
                                quavelor_hid.m_parent.Establish_Status();
                            }
                            else
                            {
                                m_parent.Establish_Raw_Status();
                            }
                        }

                        // The form's incoming text is cleared after each use, so Establish_Status
                        // and Establish_Raw_Status see only this batch.
                        m_parent.incoming = "";
                        data_available = false;
                    }
                }
            }
            catch (TaskCanceledException)
            {
                Console.WriteLine("ReadAsync() task was cancelled using a cancellation token.");
            }
            catch (Exception e)  // for all other exceptions
            {
                Console.WriteLine("An exception occured within ReadDataAsync().");
                Console.WriteLine(e);
            }
        }

        public void dis_closed_state()
        {
            m_parent.show_hid_offline();
        }

        public static bool getIsConnected()
        {
            return isConnected;
        }

        /// <summary>
        /// Cancelling first ends the pending read; the 100 ms wait gives the read loop time to exit
        /// before its stream is disposed.
        /// </summary>
        public void disconnectDevice()
        {
            isConnected = false;
            tokenSource.Cancel();
            Thread.Sleep(100);
            Dispose();
            quavelor_hid = null;
        }

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once; the disposed flag makes later calls do nothing. The device list is destroyed
        /// even from the finalizer, because it is not a managed object.
        /// </summary>
        protected void Dispose(bool disposeManagedResources)
        {
            if (!disposed)
            {
                if (disposeManagedResources)
                {
                    try
                    {
                        if (tokenSource != null)
                        {
                            tokenSource.Dispose();
                        }
                        if (HidHandle != null)
                        {
                            HidHandle.Dispose();
                        }
                        if (HidReadHandle != null)
                        {
                            HidReadHandle.Dispose();
                        }
                        if (HidWriteHandle != null)
                        {
                            HidWriteHandle.Dispose();
                        }
                        if (fsw != null)
                        { 
                            fsw.Dispose();
                        }
                        if (fsr != null)
                        {
                            fsr.Dispose();
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Could not dispose of SafeFileHandles");
                        Console.WriteLine(e);
                    }
                }

                // -1 marks a device list that was never created.
                if (myUSB.hDevInfo != -1)
                {
                    myUSB.CT_SetupDiDestroyDeviceInfoList();
                }

                disposed = true;
            }
        }

        ~HIDDevice()
        {
            Dispose(false);
        }

        #endregion
    }
}
