/*
 * Sends command strings to a device over a serial port opened in the constructor (19200 baud, 8
 * data bits, no parity, one stop bit), then reads and interprets the reply to drive the host form
 * `frmCommunicationProcess`. `Write` restarts a 500 ms Windows Forms timer and then chooses, by
 * the command sent, whether to finish, wait for an OK, or collect a program value. `ReadCOM` polls
 * the port and pumps messages so the timer can tick and set the shared `TimeOutElapsed` flag. The
 * results go back to the host by starting its `WaitBeforeNextItem` timer, moving its
 * `ProgramIndex`, or reporting a timeout. Callers check the constructor's `connected` result
 * before calling `Write`.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;

namespace IxvoZo
{
    class Communication
    {
        SerialPort SerialConnection;
        TcpClient LANConnection;
        NetworkStream LANConnectionStream;
        bool LANConnectionOpen;
        bool GPio_DeAsserted = false;
        frmCommunicationProcess Host;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so during a read it can fire only because
        /// `ReadCOM` calls `Application.DoEvents`.
        /// </summary>
        Timer TimeOutTimer = new Timer();
        bool TimeOutElapsed = false;
        /// <summary>
        /// Counts timeouts over the object's whole lifetime and is handed to the host with each
        /// timeout report.
        /// </summary>
        int NumberOfTimeOuts = 0;

        /// <summary>
        /// Replaced by a 100-slot array when the readout command is sent; `ReadIndex` is the next
        /// free slot.
        /// </summary>
        string[] ReceivedValues = new string[0];
        int ReadIndex = 0;

        /// <summary>
        /// `connected` is false when opening fails: a `TimeoutException` fails silently, and any
        /// other exception is shown in a message box first. For example, a `COMPort` setting of 3
        /// opens "COM3".
        /// </summary>
        public Communication(frmCommunicationProcess _Host, out bool connected)
        {
            TimeOutTimer.Tick += new EventHandler(TimeOutTimer_Tick);
            TimeOutTimer.Interval = 500;
            
            Host = _Host;
            bool success = true;

            try
            {
                string COMPort = string.Format("COM{0}", Algemeen.SettingsInstance.COMPort);
                SerialConnection = new SerialPort(COMPort, 19200, Parity.None, 8, StopBits.One);
                SerialConnection.Open();
                SerialConnection.ReadTimeout = 500;
            }
            catch (TimeoutException)
            {
                success = false;
            }
            catch (Exception exceptie)
            {
                MessageBox.Show(exceptie.Message);
                success = false;
            }

            connected = success;
        }

        /// <summary>
        /// Starts an asynchronous connect and waits up to 3 seconds for it. On expiry it closes the
        /// client and throws `TimeoutException`; otherwise `EndConnect` completes the connect and
        /// raises any connect error. The wait handle is closed in every case.
        /// </summary>
        private void ConnectWithTimeout(string IP, string Port)
        {
            LANConnection = new TcpClient();
            IAsyncResult result = LANConnection.BeginConnect(IP, int.Parse(Port), null, null);
            System.Threading.WaitHandle wait = result.AsyncWaitHandle;
            try
            {
                if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(3), false))
                {
                    LANConnection.Close();
                    throw new TimeoutException();
                }
                
                LANConnection.EndConnect(result);
            }
            finally
            {
                wait.Close();
            }
        }

        /// <summary>
        /// Closes only the serial port; the TCP members are left as they are.
        /// </summary>
        public void Disconnect()
        {
            if (SerialConnection != null)
            {
                SerialConnection.Close();
            }
        }

        /// <summary>
        /// Stops the timer so it fires once per reset, then flags the timeout and counts it.
        /// </summary>
        void TimeOutTimer_Tick(object sender, EventArgs e)
        {
            TimeOutTimer.Stop();
            TimeOutElapsed = true;
            NumberOfTimeOuts++;
        }

        /// <summary>
        /// Stop followed by Start makes the full 500 ms interval count from this moment.
        /// </summary>
        void ResetTimeOutTimer()
        {
            TimeOutElapsed = false;
            TimeOutTimer.Stop();
            TimeOutTimer.Start();
        }
        
        public void Write(string message)
        {
            // The timer restarts before sending, so the 500 ms covers both the send and the reply.
            ResetTimeOutTimer();
            try
            {
                if (SerialConnection != null)
                {
                    SerialConnection.Write(message);
                }
                else
                {
                    throw new Exception(string.Format("There is no USB connection with the {0}", Algemeen.ApplicatieNaam));
                }
            }
            catch (Exception exceptie)
            {
                // A send error is only shown; execution still goes on to the reply-handling branch
                // below.
                MessageBox.Show(string.Format("Error while sending data:\r\n{0}", exceptie.Message));
            }

            // The command sent picks the follow-up. Escape ends the run, and the host is told it
            // is complete unless it was cancelled. The readout command starts a fresh buffer, the
            // send-OK command reads the next value, and any other command waits for an OK.
            if (message == Algemeen.CommandoEscape)
            {
                TimeOutTimer.Stop();
                if (!Host.Cancel)
                {
                    Host.ProgressComplete();
                }
            }
            else if (message == Algemeen.CommandoUitlezen)
            {
                ReceivedValues = new string[100];
                ReadIndex = 0;
                ReadAllValues();
            }
            else if (message == Algemeen.CommandoStuurOK)
            {
                ReadAllValues();
            }
            else
            {
                WaitForOK();
            }
        }

        /// <summary>
        /// An exact OK reply lets the host move on after its wait. Any other reply first steps
        /// `Host.ProgramIndex` back by one, so the host's index returns to the current item.
        /// </summary>
        private void WaitForOK()
        {
            string Received = ReadCOM();
            // The timeout is checked first, so even a partial reply is forwarded with the timeout
            // count.
            if (TimeOutElapsed)
            {
                Host.DataArrivalTimeOut(Received, NumberOfTimeOuts);
                return;
            }
            else if (Received == Algemeen.CommandoOntvangOK)
            {
                Host.WaitBeforeNextItem.Start();
                return;
            }
            else
            {
                Host.ProgramIndex--;
                Host.WaitBeforeNextItem.Start();
            }
        }

        /// <summary>
        /// Each call reads one value. A timeout or an empty reply is reported to the host, and an
        /// empty reply also counts as one extra timeout. Any other reply advances the host's
        /// progress. Escape hands the collected values to `Settings.ReadProgramValues`; anything
        /// else is stored and the host waits before asking for the next value.
        /// </summary>
        private void ReadAllValues()
        {
            string Received = ReadCOM();
            if (TimeOutElapsed)
            {
                Host.DataArrivalTimeOut(Received, NumberOfTimeOuts);
                return;
            }
            else if (String.IsNullOrEmpty(Received))
            {
                NumberOfTimeOuts++;
                Host.DataArrivalTimeOut(Received, NumberOfTimeOuts);
                return;
            }

            Host.ProgramIndex++;
            Host.UpdateProcess();

            // `Received` holds all accumulated text, so only a reply that is exactly the escape
            // command ends the readout.
            if (Received == Algemeen.CommandoEscape)
            {
                Host.ProgressComplete();
                Settings.ReadProgramValues(ReceivedValues);
            }
            else
            {
                ReceivedValues[ReadIndex] = Received;
                ReadIndex++;
                Host.WaitBeforeNextItem.Start();
            }
        }
        
        /// <summary>
        /// Polls until the latest chunk contains "\r" or the escape command, the timer elapses, the
        /// port closes, or an error occurs. It returns all text gathered, including partial text
        /// after a timeout.
        /// </summary>
        private string ReadCOM()
        {
            string read = null;
            bool Stop = false;
            string OverallRead = "";

            while (SerialConnection.IsOpen && read == null && !Stop && !TimeOutElapsed)
            {
                try
                {
                    if (SerialConnection.BytesToRead > 0)
                    {
                        Application.DoEvents();
                        byte[] BufferReceived = new byte[SerialConnection.BytesToRead];
                        int BufferLength = SerialConnection.Read(BufferReceived, 0, BufferReceived.Length);
                        for (int i = 0; i < BufferLength; i++)
                        {
                            // ASCII decoding would turn bytes above 127 into '?', so byte 255 is
                            // first swapped for the low byte of the first character of
                            // `CommandoEmpty`.
                            if (BufferReceived[i] == 255)
                            {
                                BufferReceived[i] = BitConverter.GetBytes(Algemeen.CommandoEmpty[0])[0];
                            }
                        }
                        read = System.Text.Encoding.ASCII.GetString(BufferReceived, 0, BufferLength);
                        OverallRead += read;
                        // Resetting `read` to null keeps the loop running while earlier chunks
                        // stay in `OverallRead`.
                        if (!read.Contains("\r") && !read.Contains(Algemeen.CommandoEscape))
                        {
                            read = null;
                        }
                    }
                    else
                    {
                        Application.DoEvents();
                    }
                }
                catch(TimeoutException TimeOutException)
                {
                    TimeOutElapsed = true;
                    MessageBox.Show(string.Format("Time out in catch while loop (uitlezen programmering) COM:\r\n{0}", TimeOutException.ToString()));
                }
                catch (Exception exceptie)
                {
                    Stop = true;
                    MessageBox.Show(string.Format("Error in catch while loop (ontvangst) COM:\r\n{0}", exceptie.ToString()));
                }
            }
            return OverallRead;
        }
        
        /// <summary>
        /// Works like `ReadCOM` over the network stream, but `Read` blocks for up to 1024 bytes,
        /// bytes 255 and 238 are both swapped, and any exception silently ends the loop.
        /// </summary>
        private string ReadLAN()
        {
            string read = null;
            bool stop = false;
            string OverallRead = "";
            byte[] buffer;
            int BufferLength;
            
            while (LANConnectionOpen && read == null && !stop && !TimeOutElapsed)
            {
                try
                {
                    buffer = new byte[1024];
                    BufferLength = LANConnectionStream.Read(buffer, 0, buffer.Length);
                    for(int i=0; i < BufferLength; i++)
                    {
                        if (buffer[i] == 255 || buffer[i] == 238)
                        {
                            buffer[i] = BitConverter.GetBytes(Algemeen.CommandoEmpty[0])[0];
                        }
                    }
                    read = System.Text.Encoding.ASCII.GetString(buffer, 0, BufferLength); 
                    OverallRead += read;
                    if (!read.Contains("\r") && !read.Contains(Algemeen.CommandoEscape))
                    {
                        read = null;
                    }
                }
                catch (Exception)
                {
                    stop = true;
                }
            }
            return OverallRead;
        }
    }
}
