using System;
using System.Globalization;
using GlobalData;
using System.IO;

namespace Dordaren.Classes
{
    /// <summary>
    /// Holds the sonar data and display properties of all channels
    /// </summary>
    public  class ClassSonarData
    {
        /// <summary>
        /// Raw echo samples per channel, indexed 1 and 2; index 0 is never filled. Negative samples
        /// are folded to their magnitude when transformed.
        /// </summary>
        public int[][]      rawValues;
        public byte[][]     buffers;

        /// <summary>
        /// Index 3 holds the merged view of channels 1 and 2; each row has Global.drawPoints
        /// entries, clamped to 0..65535 after contrast.
        /// </summary>
        public int[][]      values;     //Transformed to size of plotarea and adapted to contrast

        public int          actualSeqNo;
        public int          headerVersion;
        public bool         dataSynchronized;
        public bool[]       dataAvailable;
                                    
        public int[]        maxRawValue;
        public int[]        minRawValue;

        public int[]        seqNo;

        /// <summary>
        /// Per-channel rolling buffers for smoothing; channels 1 and 2 get their arrays in the
        /// constructor, slot 0 stays null.
        /// </summary>
        private const int   priv_smoothBufferSize     = 20;
        private float[][]   priv_smoothBuffer        = new float[3][];
        private int[]       priv_smoothBufferIndex   = new int[3];

        // Display window informations
        public int[]        StartValue                = new int[4];
        public int[]        EndValue                  = new int[4];
        public float[]      dValuePerPoint            = new float[4];

        // Rawdata-data
        public int[]        sonarNumberOfPoints       = new int[4];
        public int[]        sonarWindowStart          = new int[4];
        /// <summary>
        /// Only three slots, so a window height exists for channels 1 and 2 only; the merged
        /// channel derives its window from these.
        /// </summary>
        public int[]        sonarWindowsHigh          = new int[3];
        public int[]        sonarScale                = new int[4];
        public int[]        usDataformat              = new int[4];
        public int[]        usSounderfreq             = new int[4];
        public int[]        iSoundspeed_mm_per_sec    = new int[4];

        public int[]        analyzeStart              = new int[3];
        public int[]        analyzeEnd                = new int[3];
        public float[]      analyzeDepth              = new float[3];

        public ushort[]     Gain                      = new ushort[3];
        public ushort[]     GainMode                  = new ushort[3];
        public bool[]       Attenuator                = new bool[3];

        public string[]                 time                        = new string[4];
        public GlobalData.Global.Event[]     InternalEventType           = new GlobalData.Global.Event[4];
        public int[]                    InternalEventnumber         = new int[4];
        public int[]                    InternalGPS_R               = new int[4];
        public int[]                    InternalGPS_H               = new int[4];
        public GlobalData.Global.Event[]   ExternalEventType     = new GlobalData.Global.Event[4];
        public int[]                    ExternalEventnumber   = new int[4];
        public int[]                    ExternalGPS_R         = new int[4];
        public int[]                    ExternalGPS_H         = new int[4];
        public int[]                    maxPosRawValue = new int[4];
        public int[]                    minPosRawValue = new int[4];
        private float[]                 priv_medianbuffer   = new float[priv_smoothBufferSize];

        public ClassSonarData()
        {
              dataAvailable                   = new bool[3];
              dataAvailable[1]          = false;
              dataAvailable[2]          = false;

              maxRawValue                           = new int[4];
              maxRawValue[1]            = 0;
              maxRawValue[2]            = 0;
              maxRawValue[3]            = 0;
              minRawValue                           = new int[4];
              minRawValue[1]            = 0;
              minRawValue[2]            = 0;
              minRawValue[3]            = 0;

              rawValues                             = new int[3][];
              buffers                                       = new byte[3][];
              seqNo                                         = new int[3];
              seqNo[1]                            = 0;
              seqNo[2]                            = 0;
              actualSeqNo                   = 0;

              values = new int[4][];

              priv_smoothBuffer[1] = new float[priv_smoothBufferSize];
              priv_smoothBuffer[2] = new float[priv_smoothBufferSize];
              priv_smoothBufferIndex[1]   = 0;
              priv_smoothBufferIndex[2]   = 0;
        }

