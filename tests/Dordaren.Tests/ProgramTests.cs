/*
 * Starts the real main window once for the whole class through ProgramFixture and runs the tests
 * in name order. A checks startup, B and C replay a synthetic recording through the
 * CommunicationThread, D sends keys, and Z exits last. Private fields such as comThread and
 * tiefenPlot are read by reflection, and the protected OnKeyDown and OnDragDrop are invoked the
 * same way to simulate input. State is shared through Global and the ini file, so later tests rely
 * on earlier ones; for example, D runs at the end of the recording replayed in C.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Communication;
using Dordaren.Classes;
using GlobalData;
using Xunit;

namespace Dordaren.Tests
{
    /// <summary>
    /// Das Programm wie gestartet: ein FormMain für alle Tests dieser Klasse, damit nur ein
    /// CommunicationThread läuft. Beenden kommt zuletzt.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public FormMain Form;

        public ProgramFixture()
        {
            TestSupport.ResetSettings();
            // Kein Sonar im Test: der 500ms-Timer soll es nicht einrichten (Meldungsfenster)
            Global.sonarInitialized = true;
            // Consumes any pending address-change report once, so the new window does not see one
            // at startup.
            FormEcholot.HasIPaddressChanged();
            // Pumps messages until the window has switched to replay mode or three seconds have
            // passed. Test A asserts the outcome.
            UiThread.Run(() => { Form = new FormMain(); Form.Show(); UiThread.PumpUntil(() => Global.replay, 3000); });
        }

        public CommunicationThread ComThread
        {
            // Reads the private comThread field of FormMain again on every access.
            get { return (CommunicationThread)typeof(FormMain).GetField("comThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form); }
        }

        public void Dispose()
        {
            // Closes the window only if Z has not already disposed it through the exit menu.
            UiThread.Run(() => { if (!Form.IsDisposed) Form.Close(); });
        }
    }

    /// <summary>
    /// The alphabetical orderer makes the letter prefixes of the method names fix the sequence A,
    /// B, C, D, Z.
    /// </summary>
    [TestCaseOrderer("Dordaren.Tests.AlphabeticalOrderer", "Dordaren.Tests")]
    public class ProgramTests : IClassFixture<ProgramFixture>
    {
        ProgramFixture program;

        public ProgramTests(ProgramFixture program)
        {
            this.program = program;
        }

        // Kanal 1: stärkstes Echo an Punkt 160/200 (8 m/10 m), ein stärkeres vor dem
        // Auswertebeginn (2 m = Punkt 40) zählt nicht; Kanal 2: Punkt 170 (8,5 m).
        static readonly int[] depthPointsCh1 = { 160, 160, 200, 160, 200 };

        /// <summary>
        /// Five pings per channel with sequence numbers 1 to 5, then marker record 6 in both
        /// channels. Channel 1 also gets a seventh record with header version 5. The ch1 file
        /// therefore holds 7 records and ch2 holds 6, which B's pipe counts expect.
        /// </summary>
        static string WriteTestRecording()
        {
            var ch1 = depthPointsCh1.Select((p, i) => TestSupport.Record(i + 1, 1, 400, new[] { 20, 30000, p, 20000 })).ToList();
            var ch2 = depthPointsCh1.Select((p, i) => TestSupport.Record(i + 1, 2, 400, new[] { 170, 15000 })).ToList();
            ch1.Add(TestSupport.Record(6, 1, 400, new[] { 160, 20000 }, Global.HEADERVERSION, Global.Event.Marker));
            ch2.Add(TestSupport.Record(6, 2, 400, new[] { 170, 15000 }, Global.HEADERVERSION, Global.Event.Marker));
            ch1.Add(TestSupport.Record(7, 1, 400, new[] { 100, 20000 }, 5));
            return TestSupport.WriteRecording("replay", ch1, ch2);
        }

        /// <summary>
        /// Polls every 10 ms for up to five seconds without pumping messages, then asserts once
        /// more, so a timeout fails with the condition's final state.
        /// </summary>
        static void Wait(Func<bool> condition)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition() && sw.ElapsedMilliseconds < 5000)
                Thread.Sleep(10);
            Assert.True(condition());
        }

        /// <summary>
        /// Calls the protected Control.OnKeyDown on the form, which raises its KeyDown handlers as
        /// a key press would, without needing focus.
        /// </summary>
        static void Key(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void A_Start_opens_the_viewer_in_replay_mode()
        {
            UiThread.Run(() =>
            {
                Assert.True(program.Form.Visible);
                Assert.Equal("dordaren.SONAR - VIEWER", program.Form.Text);
                Assert.True(Global.replay);
                // ResetSettings deleted the ini file, so startup must have written it anew into
                // the output folder.
                Assert.True(File.Exists(Path.Combine(TestSupport.Folder, Global.INIFILE)));
            });
        }

        [Fact]
        public void B_Replay_feeds_records_per_channel_which_GetValues_reads_back()
        {
            // This test runs off the UI thread and talks to the communication thread only through
            // Global flags and its receive pipes.
            CommunicationThread comThread = program.ComThread;
            Global.Settings.PlaybackPath = WriteTestRecording();

            // Angehalten wird nach dem Laden nichts gelesen
            Global.replay_pause = true;
            // Asks the communication thread to load PlaybackPath. The flag is expected to be
            // cleared once the recording is taken over.
            Global.NewPlayerFile = true;
            Wait(() => !Global.NewPlayerFile);
            // The extra 300 ms shows that nothing is read while paused, not only that reading has
            // not begun yet.
            Thread.Sleep(300);
            Assert.Equal(0, comThread.GetReplayPermille());
            Assert.Equal(0, comThread.RXPipeCount(1));

            Global.replay_pause = false;
            // Once unpaused, the whole file is read: progress reaches 1000 permille and all 7
            // channel-1 records wait in pipe 1.
            Wait(() => comThread.GetReplayPermille() == 1000 && comThread.RXPipeCount(1) == 7);
            Assert.Equal(6, comThread.RXPipeCount(2));

            ClassSonarData sonarData = new ClassSonarData();
            for (int i = 0; i < depthPointsCh1.Length; i++)
            {
                // Takes one record from each pipe per loop, so both channels are read with
                // matching sequence numbers.
                sonarData.GetValues(comThread.Receive(1), 1);
                sonarData.GetValues(comThread.Receive(2), 2);
                Assert.True(sonarData.dataAvailable[1] && sonarData.dataAvailable[2]);
                Assert.Equal(i + 1, sonarData.seqNo[1]);
                Assert.Equal(sonarData.seqNo[1], sonarData.seqNo[2]);
                // Depth is the point index times 50 mm: point 160 gives 8 m and point 200 gives 10
                // m.
                Assert.Equal(depthPointsCh1[i] * 0.05f, sonarData.analyzeDepth[1], 3);
                Assert.Equal(8.5f, sonarData.analyzeDepth[2], 3);
            }
            // Median der Tiefen 8, 8, 10, 8, 10; die letzte Tiefe war 10
            Assert.Equal(8.0f, Global.smoothedDepth[1], 3);
            // Gain 40 and the channel-2 frequency 38 are the values TestSupport.Record writes into
            // every header.
            Assert.Equal(40, sonarData.Gain[1]);
            Assert.Equal(38, sonarData.usSounderfreq[2]);

            // Record 6 is the marker, and its header carries the fixed time text and first
            // coordinate from Record.
            sonarData.GetValues(comThread.Receive(1), 1);
            Assert.Equal(Global.Event.Marker, sonarData.InternalEventType[1]);
            Assert.Equal("12:34:56", sonarData.time[1]);
            Assert.Equal(350000012, sonarData.InternalGPS_R[1]);

            // Channel 2's marker is the last record in pipe 2, so the pipe must be empty
            // afterwards.
            sonarData.GetValues(comThread.Receive(2), 2);
            Assert.Equal(0, comThread.RXPipeCount(2));

            // Andere Headerversion, dann leere Pipe: keine Daten
            sonarData.GetValues(comThread.Receive(1), 1);
            Assert.False(sonarData.dataAvailable[1]);
            Assert.Null(comThread.Receive(1));
            sonarData.GetValues(comThread.Receive(1), 1);
            Assert.False(sonarData.dataAvailable[1]);

            // Ein Datensatz, der kürzer ist als sein Längenfeld
            byte[] record = TestSupport.Record(8, 1, 400, new[] { 160, 20000 });
            sonarData.GetValues(record.Take(300).ToArray(), 1);
            Assert.False(sonarData.dataAvailable[1]);
        }

        [Fact]
        public void C_Replay_draws_a_dropped_recording_and_shows_progress_and_gain()
        {
            // Writes a fresh recording and clears the smoothed depth, so the 8 m checked later
            // must come from this replay.
            string dir = WriteTestRecording();
            Global.smoothedDepth[1] = 0;
            UiThread.Run(() =>
            {
                // Ordner auf das Fenster ziehen
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { dir });
                // Passes the folder path as FileDrop data, as dropping the folder on the window
                // would.
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(program.Form, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All) });
                Assert.Equal(dir, Global.Settings.PlaybackPath);
                ClassTiefenplot plot = (ClassTiefenplot)typeof(FormMain).GetField("tiefenPlot", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.Form);
                // Column of the merged view before the replay. Six drawn pairs must move it on by
                // exactly 6.
                int xCursor = plot.xCursor[3];

                StatusStrip status = program.Form.Controls.OfType<StatusStrip>().First();
                CommunicationThread comThread = program.ComThread;
                Assert.True(UiThread.PumpUntil(() => !Global.NewPlayerFile, 2000));
                // Fünf Pings und der Marker werden paarweise gezeichnet
                Assert.True(UiThread.PumpUntil(() => plot.xCursor[3] == xCursor + 6 && comThread.GetReplayPermille() == 1000
                    && comThread.RXPipeCount(1) == 0 && comThread.RXPipeCount(2) == 0, 5000));
                // ein 500ms-Takt für die Statusleiste
                UiThread.PumpUntil(() => false, 700);

                Assert.Equal(xCursor + 6, plot.xCursor[3]);
                // 1000 permille is shown with one decimal as 100.0%. The gain text comes from the
                // records' gain of 40.
                Assert.Equal("Wiedergabe [100.0%]", status.Items[0].Text);
                Assert.Equal(8.0f, Global.smoothedDepth[1], 3);
                Assert.StartsWith("Verstärkung 1: auto 40%", status.Items[1].Text);
            });
        }

        [Fact]
        public void D_Keys_pause_switch_channels_and_toggle_smoothing()
        {
            UiThread.Run(() =>
            {
                // Reads the private PictureBox fields so the Image objects can be compared by
                // reference before and after each key.
                Func<string, PictureBox> box = name => (PictureBox)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.Form);
                PictureBox plot = box("pictureBoxTiefenplot"), scale = box("pictureBoxScale");
                // Space toggles pause. It is pressed twice here, so replay ends unpaused.
                Key(program.Form, Keys.Space);
                Assert.True(Global.replay_pause);

                // Angehalten (und am Ende der Aufzeichnung) zeigen Plot und Skala den Kanal sofort
                Key(program.Form, Keys.D1);
                Assert.Equal(1, Global.Channel);
                // Each channel key must put a new Image object into the box, which NotSame checks
                // by reference.
                System.Drawing.Image plotCh1 = plot.Image;
                Key(program.Form, Keys.D2);
                Assert.NotSame(plotCh1, plot.Image);
                System.Drawing.Image scaleCh2 = scale.Image;
                Key(program.Form, Keys.D3);
                Assert.Equal(3, Global.Channel);
                Assert.NotSame(scaleCh2, scale.Image);
                Key(program.Form, Keys.Space);
                Assert.False(Global.replay_pause);

                bool smooth = Global.Settings.bSmoothDepth;
                Key(program.Form, Keys.F7);
                // F7 flips smoothing and saves it, so a new ClassSettings already holds the
                // flipped value.
                Assert.Equal(!smooth, new ClassSettings().bSmoothDepth);
            });
        }

        [Fact]
        public void Z_Exit_saves_window_position_and_size()
        {
            int width = 0;
            UiThread.Run(() =>
            {
                // The assertions below expect Top to be saved as iWindow_Xpos and Left as
                // iWindow_Ypos.
                program.Form.Top = 80;
                program.Form.Left = 120;
                width = program.Form.Width;
                ToolStripMenuItem datei = (ToolStripMenuItem)program.Form.MainMenuStrip.Items["TSMI_Datei"];
                // The exit menu item must close and dispose the window and save its geometry on
                // the way.
                datei.DropDownItems["TSMI_Beenden"].PerformClick();
                Assert.True(program.Form.IsDisposed);
            });

            // Read back after the UI block through a new ClassSettings, so the values must have
            // been saved, not just set.
            ClassSettings saved = new ClassSettings();
            Assert.Equal(80, saved.iWindow_Xpos);
            Assert.Equal(120, saved.iWindow_Ypos);
            Assert.Equal(width, saved.iWindow_Xsize);
        }
    }
}
