/*
 * Builds and parses a byte frame with this layout: a start byte, the length byte twice, the start
 * byte again, then receiver address, sender address, function code and format byte, little-endian
 * data values, an 8-bit additive checksum and a stop byte. The low three bits of the format give 1
 * to 4 bytes per value; when decoding, bit 7 marks the values as signed. SendAndReceiveViaTCP ties
 * it together: Build fills Rawdata from SndBuf, a TcpFrame carries it over a client connection,
 * and Decode fills RcvBuf and the header fields from the reply.
 */
namespace SynTcpCom
{
    /************************************************************************
     * 
     * Achtung: Diese Klasse hat kontruierte Dependenzen: 
     * die Klasse kapselt TCPFrame, passt jedoch nicht so recht in den Kontext
     * 
     * ******************/
    public class ProfiFrame
    {
        const byte PROFI_STARTBYTE = 0x68;
        const byte PROFI_STOPBYTE = 0x16;

        /// <summary>
        /// Build sends these header fields, and a successful Decode overwrites them with the
        /// reply's values, so after a round trip they no longer hold the request's addresses.
        /// </summary>
        public byte RcvAdress;
        public byte SndAdress;
        public byte FunctionCode;
        public byte Format;
        /// <summary>
        /// Values to send; only the low bytesPerValue bytes of each are encoded.
        /// </summary>
        public int[] SndBuf;
        public int[] RcvBuf;
        /// <summary>
        /// Complete frame produced by Build, bytesPerValue·SndBuf.Length + 10 bytes long.
        /// </summary>
        public byte[] Rawdata;

        public ProfiFrame()
        {
            RcvAdress = 0x08;
            SndAdress = 0xFF;
        }

        public int SendAndReceiveViaTCP()
        {
            TcpFrame myTCPFrame = new SynTcpCom.TcpFrame();

            // The connection is opened before the try, so the finally closes it on every return
            // inside, including the early failure returns.
            myTCPFrame.OpenClientConnection();

            // Die Verbindung wird auch bei einem Fehler wieder geschlossen
            try
            {
                if (this.Build() != 0)
                    return 1;

                myTCPFrame.CommandType = TcpFrame.type_tcpprotocol.TCPPROT_PROFI;

                // The encoded frame becomes the payload of a TcpFrame, which is then built and
                // sent with the PROFI protocol type.
                myTCPFrame.SndBuf = this.Rawdata;
                if (myTCPFrame.Build() != 0)
                    return 1;

                if (myTCPFrame.SendAndReceive() != 0)
                    return 1;

                if (this.Decode(myTCPFrame.Receivedata) != 0)
                    return 1;
            }
            finally
            {
                myTCPFrame.CloseClientConnection();
            }

            return 0;
        }

        public int Build()
        {
            int bytespervalue;
            int crc100;

            // Bits 3 to 6 of Format must be zero; the low three bits give the bytes per value,
            // 1 to 4.
            if ((Format & 0x78) > 0)
                return (-1);  //ungueltiges Zahlenformat
            if ((Format & 0x07) == 0x0 || (Format & 0x07) > 4)
                return (-1);  //ungueltiges Zahlenformat

            bytespervalue = (Format & 0x07);

            // The length byte counts addresses, function code, format and values, and must not
            // exceed 250: e.g. with 2 bytes per value at most 123 values pass (123·2 + 4 = 250).
            if ((bytespervalue * SndBuf.Length + 4) > 250)
                return (-1); //viel zu viele Werte

            // Total size is the length plus 6: two start bytes, the two length copies, the
            // checksum and the stop byte.
            Rawdata = new byte[bytespervalue * SndBuf.Length + 10];

            Rawdata[0] = PROFI_STARTBYTE;
            Rawdata[1] = (byte)(bytespervalue * SndBuf.Length + 4);
            Rawdata[2] = (byte)(bytespervalue * SndBuf.Length + 4);
            Rawdata[3] = PROFI_STARTBYTE;

            Rawdata[4] = RcvAdress;
            Rawdata[5] = SndAdress;
            Rawdata[6] = FunctionCode;
            Rawdata[7] = Format;

            int i;
            for (i = 0; i < SndBuf.Length; i++)
            {
                // Values are written low byte first and cut to bytesPerValue bytes: e.g. 0x1234
                // with 2 bytes gives 34 12.
                if (bytespervalue == 1)
                {
                    Rawdata[8 + i] = (byte)SndBuf[i];
                }
                if (bytespervalue == 2)
                {
                    Rawdata[8 + 2 * i] = (byte)SndBuf[i];
                    Rawdata[9 + 2 * i] = (byte)(SndBuf[i] >> 8);
                }
                if (bytespervalue == 3)
                {
                    Rawdata[8 + 3 * i] = (byte)(SndBuf[i]);
                    Rawdata[9 + 3 * i] = (byte)(SndBuf[i] >> 8);
                    Rawdata[10 + 3 * i] = (byte)(SndBuf[i] >> 16);
                }
                if (bytespervalue == 4)
                {
                    Rawdata[8 + 4 * i] = (byte)(SndBuf[i]);
                    Rawdata[9 + 4 * i] = (byte)(SndBuf[i] >> 8);
                    Rawdata[10 + 4 * i] = (byte)(SndBuf[i] >> 16);
                    Rawdata[11 + 4 * i] = (byte)(SndBuf[i] >> 24);
                }
            }

            // The checksum adds up bytes 4 through the last value and keeps the low 8 bits: e.g.
            // 08 FF 03 02 34 12 sums to 338, stored as 0x52.
            crc100 = 0;
            for (i = 4; i < 8 + (bytespervalue * SndBuf.Length); i++)
                crc100 += Rawdata[i];

            Rawdata[8 + bytespervalue * SndBuf.Length] = (byte)crc100;
            Rawdata[9 + bytespervalue * SndBuf.Length] = PROFI_STOPBYTE;

            return 0;
        }