        /// <summary>
        /// Takes one raw-data record as the sonar sends it and fills the members of the channel.
        /// Layout (header version 6, all numbers little endian):
        ///   0 int32  record length in bytes, header included (64 + 2 * points)
        ///   4 int32  sequence number, the same on both channels of one ping
        ///   8 uint16 header version, 10 uint16 channel (1 or 2)
        ///  12 int32  number of points, 16 int32 window start [mm], 20 int32 window height [mm]
        ///  24 int32  scale: mm per point * 10000
        ///  28 uint16 data format (0 = int16 samples), 30 uint16 sounder frequency [kHz]
        ///  32 int32  sound speed [mm/s]
        ///  36 uint16 gain [%], 38 uint16 gain mode (0 man, 1 auto, 2 man TGC, 3 auto TGC)
        ///  40 byte   attenuator, 41 byte internal event type (Global.Event)
        ///  42 uint16 internal event number, 44 int32 GPS R * 100, 48 int32 GPS H * 100
        ///  52 8 bytes time "HH:mm:ss" (ASCII), 60..63 field3, field2, field1, rulerselect
        ///  64 int16 * points echo samples
        /// A missing or short record, or one of another header version, leaves
        /// dataAvailable[channel] false.
        /// </summary>
        /// <param name="record">The record, or null if none was received</param>
        /// <param name="channel">1 or 2</param>
        public void GetValues(byte[] record, int channel)
        {
            dataAvailable[channel] = false;

            if (record == null || record.Length < 64 || record.Length < BitConverter.ToInt32(record, 0))
                return;
            if (BitConverter.ToUInt16(record, 8) != GlobalData.Global.HEADERVERSION)
                return;

            int points = BitConverter.ToInt32(record, 12);
            if (points < 0 || 64 + 2 * points > record.Length)
                return;

            seqNo[channel] = BitConverter.ToInt32(record, 4);
            actualSeqNo = seqNo[channel];
            headerVersion = BitConverter.ToUInt16(record, 8);
            sonarNumberOfPoints[channel] = points;
            sonarWindowStart[channel] = BitConverter.ToInt32(record, 16);
            sonarWindowsHigh[channel] = BitConverter.ToInt32(record, 20);
            sonarScale[channel] = BitConverter.ToInt32(record, 24);
            usDataformat[channel] = BitConverter.ToUInt16(record, 28);
            usSounderfreq[channel] = BitConverter.ToUInt16(record, 30);
            iSoundspeed_mm_per_sec[channel] = BitConverter.ToInt32(record, 32);
            Gain[channel] = BitConverter.ToUInt16(record, 36);
            GainMode[channel] = BitConverter.ToUInt16(record, 38);
            Attenuator[channel] = record[40] != 0;
            InternalEventType[channel] = (GlobalData.Global.Event)record[41];
            InternalEventnumber[channel] = BitConverter.ToUInt16(record, 42);
            InternalGPS_R[channel] = BitConverter.ToInt32(record, 44);
            InternalGPS_H[channel] = BitConverter.ToInt32(record, 48);
            time[channel] = System.Text.Encoding.ASCII.GetString(record, 52, 8);
            buffers[channel] = record;

            rawValues[channel] = new int[points];
            for (int i = 0; i < points; i++)
                rawValues[channel][i] = BitConverter.ToInt16(record, 64 + 2 * i);

            // The analysis starts at the configured depth, turned into a point index of this
            // window; e.g. 2000 mm with start 0 and 50 mm per point is point 40.
            int analysisStart_mm = (channel == 1) ? GlobalData.Global.Settings.iAnalysisStartCh1_mm : GlobalData.Global.Settings.iAnalysisStartCh2_mm;
            int startIndex = 0;
            if (sonarScale[channel] > 0)
                startIndex = (int)Math.Max(0, ((long)analysisStart_mm - sonarWindowStart[channel]) * 10000 / sonarScale[channel]);

            // The strongest and the weakest |sample| behind the analysis start
            maxRawValue[channel] = -1;
            minRawValue[channel] = int.MaxValue;
            maxPosRawValue[channel] = startIndex;
            minPosRawValue[channel] = startIndex;
            for (int i = startIndex; i < points; i++)
            {
                int actValue = Math.Abs(rawValues[channel][i]);
                if (actValue > maxRawValue[channel])
                {
                    maxRawValue[channel] = actValue;
                    maxPosRawValue[channel] = i;
                }
                if (actValue < minRawValue[channel])
                {
                    minRawValue[channel] = actValue;
                    minPosRawValue[channel] = i;
                }
            }

            // Depth in metres of the strongest echo: start 0, 50 mm per point and point 160 give 8.0
            analyzeDepth[channel] = (float)((sonarWindowStart[channel] + (double)maxPosRawValue[channel] * sonarScale[channel] / 10000) / 1000);

            // The last 20 depths of the channel give the smoothed depth (median). The index runs
            // up to twice the buffer size and then steps back by one size, so it always counts
            // how many entries are filled and where the next one goes.
            int n = priv_smoothBufferIndex[channel];
            priv_smoothBuffer[channel][n % priv_smoothBufferSize] = analyzeDepth[channel];
            n++;
            if (n >= 2 * priv_smoothBufferSize)
                n -= priv_smoothBufferSize;
            priv_smoothBufferIndex[channel] = n;
            GlobalData.Global.smoothedDepth[channel] = Dordaren.ClassUtilities.Median(priv_smoothBuffer[channel], Math.Min(n, priv_smoothBufferSize));

            dataAvailable[channel] = true;
        }

