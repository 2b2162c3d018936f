using System.Drawing;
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
                sonarData.GetValues(TestSupport.Record(1, 1, 400, new[] { 80, 30000, 160, 32000 }), 1);
                sonarData.TransformValues(1);

                ClassOszi oszi = new ClassOszi(box);
                oszi.DrawValues(sonarData, 1);

                Bitmap b = (Bitmap)box.Image;
                int back = Global.plot_Back.ToArgb();
                int echoRow = Global.scaleMargin + 80, weakRow = Global.scaleMargin + 300;
                Assert.NotEqual(back, b.GetPixel(50, echoRow).ToArgb());
                Assert.Equal(back, b.GetPixel(50, weakRow).ToArgb());
                Assert.Equal(back, b.GetPixel(150, echoRow).ToArgb());
                Assert.Equal(Global.depthColor.ToArgb(), b.GetPixel(190, Global.scaleMargin + 160).ToArgb());
            });
        }

        [Fact]
        public void About_box_shows_version_firmware_and_changelog_and_help_shows_the_keys()
        {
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