        public int Decode(byte[] pIn)
        {
            // Ten bytes is the smallest frame that can pass: a length of 4 plus the six framing
            // bytes.
            if (pIn.Length < 10)
                return 1;

            // Both length copies must agree and stay within 250, the same limit Build enforces.
            if (pIn[1] != pIn[2])
                return 1;

            if (pIn[1] > 250)
                return 1;

            int dataLength = pIn[1];

            // The buffer may be longer than the frame; only the first dataLength + 6 bytes are
            // examined.
            if (pIn.Length < (dataLength + 6))
                return 1;

            if (pIn[0] != pIn[3])
                return 1;

            if (pIn[0] != PROFI_STARTBYTE)
                return 1;

            if (pIn[(dataLength + 5)] != PROFI_STOPBYTE)
                return 1;

            if ((pIn[7] & 0x78) > 0)
                return 1;  //ungueltiges Zahlenformat
            if ((pIn[7] & 0x07) == 0x0 || (pIn[7] & 0x07) > 4)
                return 1;  //ungueltiges Zahlenformat

            int i, len;

            int bytespervalue = (pIn[7] & 0x07);
            // Bit 7 of the format, which Build leaves unchecked, requests sign extension below.
            int isSigned = (pIn[7] & 0x80) >> 7;

            //CRC rechnen
            int crc100 = 0;
            // Same sum as in Build, over the dataLength bytes starting at index 4.
            for (i = 0; i < dataLength; i++)
                crc100 += pIn[(i + 4)];
            crc100 &= 0xFF;

            if ((crc100 & 0xFF) != pIn[4 + dataLength])
                return 1;

            // At least the four header bytes must be present and the value bytes must divide
            // evenly: e.g. dataLength 9 with 2 bytes per value is rejected.
            if (dataLength < 4 || ((dataLength - 4) % bytespervalue) != 0)
                return 1;

            //Ok, Anzahl Rohdaten scheint zu passen
            //Umwandlung der Rohdaten in Buchstaben & Zahlen

            len = (dataLength - 4) / bytespervalue;
            // RcvBuf and the header fields are replaced only after every check has passed, so a
            // failed Decode leaves the previous values in place.
            RcvBuf = new int[len];

            RcvAdress = pIn[4];
            SndAdress = pIn[5];
            FunctionCode = pIn[6];
            Format = pIn[7];

            for (i = 0; i < len; i++)
            {
                uint temp;

                // Signed values are extended from their top bit: e.g. format 0x81 and byte 0xFE
                // give 0xFFFFFFFE, i.e. -2. Four-byte values need no extension.
                if (bytespervalue == 1)
                {
                    temp = (uint)(pIn[8 + i] & 0xFF);
                    if ((isSigned > 0) && ((temp & 0x00000080) > 0))
                        temp |= 0xFFFFFF00;
                    RcvBuf[i] = (int)temp;
                }
                if (bytespervalue == 2)
                {
                    temp = (uint)(pIn[8 + 2 * i] | (pIn[9 + 2 * i] << 8));
                    if ((isSigned > 0) && ((temp & 0x00008000) > 0))
                        temp |= 0xFFFF0000;
                    RcvBuf[i] = (int)temp;
                }
                if (bytespervalue == 3)
                {
                    temp = (uint)(pIn[8 + 3 * i] | (pIn[9 + 3 * i] << 8) | (pIn[10 + 3 * i] << 16));
                    if ((isSigned > 0) && ((temp & 0x00800000) > 0))
                        temp |= 0xFF000000;
                    RcvBuf[i] = (int)temp;
                }
                if (bytespervalue == 4)
                {
                    temp = (uint)(pIn[8 + 4 * i] | (pIn[9 + 4 * i] << 8) | (pIn[10 + 4 * i] << 16) | (pIn[11 + 4 * i] << 24));
                    RcvBuf[i] = (int)temp;
                }
            }

            return 0;
        }
    }
}