        /// <summary>
        /// Function to adapt the size of the data to the real displaysize of each Channel, 
        /// Also keep track of the maximum value to display
        /// </summary>
        /// <param name="channel">The channel to transform</param>
        public void                   TransformValues(int channel)
        {
            // If we have to compose a new channel....
            if(channel == 3)
            {
                // Take the largest window of both channels for the new channel
                StartValue[channel] = Math.Min(sonarWindowStart[1],sonarWindowStart[2]);
                EndValue[channel] = Math.Max(sonarWindowStart[1]+sonarWindowsHigh[1],sonarWindowStart[2]+sonarWindowsHigh[2]);
                // Window length per drawing point, e.g. a 0..20000 window over 400 draw points
                // gives 50 units per point.
                dValuePerPoint[channel] = (float) (EndValue[channel]-StartValue[channel])/GlobalData.Global.drawPoints;

                // set the same scales for all
                dValuePerPoint[1] = dValuePerPoint[3];
                // Both source channels must share the merged scale and start, or their points
                // would not line up index by index when combined below.
                dValuePerPoint[2] = dValuePerPoint[3];

                StartValue[1]       = StartValue[3];
                StartValue[2]       = StartValue[3];

                EndValue[1]         = EndValue[3];
                EndValue[2]         = EndValue[3];

                // transform the other channels
                TransformData(1);
                TransformData(2);

                // combine both
                values[3] = new int[GlobalData.Global.drawPoints];

                // Reset before the scan so the peak reflects only this merge; a stale value from
                // an earlier frame would otherwise survive.
                maxRawValue[3]           = 0;
                for(int i = 0;i < GlobalData.Global.drawPoints;i++)
                {
                      // The merged point shows whichever channel is stronger at that depth, then
                      // is clamped to the same 65535 ceiling as single channels.
                      values[3][i] = Math.Max(values[1][i],values[2][i]);
                      if(values[3][i]>65535)
                              values[3][i]=65535;

                      if(values[3][i] > maxRawValue[3])
                          maxRawValue[3] = values[3][i];
                }

                // Fill up the data structure with infos for the new channel
                sonarNumberOfPoints[3] = GlobalData.Global.drawPoints;
                // Channels 1 and 2 take the common start as well, so the scale and later
                // transforms use the merged window.
                sonarWindowStart[3] = StartValue[channel];
                sonarWindowStart[1] = StartValue[channel];
                sonarWindowStart[2] = StartValue[channel];
                    // Scale is stored as units per point times 10000, matching the division by
                    // 10000 in TransformData; e.g. 50 per point becomes 500000.
                    sonarScale[3] = (int) (dValuePerPoint[channel] * 10000);
                    // Timestamp and event data for the merged view are taken from channel 1 only.
                    time[channel] = time[1];
                    InternalEventType[channel] = InternalEventType[1];
                    InternalEventnumber[channel] = InternalEventnumber[1];
                    InternalGPS_R[channel] = InternalGPS_R[1];
                    InternalGPS_H[channel] = InternalGPS_H[1];
            }
            else
            // if we have single channels
            {
                    StartValue[channel] = sonarWindowStart[channel];
                    // Single-channel window covers start to start plus height; e.g. start 2000
                    // with height 8000 ends at 10000.
                    EndValue[channel] = sonarWindowStart[channel]+sonarWindowsHigh[channel];
                    dValuePerPoint[channel] = (float) (EndValue[channel]-StartValue[channel])/GlobalData.Global.drawPoints;

                    // transform the values to the drawing area size
                    TransformData(channel);

                    // align the windows
                    sonarWindowStart[channel] = StartValue[channel];
                    // and recalculate the scale for the actual channel
                    sonarScale[channel] = (int) (dValuePerPoint[channel] * 10000);
            }
        }

