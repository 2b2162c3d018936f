/************************************************************************
 * 
 * STAND-IN für das Sonar (das Echolot ist ein Gerät und hier nicht vorhanden).
 * Lauscht auf 127.0.0.1:4001 (oder der als Argument angegebenen Adresse),
 * dekodiert jeden TCP-Rahmen (Typ, Länge, ProfiFrame) mit SynTcpCom.ProfiFrame
 * und beantwortet die vier Befehle des Programms:
 *   0x01 Versionen, 0x02 Stop, 0x03 Start, 0x04 Konfiguration.
 * Es merkt sich den Zustand (gestoppt/gestartet) und die letzte Konfiguration
 * und gibt jeden empfangenen Befehl aus. Messdaten sendet es nicht.
 * 
 * ******************/
using System;
using System.Net;
using System.Net.Sockets;
using SynTcpCom;

namespace SonarStub
{
    public static class SonarStub
    {
        // Versionen, die das Stand-in meldet: Applikation, DSP1, DSP2, FPGA, Headerversion
        static readonly int[] versions = { 210, 105, 105, 31, GlobalData.Global.HEADERVERSION };

        static readonly string[] configNames =
        {
            "ch1_Aktiv", "ch2_Aktiv", "iPingrate_Hz", "iSoundspeed_mm_per_sec", "iTransducerOffset_mm",
            "iScanStart_mm", "iScanEnd_mm", "iAnalysisStartCh1_mm", "iAnalysisStartCh2_mm",
            "bExtTrigCh1", "iPredelayCh1_us", "iFreqCh1_kHz", "iNumOfBurstsCh1", "bAttenuationCh1", "iTypeOfGainCh1", "iGainValueCh1", "iMinAllowedFreqCh1_kHz",
            "bExtTrigCh2", "iPredelayCh2_us", "iFreqCh2_kHz", "iNumOfBurstsCh2", "bAttenuationCh2", "iTypeOfGainCh2", "iGainValueCh2", "iMinAllowedFreqCh2_kHz"
        };

        static bool started = false;
        static int[] lastConfig = null;

        public static void Main(string[] args)
        {
            IPAddress address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            TcpListener listener = new TcpListener(address, TcpFrame.TCP_PORT);
            listener.Start();
            Console.WriteLine("Sonar-Stand-in lauscht auf {0}:{1}", address, TcpFrame.TCP_PORT);

            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Serve(client.GetStream());
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Verbindung beendet: " + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Beantwortet alle Rahmen einer Verbindung, bis der Client sie schließt.
        /// </summary>
        static void Serve(NetworkStream stream)
        {
            byte[] header = new byte[3];
            while (Read(stream, header))
            {
                byte[] payload = new byte[header[1] | (header[2] << 8)];
                if (!Read(stream, payload))
                    return;

                ProfiFrame request = new ProfiFrame();
                if (header[0] != (byte)TcpFrame.type_tcpprotocol.TCPPROT_PROFI || request.Decode(payload) != 0)
                {
                    Console.WriteLine("Ungültiger Rahmen ({0} Bytes) verworfen", payload.Length);
                    continue;
                }

                ProfiFrame reply = new ProfiFrame();
                reply.RcvAdress = request.SndAdress;
                reply.SndAdress = request.RcvAdress;
                reply.FunctionCode = request.FunctionCode;
                reply.Format = 0x84;
                reply.SndBuf = Answer(request);
                reply.Build();

                byte[] frame = new byte[reply.Rawdata.Length + 3];
                frame[0] = (byte)TcpFrame.type_tcpprotocol.TCPPROT_PROFI;
                frame[1] = (byte)reply.Rawdata.Length;
                frame[2] = (byte)(reply.Rawdata.Length >> 8);
                Array.Copy(reply.Rawdata, 0, frame, 3, reply.Rawdata.Length);
                stream.Write(frame, 0, frame.Length);
            }
        }

        /// <summary>
        /// Führt einen Befehl aus und liefert die Werte der Antwort (0 = OK).
        /// </summary>
        static int[] Answer(ProfiFrame request)
        {
            switch (request.FunctionCode)
            {
                case SonarCom.FC_GETVERSIONS:
                    Console.WriteLine("Versionen gelesen: " + string.Join(", ", versions));
                    return versions;
                case SonarCom.FC_STOP:
                    started = false;
                    Console.WriteLine("Stop (Sonar gestoppt)");
                    return new int[] { 0 };
                case SonarCom.FC_START:
                    if (lastConfig == null)
                    {
                        Console.WriteLine("Start abgelehnt: keine Konfiguration");
                        return new int[] { 1 };
                    }
                    started = true;
                    Console.WriteLine("Start (Sonar läuft)");
                    return new int[] { 0 };
                case SonarCom.FC_CONFIG:
                    if (started || request.RcvBuf.Length != configNames.Length)
                    {
                        Console.WriteLine("Konfiguration abgelehnt ({0} Werte, {1})", request.RcvBuf.Length, started ? "läuft" : "gestoppt");
                        return new int[] { 1 };
                    }
                    lastConfig = request.RcvBuf;
                    Console.WriteLine("Konfiguration:");
                    for (int i = 0; i < configNames.Length; i++)
                        Console.WriteLine("  {0} = {1}", configNames[i], lastConfig[i]);
                    return new int[] { 0 };
                default:
                    Console.WriteLine("Unbekannter Befehl 0x{0:X2}", request.FunctionCode);
                    return new int[] { 1 };
            }
        }

        static bool Read(NetworkStream stream, byte[] buffer)
        {
            int total = 0;
            while (total < buffer.Length)
            {
                int n = stream.Read(buffer, total, buffer.Length - total);
                if (n <= 0)
                    return false;
                total += n;
            }
            return true;
        }
    }
}
