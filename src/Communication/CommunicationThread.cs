using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using GlobalData;

namespace Communication
{
    /// <summary>
    /// Wiedergabe aufgezeichneter Daten: läuft auf dem Hintergrundthread von FormMain und legt je
    /// Ping einen Datensatz pro Kanal in die Pipe des Kanals, aus der timerTCP_Tick liest.
    /// </summary>
    public class CommunicationThread
    {
        /// <summary>
        /// Wird von FormMain gesetzt, wenn sich die Adresse des Sonars geändert hat.
        /// </summary>
        public volatile bool ForceReconnect = false;

        // Pipes und Dateien je Kanal, Index 1 und 2
        private Queue<byte[]>[] pipes = new Queue<byte[]>[3] { null, new Queue<byte[]>(), new Queue<byte[]>() };
        private FileStream[] playerFiles = new FileStream[3];
        private object fileLock = new object();

        /// <summary>
        /// Endlosschleife des Threads, ein Durchlauf je Ping (1000 / iPingrate_Hz ms).
        /// </summary>
        public void Run()
        {
            while (true)
            {
                if (ForceReconnect)
                {
                    ForceReconnect = false;
                    // Der 500ms-Timer richtet das Sonar an der neuen Adresse neu ein
                    Global.sonarInitialized = false;
                }

                if (Global.NewPlayerFile)
                {
                    OpenPlayerFiles();
                    Global.NewPlayerFile = false;
                }

                // Ein übernommener GPS-Wert ist verbraucht, der Empfänger wartet auf den nächsten
                Global.gpsData.gps_state = Global.GPS_State.Idle;

                if (Global.replay && !Global.replay_pause)
                {
                    ReadNextRecords();
                }

                Thread.Sleep(1000 / Math.Max(1, Global.Settings.iPingrate_Hz));
            }
        }

        /// <summary>
        /// Öffnet ch1.dat und ch2.dat (soweit vorhanden) unter Settings.PlaybackPath und leert die
        /// Pipes.
        /// </summary>
        private void OpenPlayerFiles()
        {
            lock (fileLock)
            {
                for (int channel = 1; channel <= 2; channel++)
                {
                    if (playerFiles[channel] != null)
                    {
                        playerFiles[channel].Close();
                        playerFiles[channel] = null;
                    }

                    string file = Global.Settings.PlaybackPath + "\\ch" + channel + ".dat";
                    try
                    {
                        if (File.Exists(file))
                            playerFiles[channel] = File.OpenRead(file);
                    }
                    catch (IOException e)
                    {
                        Global.LastException = e.Message;
                    }

                    lock (pipes[channel])
                    {
                        pipes[channel].Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Liest den nächsten Datensatz jeder offenen Datei (zuerst das Längenfeld) in die Pipe des
        /// Kanals. Am Dateiende wird nichts mehr gelesen.
        /// </summary>
        private void ReadNextRecords()
        {
            lock (fileLock)
            {
                for (int channel = 1; channel <= 2; channel++)
                {
                    FileStream fs = playerFiles[channel];
                    if (fs == null)
                        continue;

                    byte[] lengthField = new byte[4];
                    if (ReadBlock(fs, lengthField, 0, 4) < 4)
                        continue;

                    int length = BitConverter.ToInt32(lengthField, 0);
                    if (length < 4 || length > fs.Length)
                    {
                        // kein gültiger Datensatz mehr: Wiedergabe dieser Datei beenden
                        fs.Seek(0, SeekOrigin.End);
                        continue;
                    }

                    byte[] record = new byte[length];
                    Array.Copy(lengthField, record, 4);
                    if (ReadBlock(fs, record, 4, length - 4) < length - 4)
                        continue;

                    lock (pipes[channel])
                    {
                        pipes[channel].Enqueue(record);
                    }
                }
            }
        }

        private static int ReadBlock(FileStream fs, byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (total < count)
            {
                int n = fs.Read(buffer, offset + total, count - total);
                if (n <= 0)
                    break;
                total += n;
            }
            return total;
        }

        /// <summary>
        /// Anzahl der Datensätze in der Pipe des Kanals
        /// </summary>
        public int RXPipeCount(int channel)
        {
            lock (pipes[channel])
            {
                return pipes[channel].Count;
            }
        }

        /// <summary>
        /// Nächster Datensatz des Kanals oder null
        /// </summary>
        public byte[] Receive(int channel)
        {
            lock (pipes[channel])
            {
                if (pipes[channel].Count == 0)
                    return null;
                return pipes[channel].Dequeue();
            }
        }

        /// <summary>
        /// Leseposition der geladenen Dateien in Promille: 0 vor dem ersten Laden, 1000 am Ende.
        /// </summary>
        public int GetReplayPermille()
        {
            lock (fileLock)
            {
                long position = 0, length = 0;
                for (int channel = 1; channel <= 2; channel++)
                {
                    if (playerFiles[channel] != null)
                    {
                        position += playerFiles[channel].Position;
                        length += playerFiles[channel].Length;
                    }
                }
                if (length == 0)
                    return 0;
                return (int)(position * 1000 / length);
            }
        }
    }
}
