/*
 * Drives the settings dialogs on the shared UI thread by editing their controls and clicking their
 * buttons. It then checks what a newly built ClassSettings reads back and what has reached Global.
 * The constructor resets the settings before every test, because every dialog reads and writes the
 * same Global.Settings. The last test receives two UDP datagrams on a loopback socket and checks
 * their byte layout.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Dordaren.Classes;
using GlobalData;
using Xunit;

namespace Dordaren.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test starts from default settings
        /// and a rebuilt color schema.
        /// </summary>
        public DialogTests()
        {
            TestSupport.ResetSettings();
        }

        /// <summary>
        /// Searches the whole control tree and takes the first match. A wrong name throws
        /// IndexOutOfRangeException at the lookup rather than yielding null.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Anzeige_OK_takes_the_night_scheme_and_Abbruch_changes_nothing()
        {
            // Forms must be built and clicked on the single STA thread, and Run rethrows any
            // assertion that fails inside the lambda on the caller's thread.
            UiThread.Run(() =>
            {
                FormAnzeige f = new FormAnzeige();
                // Showing the form raises its Load event before the test overwrites any field.
                f.Show();
                Find<RadioButton>(f, "radioButtonNacht").Checked = true;
                Find<TextBox>(f, "textBoxOsziSize").Text = "180";
                Find<Button>(f, "buttonOK").PerformClick();

                // Read through a new ClassSettings, so the night scheme (3) must have been saved,
                // not only held in Global.Settings.
                Assert.Equal(3, new ClassSettings().lastColorChema);
                Assert.Equal(180, Global.Settings.iOsziSize_pixels);
                // OK also applies the night colors at once to the live background color and the
                // first schema color.
                Assert.Equal(Global.Settings.backColorNight.ToArgb(), Global.backColor.ToArgb());
                Assert.Equal(Global.Settings.drawingColorsNight[0].ToArgb(), Global.colorSchema[0].ToArgb());

                // Second round: the values entered in a new dialog are cancelled, so both settings
                // must still hold the values from the first round.
                f = new FormAnzeige();
                f.Show();
                Find<RadioButton>(f, "radioButtonTag").Checked = true;
                Find<TextBox>(f, "textBoxOsziSize").Text = "300";
                Find<Button>(f, "buttonCancel").PerformClick();
                f.Close();
                Assert.Equal(3, Global.Settings.lastColorChema);
                Assert.Equal(180, Global.Settings.iOsziSize_pixels);
            });
        }

        [Fact]
        public void Echolot_saves_through_its_buttons_and_reports_a_changed_address_once()
        {
            UiThread.Run(() =>
            {
                FormEcholot f = new FormEcholot();
                f.Show();
                Find<TextBox>(f, "textBoxNET_IP").Text = "127.0.0.2";
                Find<CheckBox>(f, "checkBoxCH2").Checked = false;
                Find<ComboBox>(f, "comboBoxTypeOfGainCh1").SelectedIndex = 2;
                Find<TextBox>(f, "textBoxGainValueCh1").Text = "65";
                Find<TextBox>(f, "textBoxScanEnd").Text = "30000";
                // OK must set DialogResult.OK and save every field edited above.
                Find<Button>(f, "buttonOK").PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);

                ClassSettings saved = new ClassSettings();
                Assert.Equal("127.0.0.2", saved.NET_IP);
                Assert.False(saved.ch2_Aktiv);
                Assert.Equal(2, saved.iTypeOfGainCh1);
                Assert.Equal(65, saved.iGainValueCh1);
                Assert.Equal(30000, saved.iScanEnd_mm);
                // With channel 2 switched off, the selected display channel is expected to be 1.
                Assert.Equal(1, Global.Channel);
                // The changed address is reported once and the report is then cleared, so the
                // second call returns false.
                Assert.True(FormEcholot.HasIPaddressChanged());
                Assert.False(FormEcholot.HasIPaddressChanged());

                // Speichern ohne neue Adresse
                f = new FormEcholot();
                // buttonUse saves as well, but the address is unchanged this time, so no change
                // may be reported.
                f.Show();
                Find<Button>(f, "buttonUse").PerformClick();
                f.Close();
                Assert.False(FormEcholot.HasIPaddressChanged());
            });
        }

        [Fact]
        public void Echolot_frequency_below_the_minimum_disables_OK()
        {
            UiThread.Run(() =>
            {
                FormEcholot f = new FormEcholot();
                f.Show();
                TextBox freq = Find<TextBox>(f, "textBoxFreqCh2");
                // One kHz below the channel-2 minimum must turn the box red and disable both
                // buttons that save.
                freq.Text = (Global.Settings.iMinAllowedFreqCh2_kHz - 1).ToString();
                Assert.False(Find<Button>(f, "buttonOK").Enabled);
                Assert.False(Find<Button>(f, "buttonUse").Enabled);
                Assert.Equal(System.Drawing.Color.Red, freq.BackColor);

                // The limit is inclusive: exactly the minimum enables OK again.
                freq.Text = Global.Settings.iMinAllowedFreqCh2_kHz.ToString();
                Assert.True(Find<Button>(f, "buttonOK").Enabled);
                f.Close();
            });
        }

        [Fact]
        public void ImportExPort_saves_port_and_QINSY_settings_through_its_buttons()
        {
            UiThread.Run(() =>
            {
                // Set beforehand so the final assertion shows that OK clears the flag.
                Global.importExPortInitialized = true;
                FormImportExPort f = new FormImportExPort();
                f.Show();
                Find<CheckBox>(f, "checkBoxActiv").Checked = true;
                // The combo boxes are set through Text, so the dialog must take the typed values,
                // not a selected index.
                Find<ComboBox>(f, "comboBoxBaudrate").Text = "19200";
                Find<ComboBox>(f, "comboBoxParity").Text = "even";
                Find<ComboBox>(f, "comboBoxDatabits").Text = "7";
                Find<ComboBox>(f, "comboBoxStopBits").Text = "2";
                Find<CheckBox>(f, "checkBoxQinsyActiv").Checked = true;
                Find<TextBox>(f, "textBoxQinsyPort").Text = "2345";
                Find<Button>(f, "buttonOK").PerformClick();

                ClassSettings.Import_Export_Settings saved = new ClassSettings().import_Export;
                Assert.True(saved.activ);
                Assert.Equal(19200, saved.baudrate);
                Assert.Equal("even", saved.parity);
                Assert.Equal(7, saved.dataBits);
                Assert.Equal(2, saved.stopBits);
                Assert.True(saved.qinsy_activ);
                Assert.Equal(2345, saved.qinsy_udp_port);
                Assert.False(Global.importExPortInitialized);
            });
            // Switches the port activation in Global.Settings back off after the dialog turned it
            // on. This runs after the UI block.
            Global.Settings.import_Export.activ = false;
        }

        [Fact]
        public void QINSY_packets_carry_both_depths_as_floats()
        {
            // Port 0 lets the system choose a free loopback port, which then becomes the
            // configured QINSY port that sendDataUDP sends to.
            using (UdpClient qinsy = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // A two-second timeout turns a datagram that never arrives into an exception
                // instead of a hang.
                qinsy.Client.ReceiveTimeout = 2000;
                Global.Settings.import_Export.qinsy_udp_port = ((IPEndPoint)qinsy.Client.LocalEndPoint).Port;

                new ClassImportExPort().sendDataUDP(8.5, 12.25);

                IPEndPoint from = null;
                // One call to sendDataUDP yields two datagrams, D1 first and D2 second.
                byte[] d1 = qinsy.Receive(ref from);
                byte[] d2 = qinsy.Receive(ref from);
                // Each packet is 28 bytes, with the ASCII tag at the start and the depth as a
                // 4-byte float at offset 12. 8.5 goes into D1 and 12.25 into D2, and both are
                // exact in float.
                Assert.Equal(28, d1.Length);
                Assert.Equal(28, d2.Length);
                Assert.Equal("D1,", Encoding.ASCII.GetString(d1, 0, 3));
                Assert.Equal("D2,", Encoding.ASCII.GetString(d2, 0, 3));
                Assert.Equal(8.5f, System.BitConverter.ToSingle(d1, 12));
                Assert.Equal(12.25f, System.BitConverter.ToSingle(d2, 12));
            }
        }
    }
}
