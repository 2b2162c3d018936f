/*
 * Manages one TCP connection to the sonar. OpenClientConnection connects to Settings.NET_IP,
 * waiting a bounded time. Build packs CommandType and SndBuf into Txdata behind a 3-byte header.
 * SendAndReceive writes Txdata and reads one framed reply, leaving only its payload in
 * Receivedata. Calls must go open, then Build, then SendAndReceive. Every failure returns 1, and
 * caught exception text goes to Global.LastException.
 */
using System;
using System.Net.Sockets;

namespace SynTcpCom
{
    /************************************************************************
     * 
     * TCP-Rahmen zum Sonar (Port 4001):
     * Byte 0 = Protokolltyp, Byte 1-2 = Länge der Nutzdaten (uint16, little endian),
     * danach die Nutzdaten (z.B. ein ProfiFrame). Die Antwort hat denselben Aufbau.
     * Alle Methoden liefern 0 bei Erfolg, sonst einen Wert ungleich 0.
     * 
     * ******************/
    public class TcpFrame
    {
        public const int TCP_PORT = 4001;
        public const int TIMEOUT_MS = 2000;

        public enum type_tcpprotocol : byte
        {
            TCPPROT_PROFI = 1
        }

        public type_tcpprotocol CommandType;
        public byte[] SndBuf;
        public byte[] Txdata;
        public byte[] Receivedata;

        private TcpClient client;

        /// <summary>
        /// Verbindet zum Sonar unter Settings.NET_IP, wartet höchstens TIMEOUT_MS.
        /// </summary>
        public int OpenClientConnection()
        {
            try
            {
                client = new TcpClient();
                IAsyncResult ar = client.BeginConnect(GlobalData.Global.Settings.NET_IP, TCP_PORT, null, null);
                // WaitOne returns false if nothing completes within 2000 ms; Connected is checked
                // as well because the handle is also signalled when the connect attempt fails.
                if (!ar.AsyncWaitHandle.WaitOne(TIMEOUT_MS) || !client.Connected)
                {
                    CloseClientConnection();
                    return 1;
                }
                // EndConnect completes the asynchronous connect; it is reached only once the
                // socket reports connected.
                client.EndConnect(ar);
                // With these timeouts, a stalled Read or Write throws after 2000 ms; the catch in
                // SendAndReceive turns that into a return of 1.
                client.ReceiveTimeout = TIMEOUT_MS;
                client.SendTimeout = TIMEOUT_MS;
            }
            catch (Exception e)
            {
                GlobalData.Global.LastException = e.Message;
                CloseClientConnection();
                return 1;
            }
            return 0;
        }

        public void CloseClientConnection()
        {
            if (client != null)
            {
                client.Close();
                // Setting client to null makes SendAndReceive return 1 afterwards and makes a
                // repeated close harmless.
                client = null;
            }
        }

        /// <summary>
        /// Baut aus CommandType und SndBuf den Sendepuffer Txdata.
        /// </summary>
        public int Build()
        {
            // The length must fit the 16-bit header field, so 65536 bytes or more return 1.
            if (SndBuf == null || SndBuf.Length > ushort.MaxValue)
                return 1;

            Txdata = new byte[SndBuf.Length + 3];
            Txdata[0] = (byte)CommandType;
            // Little endian: a length of 300 (0x012C) gives Txdata[1] = 0x2C and Txdata[2] = 0x01.
            Txdata[1] = (byte)SndBuf.Length;
            Txdata[2] = (byte)(SndBuf.Length >> 8);
            Array.Copy(SndBuf, 0, Txdata, 3, SndBuf.Length);
            return 0;
        }

        /// <summary>
        /// Sendet Txdata und liest die Antwort; deren Nutzdaten stehen danach in Receivedata.
        /// </summary>
        public int SendAndReceive()
        {
            // Cleared first, so a failed call never leaves an earlier reply behind.
            Receivedata = null;
            if (client == null || !client.Connected || Txdata == null)
                return 1;

            try
            {
                NetworkStream stream = client.GetStream();
                stream.Write(Txdata, 0, Txdata.Length);

                byte[] header = new byte[3];
                if (ReadBlock(stream, header) != 0)
                    return 1;

                // Header {1, 0x2C, 0x01} gives 300 payload bytes; header[0] is not examined. A
                // length of 0 yields an empty array, and ReadBlock returns at once.
                byte[] data = new byte[header[1] | (header[2] << 8)];
                if (ReadBlock(stream, data) != 0)
                    return 1;

                Receivedata = data;
            }
            catch (Exception e)
            {
                GlobalData.Global.LastException = e.Message;
                return 1;
            }
            return 0;
        }

        private static int ReadBlock(NetworkStream stream, byte[] buffer)
        {
            int total = 0;
            while (total < buffer.Length)
            {
                // Read may return fewer bytes than requested, so the loop continues until the
                // buffer is full. A return of 0 means the peer closed the connection, and the
                // method gives 1 instead of a partial buffer.
                int n = stream.Read(buffer, total, buffer.Length - total);
                if (n <= 0)
                    return 1;
                total += n;
            }
            return 0;
        }
    }
}
