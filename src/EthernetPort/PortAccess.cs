using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using customer_interfaces;

namespace EthernetPort
{
    /// <summary>
    /// One TCP connection to the printer's raw port. The instance that opens successfully becomes
    /// quavelor_ip, which the form uses for every later write, read and close.
    /// </summary>
    public class PortAccess
    {
        public static PortAccess quavelor_ip;

        private const int RAW_PORT = 9100;
        private const int CONNECT_TIMEOUT = 3000;   // milliseconds

        private FrmQuavelor m_parent;
        private TcpClient client;
        private NetworkStream stream;
        private Thread readThread;
        // Text the reader took off the socket after checking_for_data was cleared; receive_ip
        // hands it out.
        private string pending = "";

        public PortAccess(FrmQuavelor frm1)
        {
            m_parent = frm1;
        }

        /// <summary>
        /// Connects to port 9100 at the address, waiting at most CONNECT_TIMEOUT. A timeout, a
        /// refusal or an address that can't be resolved all return false and leave quavelor_ip
        /// unchanged. On success the reader thread is started.
        /// </summary>
        public bool open_ip(string address)
        {
            bool connected = false;

            client = new TcpClient();
            try
            {
                IAsyncResult ar = client.BeginConnect(address, RAW_PORT, null, null);
                if (ar.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT))
                {
                    // EndConnect throws if the connection was refused.
                    client.EndConnect(ar);
                    connected = true;
                }
            }
            catch (Exception)
            {
                connected = false;
            }

            if (connected)
            {
                stream = client.GetStream();
                quavelor_ip = this;

                readThread = new Thread(new ThreadStart(ReadThread));
                readThread.IsBackground = true;
                readThread.Start();
            }
            else
            {
                // Closing also abandons a connect that is still pending after the timeout.
                client.Close();
                client = null;
            }

            return (connected);
        }

        /// <summary>
        /// Sends one byte per character; characters outside ASCII go as '?', as with write_HID.
        /// </summary>
        public void write_ip(string command)
        {
            write_ipb(Encoding.ASCII.GetBytes(command));
        }

        public void write_ipb(byte[] buffer)
        {
            try
            {
                stream.Write(buffer, 0, buffer.Length);
            }
            catch (Exception ee)
            {
                m_parent.Display_Text("IP write failed: " + ee.Message);
            }
        }

        /// <summary>
        /// Returns, without waiting, what the reader kept because checking_for_data was clear when
        /// it arrived; "" when there is none. While checking_for_data is set the reader hands
        /// everything to the form itself, so this is normally empty.
        /// </summary>
        public string receive_ip()
        {
            string csReturn;

            lock (this)
            {
                csReturn = pending;
                pending = "";
            }
            return (csReturn);
        }

        /// <summary>
        /// Closing the socket ends a read the reader is blocked in, so the thread finishes; the
        /// join gives it a moment to do so.
        /// </summary>
        public bool close_ip()
        {
            bool closed = false;

            try
            {
                stream.Close();
                client.Close();
                readThread.Join(1000);
                closed = true;
            }
            catch (Exception)
            {
                closed = false;
            }

            quavelor_ip = null;
            return (closed);
        }

        /// <summary>
        /// One echo request with 32 bytes of data and a one second limit. Returns null when the
        /// address can't be resolved or the request can't be sent.
        /// </summary>
        public static PingReply pinger(string address)
        {
            PingReply reply = null;

            try
            {
                using (Ping ping = new Ping())
                {
                    reply = ping.Send(address, 1000, new byte[32]);
                }
            }
            catch (Exception)
            {
                reply = null;
            }
            return (reply);
        }

        /// <summary>
        /// Runs on a background thread while checking_for_data holds. Each block read is handed to
        /// the form as the serial and HID readers do: appended to incoming for Establish_Status, or
        /// given as raw bytes to Establish_Raw_Status when beStatus is false. A block that arrives
        /// after the flag was cleared is kept for receive_ip instead. Ends when the printer closes
        /// the connection or close_ip closes the socket.
        /// </summary>
        private void ReadThread()
        {
            byte[] buffer = new byte[4096];
            int count;

            try
            {
                while (FrmQuavelor.checking_for_data)
                {
                    count = stream.Read(buffer, 0, buffer.Length);
                    if (count <= 0)
                        break;

                    if (FrmQuavelor.checking_for_data)
                    {
                        if (m_parent.beStatus)
                        {
                            m_parent.incoming = m_parent.incoming + Encoding.ASCII.GetString(buffer, 0, count);
                            m_parent.Establish_Status();
                        }
                        else
                        {
                            byte[] raw = new byte[count];
                            Array.Copy(buffer, raw, count);
                            m_parent.incoming_count = count;
                            m_parent.incoming_char_raw = raw;
                            m_parent.Establish_Raw_Status();
                        }
                    }
                    else
                    {
                        lock (this)
                        {
                            pending = pending + Encoding.ASCII.GetString(buffer, 0, count);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The socket was closed under the read.
            }
        }
    }
}
