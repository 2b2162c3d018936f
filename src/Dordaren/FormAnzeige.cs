/*
 * Display settings dialog. On load it copies the colour scheme number and four integer fields from
 * Global.Settings into its controls. On OK it writes them back, keeping the old value for any
 * unusable number, then saves the settings and rebuilds the colour schema. Cancel closes without
 * touching Settings.
 */
using System;
using System.Windows.Forms;

namespace Dordaren {
   /// <summary>
   /// Form bearbeitet/&uuml;bernimmt die Anzeige-Einstellungen
   /// </summary>
   public partial class FormAnzeige : Form {

      /// <summary>
      /// Eingabefilter der Zahlenfelder setzen
      /// </summary>
      public FormAnzeige() {
         InitializeComponent();
         // The same ClassUtilities KeyPress handler is attached to all four numeric boxes. The
         // colour scheme uses radio buttons, so it needs no input filter.
         textBoxOsziSize.KeyPress += new KeyPressEventHandler(ClassUtilities.onlyints);
         textBoxScaleTicksSmall.KeyPress += new KeyPressEventHandler(ClassUtilities.onlyints);
         textBoxScaleTicksBig.KeyPress += new KeyPressEventHandler(ClassUtilities.onlyints);
         textBoxScaleTicksLength.KeyPress += new KeyPressEventHandler(ClassUtilities.onlyints);
      }

      /// <summary>
      /// Fenster laden
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void FormAnzeige_Load(object sender, EventArgs e) {
         // Farbschema: 1 = Tag, 2 = Nebel, 3 = Nacht
         radioButtonTag.Checked = GlobalData.Global.Settings.lastColorChema == 1;
         // A stored value outside 1..3 leaves all three buttons unchecked.
         radioButtonNebel.Checked = GlobalData.Global.Settings.lastColorChema == 2;
         radioButtonNacht.Checked = GlobalData.Global.Settings.lastColorChema == 3;

         textBoxOsziSize.Text = GlobalData.Global.Settings.iOsziSize_pixels.ToString();
         textBoxScaleTicksSmall.Text = GlobalData.Global.Settings.iScaleTicks_small_mm.ToString();
         textBoxScaleTicksBig.Text = GlobalData.Global.Settings.iScaleTicks_big_mm.ToString();
         textBoxScaleTicksLength.Text = GlobalData.Global.Settings.iScaleTicks_length_using_bigticks_mm.ToString();
      }

      /// <summary>
      /// OK Button gedrückt: Einstellungen speichern und das Farbschema neu aufbauen
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonOK_Click(object sender, EventArgs e) {
         // If no button is checked, none of the three tests fires, so lastColorChema keeps its
         // previous value.
         if (radioButtonTag.Checked)
            GlobalData.Global.Settings.lastColorChema = 1;
         if (radioButtonNebel.Checked)
            GlobalData.Global.Settings.lastColorChema = 2;
         if (radioButtonNacht.Checked)
            GlobalData.Global.Settings.lastColorChema = 3;

         // Leere oder unbrauchbare Felder behalten den bisherigen Wert
         GlobalData.Global.Settings.iOsziSize_pixels = PositiveInt(textBoxOsziSize, GlobalData.Global.Settings.iOsziSize_pixels);
         GlobalData.Global.Settings.iScaleTicks_small_mm = PositiveInt(textBoxScaleTicksSmall, GlobalData.Global.Settings.iScaleTicks_small_mm);
         GlobalData.Global.Settings.iScaleTicks_big_mm = PositiveInt(textBoxScaleTicksBig, GlobalData.Global.Settings.iScaleTicks_big_mm);
         GlobalData.Global.Settings.iScaleTicks_length_using_bigticks_mm = PositiveInt(textBoxScaleTicksLength, GlobalData.Global.Settings.iScaleTicks_length_using_bigticks_mm);

         // Only the OK path reaches these calls. Cancel closes through the DialogResult.Cancel set
         // in the designer and skips both.
         GlobalData.Global.Settings.SaveSettings();
         GlobalData.Global.ColorSchemaInit();

         // Lets the caller of ShowDialog see that the settings were accepted.
         this.DialogResult = DialogResult.OK;
         this.Close();
      }

      private static int PositiveInt(TextBox box, int oldValue) {
         // oldValue is passed to ToInt as its fallback, and a parsed result of 0 or below is
         // replaced by oldValue too. For example, "0" with an old value of 50 yields 50.
         int value = ClassUtilities.ToInt(box.Text, oldValue);
         return (value > 0) ? value : oldValue;
      }
   }
}
