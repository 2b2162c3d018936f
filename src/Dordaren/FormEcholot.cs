/*
 * Edits the echo sounder settings held in GlobalData.Global.Settings. The Load handler copies each
 * setting into its control, and both OK and Use call SaveSettings, which writes the controls back,
 * recomputes GlobalData.Global.Channel and persists the settings. Numeric boxes are converted with
 * ClassUtilities.ToInt, with the current setting passed as the fallback value. The static
 * ipAddressChanged flag is set when a save changes NET_IP, and HasIPaddressChanged reads and
 * clears it. paramcheck_control checks both frequency boxes against their minimums and enables or
 * disables the buttons to match.
 */
using System;
using System.Windows.Forms;

namespace Dordaren {
   /// <summary>
   /// Form bearbeitet/&uuml;bernimmt die Echolot-Einstellungen
   /// </summary>
   public partial class FormEcholot : Form {

      /// <summary>
      /// Wird beim Speichern gesetzt, wenn sich die Adresse des Sonars geändert hat
      /// </summary>
      private static bool ipAddressChanged = false;

      /// <summary>
      /// Liefert einmal true nach einem Speichern, das NET_IP geändert hat, danach false bis zur
      /// nächsten Änderung.
      /// </summary>
      public static bool HasIPaddressChanged() {
         // Reading and clearing the flag makes it one-shot: after two saves that change NET_IP,
         // the first call returns true and the next returns false. The field is static, so the
         // flag outlives the form instance that set it.
         bool changed = ipAddressChanged;
         ipAddressChanged = false;
         return changed;
      }

      /// <summary>
      /// Eingabefilter und Prüfstatus der Eingabefelder setzen
      /// </summary>
      public FormEcholot() {
         InitializeComponent();
         // Only these boxes get the onlyints key handler; textBoxNET_IP is not in the list, so its
         // key input bypasses that handler.
         TextBox[] numericBoxes = { textBoxPingrate, textBoxSoundspeed, textBoxTransducerOffset, textBoxScanStart, textBoxScanEnd,
            textBoxAnalysisStartCh1, textBoxAnalysisStartCh2,
            textBoxPredelayCh1, textBoxFreqCh1, textBoxNumOfBurstsCh1, textBoxGainValueCh1,
            textBoxPredelayCh2, textBoxFreqCh2, textBoxNumOfBurstsCh2, textBoxGainValueCh2 };
         foreach (TextBox box in numericBoxes) {
            box.KeyPress += new KeyPressEventHandler(ClassUtilities.onlyints);
         }
         // Both buttons start enabled whatever the loaded frequencies are. Only paramcheck_control
         // disables them.
         buttonOK.Enabled = true;
         buttonUse.Enabled = true;
      }

