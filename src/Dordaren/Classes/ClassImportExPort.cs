/*
 * Connects the program to outside tools over a serial port configured from
 * Global.Settings.import_Export, and over UDP. InitPort closes any open port, checks the
 * configured name against the system's port list, then creates and opens the port. On failure it
 * returns an error text, and otherwise an empty string, also when the port is absent. Each
 * received line is stored in Global.last_ImportExPort_Frame. sendDataRS232 writes a line only
 * while the port is open, and sendDataUDP writes two depths into fixed frames sent to the local
 * host.
 */
using System;
using System.Text;
using System.Windows;
using System.Net.Sockets;
using System.IO.Ports;
using System.IO;
using GlobalData;

namespace Dordaren.Classes
{
    public class ClassImportExPort
    {
        private System.IO.Ports.SerialPort comPort;
        /// <summary>
        /// A single client is reused for every UDP send.
        /// </summary>
        UdpClient udpclient = new UdpClient();
        /// <summary>
        /// These frames are kept between calls; sendDataUDP overwrites bytes 12–15 in place each
        /// time.
        /// </summary>
        private byte[] QinsyStringCh1;
        private byte[] QinsyStringCh2;

        public ClassImportExPort()
        {
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            // Layout: "D1," at indexes 0–2, eight dots at 3–10, a comma at 11 and sixteen dots at
            // 12–27, 28 bytes in all.
            QinsyStringCh1 = ascii.GetBytes("D1,........,................");
            QinsyStringCh2 = ascii.GetBytes("D2,........,................");
        }

        public string InitPort()
        {
            ClosePort();

            bool isAvailable = false;
            foreach(string port in SerialPort.GetPortNames())
            {
                if(port == Global.Settings.import_Export.port)
                {
                    isAvailable = true;
                    break;
                }
            }

            if(!isAvailable)
            {
                // An absent port leaves comPort unchanged and opens nothing.
                return "";
            }

            // The comparisons are case-sensitive, and any text that matches none of them keeps
            // Parity.None.
            System.IO.Ports.Parity parity = System.IO.Ports.Parity.None;
            if(Global.Settings.import_Export.parity == "none")
            {
                parity = System.IO.Ports.Parity.None;
            }
            if(Global.Settings.import_Export.parity == "even")
            {
                parity = System.IO.Ports.Parity.Even;
            }
            if(Global.Settings.import_Export.parity == "odd")
            {
                parity = System.IO.Ports.Parity.Odd;
            }
            if(Global.Settings.import_Export.parity == "mark")
            {
                parity = System.IO.Ports.Parity.Mark;
            }
            if(Global.Settings.import_Export.parity == "space")
            {
                parity = System.IO.Ports.Parity.Space;
            }

            try
            {
                // The stop-bits setting is cast straight to the StopBits enum, where 0 is None, 1
                // One, 2 Two and 3 OnePointFive.
                comPort = new SerialPort(Global.Settings.import_Export.port, Global.Settings.import_Export.baudrate, parity, Global.Settings.import_Export.dataBits, (StopBits)Global.Settings.import_Export.stopBits);
            }
            catch(Exception e)
            {
                return "Import/Export-Port: " + e.Message;
            }

            comPort.RtsEnable = false;
            comPort.DtrEnable = false;
            comPort.Handshake = Handshake.None;

            // The timeout shrinks as the baud rate rises. Example: 9600 gives 500 / 4 = 125 ms,
            // 115200 gives 500 / 48 = 10 ms, and 1200 gives 500 ms through Math.Max.
            int wtimeout = 500 / Math.Max(1, Global.Settings.import_Export.baudrate / 2400);
            if(wtimeout < 10)
            {
                wtimeout = 10;
            }

            comPort.WriteTimeout = wtimeout;
            comPort.Encoding = Encoding.GetEncoding(437);

            // The handler is attached to each new port instance before opening, and ClosePort
            // detaches it again.
            comPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);

            try
            {
                comPort.Open();
            }
            catch(Exception e)
            {
                return "Import/Export-Port: " + e.Message;
            }

            return "";
        }

        public void ClosePort()
        {
            // A port that was never created or is already closed is left alone.
            if(comPort == null || !comPort.IsOpen)
            {
                return;
            }
            comPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);

            comPort.Close();
        }

        /// <summary>
        /// SerialPort raises this event on a secondary thread. ReadLine blocks until a newline
        /// arrives, and after an IOException a null frame is stored.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            String buffer = null;

            if(comPort.IsOpen == false)
            {
                return;
            }
            try
            {
                buffer = comPort.ReadLine();
            }
            catch(System.IO.IOException ex)
            {
                Global.LastException = ex.Message;
            }

            Global.last_ImportExPort_Frame = buffer;
        }

        public void sendDataRS232(String TXDATA)
        {
            if(comPort == null)
            {
                return;
            }
            if(!comPort.IsOpen)
            {
                return;
            }

            try
            {
                // WriteLine appends the port's NewLine. Any failure, such as the write timeout set
                // in InitPort, is swallowed and the line is dropped.
                comPort.WriteLine(TXDATA);
            }
            catch(Exception)
            {
            }
        }

        public void sendDataUDP(double dDeepK1, double dDeepK2)
        {
            // Each depth is narrowed to a 4-byte float and split in the machine's byte order as
            // given by BitConverter.
            float fDeepK1 = Convert.ToSingle(dDeepK1);
            float fDeepK2 = Convert.ToSingle(dDeepK2);

            // Umwandlung in Byte[]
            byte[] byteDepthChannel1 = BitConverter.GetBytes(fDeepK1);
            byte[] byteDepthChannel2 = BitConverter.GetBytes(fDeepK2);

            // Übergabe der Tiefen an strings
            QinsyStringCh1[12] = byteDepthChannel1[0];
            QinsyStringCh1[13] = byteDepthChannel1[1];
            QinsyStringCh1[14] = byteDepthChannel1[2];
            QinsyStringCh1[15] = byteDepthChannel1[3];

            QinsyStringCh2[12] = byteDepthChannel2[0];
            QinsyStringCh2[13] = byteDepthChannel2[1];
            QinsyStringCh2[14] = byteDepthChannel2[2];
            QinsyStringCh2[15] = byteDepthChannel2[3];

            try
            {
                // Both frames go to the loopback address on the configured port.
                udpclient.Send(QinsyStringCh1, QinsyStringCh1.Length, "127.0.0.1", Global.Settings.import_Export.qinsy_udp_port);
                udpclient.Send(QinsyStringCh2, QinsyStringCh2.Length, "127.0.0.1", Global.Settings.import_Export.qinsy_udp_port);
            }
            catch(Exception)
            {
            }
        }
    }
}