        /// <summary>
        /// transform the rawdata for this channel to the drawing area size
        /// </summary>
        /// <param name="channel"></param>
        private void  TransformData(int channel)
        {
            // A fresh zeroed array each call, so the max-per-point pass below starts from zero
            // instead of the previous frame.
            values[channel] = new int[GlobalData.Global.drawPoints];
            double      targetPos;
            int         targetIndex;
            int         lastPos = 0;
            int         actValue;

            for(int i=0;i<sonarNumberOfPoints[channel];i++)
            {
                // Position of sample i in window units from the drawn start, using the channel's
                // scale stored times 10000; a channel that starts later in the merged view is
                // shifted by the difference of the starts.
                targetPos = sonarWindowStart[channel] - StartValue[channel] + (double) i * sonarScale[channel] / 10000;

            //  diff is much smaller, gives us index of value for the spot of interest
                targetIndex = (int) (targetPos / dValuePerPoint[channel]);

            // Ensure we don't go beyond the plotarea when calculating the targetindex
                if(targetIndex >= GlobalData.Global.drawPoints)
                    break;

            // To be on the save side, we have to make sure there's no hole
            if(targetIndex > lastPos+1)
                for(int j=lastPos;j<targetIndex;j++)
                    values[channel][j] = values[channel][lastPos];

                    actValue = rawValues[channel][i];
                    if(actValue<0)
                        actValue = -actValue;
                    if(actValue > values[channel][targetIndex])
                        values[channel][targetIndex] = actValue;
                    lastPos = targetIndex;
            }
            // apply the contrast and limit to the maximum value
            for(targetIndex = 0;targetIndex < GlobalData.Global.drawPoints;targetIndex++)
            {
                  // Contrast multiplies every point; the product is capped at 65535 so large
                  // contrast cannot exceed the display range.
                  values[channel][targetIndex] *= GlobalData.Global.Settings.iContrast[channel];
                  if(values[channel][targetIndex]>65535)
                      values[channel][targetIndex]=65535;
            }
        }

        /// <summary>
        /// Writes the raw data of the channel to the data files
        /// </summary>
        /// <param name="channel"></param>
        public void WriteDataToFile(int channel)
        {
            // Channel 3 is the merged view, so both raw buffers are written; other channel numbers
            // write nothing but still count a frame.
            switch (channel)
            {
                case 1:
                    GlobalData.Global.fsCh1.Write(buffers[1], 0, buffers[1].Length);
                    break;
                case 2:
                    GlobalData.Global.fsCh2.Write(buffers[2], 0, buffers[2].Length);
                    break;
                case 3:
                    GlobalData.Global.fsCh1.Write(buffers[1], 0, buffers[1].Length);
                    GlobalData.Global.fsCh2.Write(buffers[2], 0, buffers[2].Length);
                    break;
            }

            GlobalData.Global.frameCounter++;

            // current file gets too large, close it and open the next 
            if (GlobalData.Global.frameCounter > 36000)
            {
                CloseFiles();
                OpenFiles();
                GlobalData.Global.frameCounter = 0;
            }
        }

        /// <summary>
        /// (Re-)Generates new filenames and diskfiles to start storing raw data.
        /// </summary>
        public void OpenFiles()
        {
            DateTime st = DateTime.Now;
            // Invariant culture and a second-resolution stamp make the directory name stable
            // across locales; two rollovers in the same second would reuse the directory.
            string strLogDirDate = st.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture);
            string strLogDirPath = GlobalData.Global.Settings.DirectoryProcessdata + "\\" + strLogDirDate;

            GlobalData.Global.strCurrentSaveDirectory = strLogDirPath;
        
            Directory.CreateDirectory(strLogDirPath);
            GlobalData.Global.fsCh1 = File.Create(strLogDirPath + "\\CH1.dat");
            GlobalData.Global.fsCh2 = File.Create(strLogDirPath + "\\CH2.dat");

            GlobalData.Global.frameCounter = 0;
        }

        /// <summary>
        /// Closes all files used for storing the rawdata
        /// </summary>
        public void CloseFiles()
        {
            // Flush before Close so buffered frames reach disk before a rollover opens new files.
            GlobalData.Global.fsCh1.Flush();
            GlobalData.Global.fsCh1.Close();
            GlobalData.Global.fsCh2.Flush();
            GlobalData.Global.fsCh2.Close();
        }
    }}
