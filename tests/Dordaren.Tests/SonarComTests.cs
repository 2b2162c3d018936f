/*
 * Tests SonarCom's command exchange against a fake sonar on the loopback TCP port. The fake
 * accepts one connection and decodes the ProfiFrame behind a three-byte header. It then answers
 * with a frame the test builds. Each command runs on the test thread while the fake runs as a Task
 * whose result is the decoded request. The remaining tests build and decode ProfiFrames directly:
 * value widths, sign, byte layout, checksum and refused input.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using GlobalData;
using SynTcpCom;
using Xunit;

namespace Dordaren.Tests
{
    public class SonarComTests
    {
        public SonarComTests()
        {
            TestSupport.ResetSettings();
        }

        /// <summary>
        /// Ein Sonar auf 127.0.0.1:4001 für genau einen Befehl: liefert den dekodierten Befehl
        /// und sendet die Antwort, die reply daraus baut (Rahmen ohne TCP-Kopf).
        /// </summary>
        static Task<ProfiFrame> Sonar(Func<ProfiFrame, byte[]> reply)
        {
            // The listener starts before Task.Run, so the port is already listening when the
            // command connects.
            TcpListener listener = new TcpListener(IPAddress.Loopback, TcpFrame.TCP_PORT);
            listener.Start();
            return Task.Run(() =>
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] header = new byte[3];
                        // Header: a protocol type byte, then the payload length little-endian in
                        // bytes 1 and 2.
                        stream.Read(header, 0, 3);
                        Assert.Equal((byte)TcpFrame.type_tcpprotocol.TCPPROT_PROFI, header[0]);
                        byte[] payload = new byte[header[1] | (header[2] << 8)];
                        int n = 0;
                        // TCP may deliver the payload in pieces, so reading loops until every byte
                        // has arrived.
                        while (n < payload.Length)
                            n += stream.Read(payload, n, payload.Length - n);

                        ProfiFrame request = new ProfiFrame();
                        Assert.Equal(0, request.Decode(payload));
                        byte[] raw = reply(request);
                        // The reply is framed with type byte 1 and the little-endian length of the
                        // raw frame.
                        byte[] frame = new byte[] { 1, (byte)raw.Length, (byte)(raw.Length >> 8) }.Concat(raw).ToArray();
                        stream.Write(frame, 0, frame.Length);

                        // Das Programm schließt die Verbindung nach jeder Antwort, auch einer falschen
                        client.ReceiveTimeout = 3000;
                        // Read returns 0 once the client has closed the connection. If the
                        // connection stays open, the 3 s timeout makes the read throw instead.
                        Assert.Equal(0, stream.Read(new byte[1], 0, 1));
                        return request;
                    }
                }
                finally
                {
                    // Stopping in finally frees the port for the next test even when an assertion
                    // fails.
                    listener.Stop();
                }
            });
        }

        static byte[] Answer(byte functionCode, params int[] values)
        {
            // Format 0x84 means four bytes per signed value, as the round-trip test shows for 0x80
            // | n.
            ProfiFrame pf = new ProfiFrame { FunctionCode = functionCode, Format = 0x84, SndBuf = values };
            Assert.Equal(0, pf.Build());
            return pf.Rawdata;
        }

        [Fact]
        public async Task SendConfig_sends_the_settings_in_order()
        {
            var s = Global.Settings;
            s.ch2_Aktiv = false;
            s.iScanEnd_mm = 25000;
            s.bAttenuationCh1 = true;
            s.iTypeOfGainCh2 = 3;
            s.iGainValueCh2 = 77;
            // The 25 values SonarSendConfig must send, in this order. 25000, 3 and 77 come from
            // the settings changed above, and the rest from the defaults.
            int[] expected =
            {
                1, 0, 20, 1410000, 0, 0, 25000, 2000, 2000,
                0, 0, 200, 3, 1, 0, 50, 150,
                0, 0, 38, 3, 0, 3, 77, 30
            };
            // Echoes the request's function code with a single 0, which the command accepts as
            // success.
            Task<ProfiFrame> sonar = Sonar(request => Answer(request.FunctionCode, 0));

            Assert.Equal(0, new SonarCom().SonarSendConfig());

            ProfiFrame sent = await sonar;
            Assert.Equal(SonarCom.FC_CONFIG, sent.FunctionCode);
            Assert.Equal(0x84, sent.Format);
            // The decoded RcvBuf of the request holds exactly the values that were sent.
            Assert.Equal(expected, sent.RcvBuf);
        }

        [Fact]
        public async Task GetSonarVersions_fills_the_firmware_info()
        {
            // Reply values: Linux, an unchecked value, DSP2, FPGA and header version, in that
            // order.
            Task<ProfiFrame> sonar = Sonar(request => Answer(SonarCom.FC_GETVERSIONS, 210, 105, 106, 31, 6));

            Assert.Equal(0, new SonarCom().GetSonarVersions());
            Assert.Equal(SonarCom.FC_GETVERSIONS, (await sonar).FunctionCode);
            Assert.Equal("210", Global.FirmwareInfo_Linux);
            Assert.Equal("106", Global.FirmwareInfo_DSP2);
            Assert.Equal("31", Global.FirmwareInfo_FPGA);
            Assert.Equal(6, Global.FirmwareInfo_Headerversion);
        }

        [Fact]
        public async Task Wrong_function_code_bad_checksum_or_error_value_fail()
        {
            // Answers a stop command with FC_START, so a mismatched function code must fail.
            Task<ProfiFrame> sonar = Sonar(request => Answer(SonarCom.FC_START, 0));
            Assert.NotEqual(0, new SonarCom().SonarStop());
            await sonar;

            sonar = Sonar(request =>
            {
                byte[] raw = Answer(request.FunctionCode, 0);
                // Flips the second-to-last byte, which the layout test shows to be the checksum
                // before the end byte.
                raw[raw.Length - 2] ^= 0xFF;
                return raw;
            });
            Assert.NotEqual(0, new SonarCom().SonarStart());
            await sonar;

            // A correct frame carrying 1 instead of 0 counts as an error reply.
            sonar = Sonar(request => Answer(request.FunctionCode, 1));
            Assert.NotEqual(0, new SonarCom().SonarStop());
            await sonar;
        }

        [Fact]
        public void Without_a_sonar_the_commands_fail_within_the_timeout()
        {
            Stopwatch sw = Stopwatch.StartNew();
            // No listener runs here, so both commands must give up. Together they must take less
            // than two timeouts plus one second.
            Assert.NotEqual(0, new SonarCom().SonarStop());
            Assert.NotEqual(0, new SonarCom().GetSonarVersions());
            Assert.True(sw.ElapsedMilliseconds < 2 * TcpFrame.TIMEOUT_MS + 1000);
        }

        [Fact]
        public void ProfiFrame_round_trip_for_one_to_four_bytes_with_sign()
        {
            // Values at the edges of each width: one byte covers -100 to 127, and four bytes the
            // full int range.
            int[][] values = { new[] { -100, 0, 127 }, new[] { -30000, 32767 }, new[] { -8000000, 8000000 }, new[] { int.MinValue, -1, int.MaxValue } };
            for (int bytes = 1; bytes <= 4; bytes++)
            {
                ProfiFrame pf = new ProfiFrame { FunctionCode = 0x04, Format = (byte)(0x80 | bytes), SndBuf = values[bytes - 1] };
                Assert.Equal(0, pf.Build());
                // Frame length is 10 bytes of overhead plus width times count; for example, 2
                // bytes × 2 values + 10 = 14.
                Assert.Equal(bytes * pf.SndBuf.Length + 10, pf.Rawdata.Length);

                ProfiFrame decoded = new ProfiFrame();
                Assert.Equal(0, decoded.Decode(pf.Rawdata));
                Assert.Equal(values[bytes - 1], decoded.RcvBuf);
                Assert.Equal(0x04, decoded.FunctionCode);
            }
        }

        [Fact]
        public void ProfiFrame_layout_and_its_errors()
        {
            ProfiFrame pf = new ProfiFrame { FunctionCode = 0x02, Format = 0x02, SndBuf = new[] { 0x1234, 1, 2 } };
            Assert.Equal(0, pf.Build());
            // Layout: 0x68, the length byte twice, 0x68 again, then the counted part from offset
            // 4. Format 0x02 with 3 values gives a length of 10, and the values follow
            // little-endian (0x1234 as 34 12).
            Assert.Equal(new byte[] { 0x68, 10, 10, 0x68, 0x08, 0xFF, 0x02, 0x02, 0x34, 0x12 }, pf.Rawdata.Take(10).ToArray());
            Assert.Equal(0x16, pf.Rawdata[15]);
            // The checksum is the low byte of the sum of the ten counted bytes from offset 4.
            Assert.Equal((byte)(pf.Rawdata.Skip(4).Take(10).Sum(b => b)), pf.Rawdata[14]);

            // Widths 8 and 0 are refused, and 62 four-byte values are too many for one frame.
            Assert.Equal(-1, new ProfiFrame { Format = 0x08, SndBuf = new int[1] }.Build());
            Assert.Equal(-1, new ProfiFrame { Format = 0x00, SndBuf = new int[1] }.Build());
            Assert.Equal(-1, new ProfiFrame { Format = 0x04, SndBuf = new int[62] }.Build());

            ProfiFrame decoded = new ProfiFrame();
            // Decode returns 1 for a cut frame, a length byte that differs from its copy, a wrong
            // checksum, and an end byte other than 0x16.
            Assert.Equal(1, decoded.Decode(pf.Rawdata.Take(9).ToArray()));
            byte[] broken = (byte[])pf.Rawdata.Clone();
            broken[2] = 11;
            Assert.Equal(1, decoded.Decode(broken));
            broken = (byte[])pf.Rawdata.Clone();
            broken[14]++;
            Assert.Equal(1, decoded.Decode(broken));
            broken = (byte[])pf.Rawdata.Clone();
            broken[15] = 0;
            Assert.Equal(1, decoded.Decode(broken));
        }
    }
}
