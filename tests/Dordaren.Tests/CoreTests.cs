/*
 * xUnit tests of settings persistence, INI parsing, number parsing and median, and colour-scheme
 * scaling. All of them read and write static Global state. The constructor therefore resets the
 * settings through TestSupport.ResetSettings; xUnit creates a new instance for each test, so the
 * reset runs before every one. The first test also relies on that reset having written the INI
 * file.
 */
using System;
using System.Drawing;
using System.IO;
using Dordaren.Classes;
using GlobalData;
using IniFile;
using Xunit;

namespace Dordaren.Tests
{
    public class CoreTests
    {
        public CoreTests()
        {
            TestSupport.ResetSettings();
        }

        [Fact]
        public void Settings_are_written_to_zenroVo_ini_and_read_back()
        {
            string ini = Path.Combine(TestSupport.Folder, Global.INIFILE);
            Assert.True(File.Exists(ini));
            // Checked before any change, so this expects ResetSettings to have written NET_IP as
            // 127.0.0.1.
            Assert.Contains("NET_IP=127.0.0.1", File.ReadAllText(ini));

            Global.Settings.iScanEnd_mm = 30000;
            Global.Settings.lastColorChema = 3;
            Global.Settings.gps.dataBits = 7;
            Global.Settings.gps.stopBits = 2;
            Global.Settings.import_Export.dataBits = 7;
            Global.Settings.import_Export.stopBits = 2;
            Global.Settings.SaveSettings();

            // A freshly constructed ClassSettings is expected to hold the values just saved, so it
            // must read the file written by SaveSettings.
            ClassSettings loaded = new ClassSettings();
            Assert.Equal(30000, loaded.iScanEnd_mm);
            Assert.Equal(3, loaded.lastColorChema);
            Assert.Equal(7, loaded.gps.dataBits);
            Assert.Equal(2, loaded.gps.stopBits);
            Assert.Equal(7, loaded.import_Export.dataBits);
            Assert.Equal(2, loaded.import_Export.stopBits);
        }

        [Fact]
        public void IniFile_keeps_comments_splits_at_the_first_equals_and_falls_back_to_defaults()
        {
            string path = Path.Combine(TestSupport.Folder, "rules.ini");
            // Traced: "ignored=1" precedes any section and is not found under A. The comment line
            // survives and is written back starting with "#". "  url = a=b  " is trimmed and split
            // at the first '=' into "a=b". "bad=x" fails to parse and gives the default. "flag=on"
            // counts as true. "empty=" gives the default.
            File.WriteAllText(path, "ignored=1\n; Kommentar\n[A]\n  url = a=b  \nn=12\nbad=x\nflag=on\nempty=\n[]\n");

            ClassIniFile ini = new ClassIniFile(path);
            Assert.True(ini.Load());
            Assert.Equal("a=b", ini.GetStringValue("A", "url", "-"));
            Assert.Equal(12, ini.GetIntegerValue("A", "n", 0));
            Assert.Equal(5, ini.GetIntegerValue("A", "bad", 5));
            Assert.True(ini.GetBoolValue("A", "flag", false));
            Assert.Equal("-", ini.GetStringValue("A", "empty", "-"));
            Assert.Equal("-", ini.GetStringValue("A", "ignored", "-"));
            Assert.Equal("-", ini.GetStringValue("B", "n", "-"));
            // Section B does not exist, so the default 1.5 is returned; SetDoubleValue then
            // creates the section.
            Assert.Equal(1.5, ini.GetDoubleValue("B", "d", 1.5));

            ini.SetDoubleValue("B", "d", 2.25);
            Assert.True(ini.Save());
            Assert.StartsWith("# Kommentar", File.ReadAllText(path));
            ClassIniFile reread = new ClassIniFile(path);
            reread.Load();
            Assert.Equal(2.25, reread.GetDoubleValue("B", "d", 0));

            // A missing file makes Load return false.
            Assert.False(new ClassIniFile(Path.Combine(TestSupport.Folder, "fehlt.ini")).Load());
        }

        [Fact]
        public void Utilities_parse_commas_and_take_the_median()
        {
            // A comma is accepted as the decimal separator; ToInt rejects "3,5" and returns the
            // default 7 instead of truncating.
            Assert.Equal(1.5, ClassUtilities.ToDouble("1,5", 0));
            Assert.Equal(-1, ClassUtilities.ToDouble("abc", -1));
            Assert.Equal(7, ClassUtilities.ToInt("3,5", 7));

            // Sorted 1..5 gives 3; six values sorted 1..6 give the mean of 3 and 4, 3.5. A count
            // of 0, or a count larger than the array (2 vs 1), gives 0.
            Assert.Equal(3, ClassUtilities.Median(new float[] { 3, 1, 5, 4, 2 }, 5));
            Assert.Equal(3.5f, ClassUtilities.Median(new float[] { 1, 6, 4, 5, 3, 2 }, 6));
            Assert.Equal(0, ClassUtilities.Median(new float[] { 5 }, 0));
            Assert.Equal(0, ClassUtilities.Median(new float[] { 5 }, 2));
        }

        [Fact]
        public void ColorSchemaInit_scales_the_scheme_by_brightness()
        {
            Global.Settings.lastColorChema = 1;
            Global.Settings.backColorDay = Color.FromArgb(200, 100, 50);
            // Brightness 50 halves each channel: (200,100,50) becomes (100,50,25). Integer
            // division is expected for odd values.
            Global.brightness = 50;
            Global.ColorSchemaInit();

            Assert.Equal(Color.FromArgb(100, 50, 25), Global.backColor);
            Color first = Global.Settings.drawingColorsDay[0];
            Assert.Equal(Color.FromArgb(first.R / 2, first.G / 2, first.B / 2), Global.colorSchema[0]);
            // Expects entry 65535 to equal entry 65528 (9 × 7281 − 1), so colorSchema must have at
            // least 65536 entries.
            Assert.Equal(Global.colorSchema[9 * 7281 - 1], Global.colorSchema[65535]);
        }
    }
}
