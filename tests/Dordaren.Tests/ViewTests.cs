/*
 * Draws synthetic sonar records into PictureBoxes on the UI thread and checks single pixels of the
 * bitmaps. It covers the oscilloscope view, the merged two-channel view with its scale, and marker
 * text in the depth plot. Each record is parsed with GetValues and scaled with TransformValues
 * before a drawing class sees it. A last test checks the texts of the about box and the help
 * window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dordaren.Classes;
using GlobalData;
using Xunit;

namespace Dordaren.Tests
{
    public class ViewTests
    {
        public ViewTests()
        {
            TestSupport.ResetSettings();
        }

        [Fact]
        public void Oszi_draws_each_row_as_long_as_its_echo_and_the_depth_line_on_the_depth_row()
        {
            UiThread.Run(() =>
            {
                // 400 Punkte zu 50 mm auf 400 Zeilen: Punkt i ist Zeile scaleMargin + i
                PictureBox box = new PictureBox { Width = 200, Height = 400 + Global.MarkerMargin + Global.scaleMargin };
                Global.drawPoints = 400;
                Global.Channel = 1;
                ClassSonarData sonarData = new ClassSonarData();
                // An echo of 30000 at point 80 and the strongest, 32000, at point 160, which
                // becomes the depth.
                sonarData.GetValues(TestSupport.Record(1, 1, 400, new[] { 80, 30000, 160, 32000 }), 1);
                sonarData.TransformValues(1);

                ClassOszi oszi = new ClassOszi(box);
                oszi.DrawValues(sonarData, 1);

                Bitmap b = (Bitmap)box.Image;
                int back = Global.plot_Back.ToArgb();
                int echoRow = Global.scaleMargin + 80, weakRow = Global.scaleMargin + 300;
                // The row of point 80 is drawn at x 50 but not at x 150, so the bar length follows
                // the echo. Row 300 holds only noise 100 and stays background at x 50.
                Assert.NotEqual(back, b.GetPixel(50, echoRow).ToArgb());
                Assert.Equal(back, b.GetPixel(50, weakRow).ToArgb());
                Assert.Equal(back, b.GetPixel(150, echoRow).ToArgb());
                // The depth mark is drawn near the right edge, at x 190 on the depth row.
                Assert.Equal(Global.depthColor.ToArgb(), b.GetPixel(190, Global.scaleMargin + 160).ToArgb());
            });
        }

        /// <summary>Ein Datensatz wie TestSupport.Record, dessen Fenster bei start (mm) beginnt.</summary>
        static byte[] RecordFrom(int start, int seqNo, int channel, int[] echoes)
        {
            // Overwrites only the 4-byte start field at offset 16 of Record's header.
            byte[] record = TestSupport.Record(seqNo, channel, 400, echoes);
            BitConverter.GetBytes(start).CopyTo(record, 16);
            return record;
        }

        [Fact]
        public void Merged_view_keeps_each_channel_at_its_depth_and_the_scale_labels_an_off_tick_start()
        {
            UiThread.Run(() =>
            {
                Global.drawPoints = 400;
                Global.Channel = 3;
                // Boden bei 12 m: Kanal 1 ab 4 m (Punkt 160), Kanal 2 ab 6,5 m (Punkt 110)
                ClassSonarData sonarData = new ClassSonarData();
                // 4 m + 160 × 50 mm = 12 m, and 6.5 m + 110 × 50 mm = 12 m, so both channels see
                // the bottom at the same depth.
                sonarData.GetValues(RecordFrom(4000, 1, 1, new[] { 160, 20000 }), 1);
                sonarData.GetValues(RecordFrom(6500, 1, 2, new[] { 110, 15000 }), 2);
                sonarData.TransformValues(3);

                // gemeinsames Fenster 4 m bis 26,5 m, 56,25 mm je Zeile: 12 m ist Zeile 142
                Assert.Equal(4000, sonarData.StartValue[3]);
                // 22.5 m over 400 rows is 56.25 mm per row. (12000 − 4000) / 56.25 ≈ 142.2, so
                // both maxima fall in row 142.
                Assert.Equal(142, Array.IndexOf(sonarData.values[1], sonarData.values[1].Max()));
                Assert.Equal(142, Array.IndexOf(sonarData.values[2], sonarData.values[2].Max()));

                // 4 m liegt nicht auf einem 2,5-m-Strich: der Anfang wird oben beschriftet
                PictureBox box = new PictureBox { Width = 60, Height = 400 + Global.MarkerMargin + Global.scaleMargin };
                new ClassScale(box).DrawValues(sonarData, 3);
                // Pixel x 3 on the first scale row must be in the text color, where the label of
                // the start value is expected.
                Assert.Equal(Global.textColor.ToArgb(), ((Bitmap)box.Image).GetPixel(3, Global.scaleMargin).ToArgb());
            });
        }

        [Fact]
        public void Marker_near_the_left_edge_shows_only_its_own_text()
        {
            UiThread.Run(() =>
            {
                Global.Channel = 1;
                // Cleared so the plot starts without scale points from earlier tests.
                Global.scalePoints = new int[4][];
                PictureBox box = new PictureBox { Width = 100, Height = 400 + Global.MarkerMargin + Global.scaleMargin };
                ClassTiefenplot plot = new ClassTiefenplot(box);
                Func<Global.Event, int, ClassSonarData> data = (eventType, eventNumber) =>
                {
                    byte[] record = TestSupport.Record(1, 1, 400, new[] { 160, 20000 }, Global.HEADERVERSION, eventType);
                    // Overwrites the 16-bit event number at offset 42, which sets each marker's
                    // text.
                    BitConverter.GetBytes((ushort)eventNumber).CopyTo(record, 42);
                    ClassSonarData d = new ClassSonarData();
                    d.GetValues(record, 1);
                    d.TransformValues(1);
                    return d;
                };
                ClassSonarData markerA = data(Global.Event.Marker, 1111), markerB = data(Global.Event.Marker, 2222);
                ClassSonarData ping = data(Global.Event.Invalid, 0);

                // Marker A an Spalte 10, eine ganze Runde Pings, dann Marker B an derselben Stelle
                plot.xCursor[1] = 10;
                plot.DrawValues(markerA, 1);
                // Pings are drawn until the cursor wraps round to column 10 again, so B lands
                // exactly on A's column.
                while (plot.xCursor[1] != 10)
                    plot.DrawValues(ping, 1);
                plot.DrawValues(markerB, 1);
                // ChannelSelect runs before box.Image is read, in both plots alike.
                plot.ChannelSelect();

                // Marker B allein auf einem neuen Plot
                PictureBox fresh = new PictureBox { Width = box.Width, Height = box.Height };
                ClassTiefenplot freshPlot = new ClassTiefenplot(fresh);
                freshPlot.xCursor[1] = 10;
                freshPlot.DrawValues(markerB, 1);
                freshPlot.ChannelSelect();

                Bitmap shown = (Bitmap)box.Image, expected = (Bitmap)fresh.Image;
                // Only the marker strip at the bottom is compared. B drawn over A's spot must
                // match B drawn alone, so none of A's text may remain.
                for (int y = box.Height - Global.MarkerMargin; y < box.Height; y++)
                    for (int x = 0; x < box.Width; x++)
                        Assert.Equal(expected.GetPixel(x, y).ToArgb(), shown.GetPixel(x, y).ToArgb());
            });
        }

        [Fact]
        public void About_box_shows_version_firmware_and_changelog_and_help_shows_the_keys()
        {
            // Set before the about box is built, so its description lists this firmware value.
            Global.FirmwareInfo_Linux = "210";
            UiThread.Run(() =>
            {
                AboutBoxInfo about = new AboutBoxInfo();
                Assert.Equal("Version 2.1.0", about.Controls.Find("labelVersion", true)[0].Text);
                string description = about.Controls.Find("rtbDescription", true)[0].Text;
                Assert.Contains("Applikation: 210", description);
                Assert.Contains("Änderungshistorie", description);
                about.Dispose();

                FormHelp help = new FormHelp();
                help.Show();
                Assert.Contains("F12", help.Controls.Find("textBoxHelp", true)[0].Text);
                help.Close();
            });
        }
    }
}
