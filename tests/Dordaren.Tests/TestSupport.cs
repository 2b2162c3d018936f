/*
 * Shared test plumbing. One STA thread runs every form action, and ResetSettings restores default
 * ini-backed settings. Record builds raw sonar records, WriteRecording stores them as a
 * two-channel recording folder, and an orderer runs a class's tests by method name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dordaren.Classes;
using GlobalData;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// Die Tests teilen sich GlobalData.Global und zenroVo.ini: nacheinander ausführen
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dordaren.Tests
{
    /// <summary>
    /// Alle Fenster laufen auf einem einzigen Thread, wie im Programm.
    /// </summary>
    static class UiThread
    {
        /// <summary>
        /// Work items that the single UI thread runs one after another in the order Run adds them,
        /// from whatever thread calls Run.
        /// </summary>
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static UiThread()
        {
            // GetConsumingEnumerable blocks between items and does not end, because nothing here
            // marks the queue complete. As a background thread, it does not keep the process
            // alive.
            Thread thread = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            // WinForms controls and OLE drag-and-drop need a single-threaded apartment, which must
            // be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            // Exceptions are caught so the UI thread keeps running, and done is set in finally so
            // a throwing action still releases the caller.
            queue.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            done.Wait();
            // ExceptionDispatchInfo rethrows with the original stack trace, so a failed Assert
            // inside a form action reports its own location.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Nachrichten verarbeiten, bis die Bedingung gilt oder die Zeit um ist.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The condition is checked before each pump, so one that is already true returns at
            // once. The time limit is checked only between pumps.
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > milliseconds)
                    return false;
                // DoEvents lets timers, paint messages and invoked calls run while the caller
                // stays inside a Run action.
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }
    }

    static class TestSupport
    {
        /// <summary>
        /// The application's startup folder, where the ini file and the recordings are written.
        /// </summary>
        public static string Folder = Application.StartupPath;

        /// <summary>Frische Standardeinstellungen in zenroVo.ini im Ausgabeordner.</summary>
        public static void ResetSettings()
        {
            // File.Delete does not throw for a file that does not exist, so this also works before
            // the first save.
            File.Delete(Path.Combine(Folder, Global.INIFILE));
            Global.Settings = new ClassSettings();
            Global.brightness = 100;
            // Rebuilds the color schema from the new settings at full brightness.
            Global.ColorSchemaInit();
        }

        /// <summary>
        /// Ein Datensatz im Rohdatenformat (Headerversion 6), 50 mm je Punkt ab 0 m, Rauschen 100
        /// und die angegebenen Echos (Punkt, Wert).
        /// </summary>
        public static byte[] Record(int seqNo, int channel, int points, int[] echoes,
            int version = Global.HEADERVERSION, Global.Event eventType = Global.Event.Invalid)
        {
            // Little-endian header: total length 64 + 2 × points, sequence number, 16-bit version
            // and channel, point count, start 0 mm at offset 16, and end points × 50 mm. The
            // frequency sits at 30 (200 for channel 1, 38 otherwise), the gain at 36, the event
            // type at 41 and the event number at 42. Two coordinates follow at 44 and 48, the time
            // text at 52, and zero padding up to 64.
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(64 + 2 * points); w.Write(seqNo);
            w.Write((ushort)version); w.Write((ushort)channel);
            w.Write(points); w.Write(0); w.Write(points * 50); w.Write(500000);
            w.Write((ushort)0); w.Write((ushort)(channel == 1 ? 200 : 38));
            w.Write(1410000);
            w.Write((ushort)40); w.Write((ushort)1);
            w.Write((byte)0); w.Write((byte)eventType);
            w.Write((ushort)12); w.Write(350000012); w.Write(532000034);
            w.Write(Encoding.ASCII.GetBytes("12:34:56"));
            w.Write(new byte[4]);
            short[] samples = Enumerable.Repeat((short)100, points).ToArray();
            // Echoes come as (point, value) pairs, and an unpaired trailing entry is ignored.
            // Every other sample stays 100.
            for (int i = 0; i + 1 < echoes.Length; i += 2)
                samples[echoes[i]] = (short)echoes[i + 1];
            foreach (short s in samples)
                w.Write(s);
            return ms.ToArray();
        }

        /// <summary>Schreibt eine Aufzeichnung (ch1.dat, ch2.dat) in einen neuen Ordner.</summary>
        public static string WriteRecording(string name, IEnumerable<byte[]> ch1, IEnumerable<byte[]> ch2)
        {
            // An existing folder of that name is deleted first, so files from an earlier run do
            // not mix into the new recording.
            string dir = Path.Combine(Folder, name);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            // Records are concatenated without separators. Each record's own first field gives its
            // length.
            File.WriteAllBytes(Path.Combine(dir, "ch1.dat"), ch1.SelectMany(r => r).ToArray());
            File.WriteAllBytes(Path.Combine(dir, "ch2.dat"), ch2.SelectMany(r => r).ToArray());
            return dir;
        }
    }

    /// <summary>Tests einer Klasse in alphabetischer Reihenfolge ausführen.</summary>
    public class AlphabeticalOrderer : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            // Orders by method name alone, using the default string comparison.
            return testCases.OrderBy(t => t.TestMethod.Method.Name);
        }
    }
}