      /// <summary>
      /// Fenster laden
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void FormEcholot_Load(object sender, EventArgs e) {
         Dordaren.Classes.ClassSettings s = GlobalData.Global.Settings;

         // Computerteil
         textBoxNET_IP.Text = s.NET_IP;
         checkBoxCH1.Checked = s.ch1_Aktiv;
         checkBoxCH2.Checked = s.ch2_Aktiv;
         // refChannel counts from 1 and the combo index counts from 0, so refChannel 2 selects
         // entry 1. SaveSettings reverses this with +1. A value that maps outside
         // -1..Items.Count-1 makes the SelectedIndex setter throw ArgumentOutOfRangeException.
         comboBoxRefCH.SelectedIndex = s.refChannel - 1;

         // Echolotparameter
         textBoxPingrate.Text = s.iPingrate_Hz.ToString();
         textBoxSoundspeed.Text = s.iSoundspeed_mm_per_sec.ToString();
         textBoxTransducerOffset.Text = s.iTransducerOffset_mm.ToString();
         textBoxScanStart.Text = s.iScanStart_mm.ToString();
         textBoxScanEnd.Text = s.iScanEnd_mm.ToString();
         textBoxAnalysisStartCh1.Text = s.iAnalysisStartCh1_mm.ToString();
         textBoxAnalysisStartCh2.Text = s.iAnalysisStartCh2_mm.ToString();

         // Schallkopf CH1
         checkBoxExtTrigCh1.Checked = s.bExtTrigCh1;
         textBoxPredelayCh1.Text = s.iPredelayCh1_us.ToString();
         textBoxFreqCh1.Text = s.iFreqCh1_kHz.ToString();
         textBoxNumOfBurstsCh1.Text = s.iNumOfBurstsCh1.ToString();
         checkBoxAttenuationCh1.Checked = s.bAttenuationCh1;
         // Verstärkungsart 0 man, 1 auto, 2 man TGC, 3 auto TGC wie die Einträge der Liste
         comboBoxTypeOfGainCh1.SelectedIndex = s.iTypeOfGainCh1;
         textBoxGainValueCh1.Text = s.iGainValueCh1.ToString();

         // Schallkopf CH2
         checkBoxExtTrigCh2.Checked = s.bExtTrigCh2;
         textBoxPredelayCh2.Text = s.iPredelayCh2_us.ToString();
         textBoxFreqCh2.Text = s.iFreqCh2_kHz.ToString();
         textBoxNumOfBurstsCh2.Text = s.iNumOfBurstsCh2.ToString();
         checkBoxAttenuationCh2.Checked = s.bAttenuationCh2;
         // Uses the same 0..3 gain type mapping as channel 1.
         comboBoxTypeOfGainCh2.SelectedIndex = s.iTypeOfGainCh2;
         textBoxGainValueCh2.Text = s.iGainValueCh2.ToString();
      }

      /// <summary>
      /// OK Button gedrückt
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonOK_Click(object sender, EventArgs e) {
         // Settings are saved before the dialog result is set and the form closes, so OK behaves
         // like Use followed by close.
         buttonUse_Click(sender, e);
         this.DialogResult = DialogResult.OK;
         this.Close();
      }

      /// <summary>
      /// Uebernehmen Button gedrückt
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonUse_Click(object sender, EventArgs e) {
         // Use saves without closing, so the dialog stays open for further edits.
         SaveSettings();
      }

