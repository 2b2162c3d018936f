using System;
using GlobalData;

namespace SynTcpCom
{
    /************************************************************************
     * 
     * Befehle an das Sonar: je Aufruf ein ProfiFrame über TcpFrame.
     * Rückgabe 0, wenn die Antwort dekodiert werden konnte, denselben Funktionscode hat und
     * (Stop/Start/Konfiguration) ihr erster Wert 0 ist, sonst ungleich 0.
     * 
     * ******************/
    public class SonarCom
    {
        public const byte FC_GETVERSIONS = 0x01;
        public const byte FC_STOP = 0x02;
        public const byte FC_START = 0x03;
        public const byte FC_CONFIG = 0x04;

        // 4 Bytes je Wert, mit Vorzeichen
        private const byte FORMAT_INT32 = 0x84;

        /// <summary>
        /// Versionen lesen: Applikation, DSP1, DSP2, FPGA und Headerversion der Rohdaten
        /// </summary>
        public int GetSonarVersions()
        {
            ProfiFrame reply = SendCommand(FC_GETVERSIONS, new int[0]);
            if (reply == null || reply.RcvBuf.Length < 5)
                return 1;

            Global.FirmwareInfo_Linux = reply.RcvBuf[0].ToString();
            Global.FirmwareInfo_DSP1 = reply.RcvBuf[1].ToString();
            Global.FirmwareInfo_DSP2 = reply.RcvBuf[2].ToString();
            Global.FirmwareInfo_FPGA = reply.RcvBuf[3].ToString();
            Global.FirmwareInfo_Headerversion = reply.RcvBuf[4];
            return 0;
        }

        public int SonarStop()
        {
            return Acknowledged(SendCommand(FC_STOP, new int[0]));
        }

        public int SonarStart()
        {
            return Acknowledged(SendCommand(FC_START, new int[0]));
        }

        /// <summary>
        /// Sendet die Echolot-Einstellungen in der vom Sonar erwarteten Reihenfolge
        /// </summary>
        public int SonarSendConfig()
        {
            Dordaren.Classes.ClassSettings s = Global.Settings;
            int[] config = new int[]
            {
                // Computerteil und Echolotparameter
                s.ch1_Aktiv ? 1 : 0, s.ch2_Aktiv ? 1 : 0, s.iPingrate_Hz, s.iSoundspeed_mm_per_sec,
                s.iTransducerOffset_mm, s.iScanStart_mm, s.iScanEnd_mm,
                s.iAnalysisStartCh1_mm, s.iAnalysisStartCh2_mm,
                // Schallkopf CH1
                s.bExtTrigCh1 ? 1 : 0, s.iPredelayCh1_us, s.iFreqCh1_kHz, s.iNumOfBurstsCh1,
                s.bAttenuationCh1 ? 1 : 0, s.iTypeOfGainCh1, s.iGainValueCh1, s.iMinAllowedFreqCh1_kHz,
                // Schallkopf CH2
                s.bExtTrigCh2 ? 1 : 0, s.iPredelayCh2_us, s.iFreqCh2_kHz, s.iNumOfBurstsCh2,
                s.bAttenuationCh2 ? 1 : 0, s.iTypeOfGainCh2, s.iGainValueCh2, s.iMinAllowedFreqCh2_kHz
            };
            return Acknowledged(SendCommand(FC_CONFIG, config));
        }

        /// <summary>
        /// Ein Befehl, eine Antwort. Liefert die dekodierte Antwort mit demselben Funktionscode
        /// oder null.
        /// </summary>
        private ProfiFrame SendCommand(byte functionCode, int[] values)
        {
            ProfiFrame pf = new ProfiFrame();
            pf.FunctionCode = functionCode;
            pf.Format = FORMAT_INT32;
            pf.SndBuf = values;

            if (pf.SendAndReceiveViaTCP() != 0)
                return null;
            if (pf.FunctionCode != functionCode)
                return null;
            return pf;
        }

        private static int Acknowledged(ProfiFrame reply)
        {
            if (reply == null || reply.RcvBuf.Length < 1 || reply.RcvBuf[0] != 0)
                return 1;
            return 0;
        }
    }
}