      /// <summary>
      /// Einstellungen speichern; nicht auswertbare Felder behalten den bisherigen Wert
      /// </summary>
      private void SaveSettings() {
         Dordaren.Classes.ClassSettings s = GlobalData.Global.Settings;

         // The old value is captured before overwriting so the change can be detected. The new
         // text is trimmed before comparing, so surrounding spaces alone do not count as a change
         // when the stored value is already trimmed.
         string oldIP = s.NET_IP;
         s.NET_IP = textBoxNET_IP.Text.Trim();
         if (s.NET_IP != oldIP)
            ipAddressChanged = true;

         s.ch1_Aktiv = checkBoxCH1.Checked;
         s.ch2_Aktiv = checkBoxCH2.Checked;
         // With no selection, SelectedIndex is -1, so 0 is stored.
         s.refChannel = comboBoxRefCH.SelectedIndex + 1;

         // The field's own current value is the fallback. For example, an empty ping rate box
         // leaves iPingrate_Hz as it was.
         s.iPingrate_Hz = ClassUtilities.ToInt(textBoxPingrate.Text, s.iPingrate_Hz);
         s.iSoundspeed_mm_per_sec = ClassUtilities.ToInt(textBoxSoundspeed.Text, s.iSoundspeed_mm_per_sec);
         s.iTransducerOffset_mm = ClassUtilities.ToInt(textBoxTransducerOffset.Text, s.iTransducerOffset_mm);
         s.iScanStart_mm = ClassUtilities.ToInt(textBoxScanStart.Text, s.iScanStart_mm);
         s.iScanEnd_mm = ClassUtilities.ToInt(textBoxScanEnd.Text, s.iScanEnd_mm);
         s.iAnalysisStartCh1_mm = ClassUtilities.ToInt(textBoxAnalysisStartCh1.Text, s.iAnalysisStartCh1_mm);
         s.iAnalysisStartCh2_mm = ClassUtilities.ToInt(textBoxAnalysisStartCh2.Text, s.iAnalysisStartCh2_mm);

         s.bExtTrigCh1 = checkBoxExtTrigCh1.Checked;
         s.iPredelayCh1_us = ClassUtilities.ToInt(textBoxPredelayCh1.Text, s.iPredelayCh1_us);
         s.iFreqCh1_kHz = ClassUtilities.ToInt(textBoxFreqCh1.Text, s.iFreqCh1_kHz);
         s.iNumOfBurstsCh1 = ClassUtilities.ToInt(textBoxNumOfBurstsCh1.Text, s.iNumOfBurstsCh1);
         s.bAttenuationCh1 = checkBoxAttenuationCh1.Checked;
         // SelectedIndex is stored unconverted, matching the load mapping; with no selection -1 is
         // stored.
         s.iTypeOfGainCh1 = comboBoxTypeOfGainCh1.SelectedIndex;
         s.iGainValueCh1 = ClassUtilities.ToInt(textBoxGainValueCh1.Text, s.iGainValueCh1);

         s.bExtTrigCh2 = checkBoxExtTrigCh2.Checked;
         s.iPredelayCh2_us = ClassUtilities.ToInt(textBoxPredelayCh2.Text, s.iPredelayCh2_us);
         s.iFreqCh2_kHz = ClassUtilities.ToInt(textBoxFreqCh2.Text, s.iFreqCh2_kHz);
         s.iNumOfBurstsCh2 = ClassUtilities.ToInt(textBoxNumOfBurstsCh2.Text, s.iNumOfBurstsCh2);
         s.bAttenuationCh2 = checkBoxAttenuationCh2.Checked;
         s.iTypeOfGainCh2 = comboBoxTypeOfGainCh2.SelectedIndex;
         s.iGainValueCh2 = ClassUtilities.ToInt(textBoxGainValueCh2.Text, s.iGainValueCh2);

         // Angezeigter Kanal wie beim Start: beide aktiv = 3, sonst der aktive Kanal
         if (s.ch1_Aktiv && s.ch2_Aktiv)
            GlobalData.Global.Channel = 3;
         else if (s.ch1_Aktiv)
            GlobalData.Global.Channel = 1;
         else
            GlobalData.Global.Channel = 2;

         // Einstellungen speichern.
         s.SaveSettings();
      }

      /// <summary>
      /// Eingaben prüfen: eine Frequenz unter der kleinsten zulässigen färbt das Feld rot und
      /// sperrt OK und Anwenden.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void paramcheck_control(object sender, EventArgs e) {
         // The fallback -1 makes empty or unparsable text fail whenever the minimum is 0 or more.
         // For example, with a minimum of 50, "40" and "" both give false and the box turns red.
         bool ok1 = ClassUtilities.ToInt(textBoxFreqCh1.Text, -1) >= GlobalData.Global.Settings.iMinAllowedFreqCh1_kHz;
         bool ok2 = ClassUtilities.ToInt(textBoxFreqCh2.Text, -1) >= GlobalData.Global.Settings.iMinAllowedFreqCh2_kHz;

         textBoxFreqCh1.BackColor = ok1 ? System.Drawing.Color.White : System.Drawing.Color.Red;
         textBoxFreqCh2.BackColor = ok2 ? System.Drawing.Color.White : System.Drawing.Color.Red;

         // Both channels must pass for either button to work, even if a channel is inactive. Use
         // always follows OK's state.
         buttonOK.Enabled = ok1 && ok2;
         buttonUse.Enabled = buttonOK.Enabled;
      }
   }
}
