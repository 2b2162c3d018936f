/*
 * Edits the GPS settings held in GlobalData.Global.Settings.gps. Load copies the serial port
 * parameters, the GKK system index and the WGS 84 and Bessel numbers into the controls, and Apply
 * or OK writes them back and persists them. Each of the eleven numeric fields carries a bool
 * validity flag in its Tag. do_paramcheck recomputes these flags when a field is validated or
 * mouse capture changes on the form or a group box, colours bad fields red, and enables OK and
 * Apply only when every flag is true. While the form is open, a timer shows the latest GPS frame
 * and north/east values from GlobalData.Global.gpsData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Globalization;

namespace Dordaren {
   /// <summary>
   /// Form bearbeitet/&uuml;bernimmt neue GPS-Einstellungen
   /// </summary>
   public partial class FormSetttingsGPS : Form {

      /// <summary>
      /// Eingabefilter und Prüfstatus der Eingabefelder setzen
      /// </summary>
      public FormSetttingsGPS() {
         InitializeComponent();
         // The key filter limits what can be typed into each numeric field. Text can still arrive
         // by paste or from Load, so do_paramcheck still checks every value.
         textBox_eawgs.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_efwgs.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_eabes.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_efbes.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_edm.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_edx.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_edy.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_edz.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_eex.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_eey.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
         textBox_eez.KeyPress += new KeyPressEventHandler(ClassUtilities.onlydoubles);
               
         // do_paramcheck casts every Tag to bool, so each Tag must hold a bool before the first
         // check runs. Starting all of them as true treats the designer defaults and loaded values
         // as valid until a check says otherwise.
         textBox_eawgs.Tag = true;
         textBox_efwgs.Tag = true;
         textBox_eabes.Tag = true;
         textBox_efbes.Tag = true;
         textBox_edm.Tag = true;
         textBox_edx.Tag = true;
         textBox_edy.Tag = true;
         textBox_edz.Tag = true;
         textBox_eex.Tag = true;
         textBox_eey.Tag = true;
         textBox_eez.Tag = true;
         buttonOK.Enabled = true;
         buttonUse.Enabled = true;
      }

      /// <summary>
      /// Fenster laden
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void FormSetttingsGPS_Load(object sender, EventArgs e) {
         checkBoxActiv.Checked = GlobalData.Global.Settings.gps.activ;


         // When no serial port exists, the port list stays empty and the stored port name is not
         // shown. Saving then stores the empty combo box text as the port.
         String[] PortNames = System.IO.Ports.SerialPort.GetPortNames();
         if (PortNames.Length > 0) {
            for (int C1 = 0; C1 < PortNames.Length; C1++) {
               comboBoxPorts.Items.Add(PortNames[C1]);
            }

            // On a drop-down list, setting Text picks the entry whose text matches the stored port
            // name. The same approach restores baud rate, parity, data bits and stop bits below.
            comboBoxPorts.Text = GlobalData.Global.Settings.gps.port;
         }

         comboBoxBaudrate.Items.Add("2400");
         comboBoxBaudrate.Items.Add("4800");
         comboBoxBaudrate.Items.Add("9600");
         comboBoxBaudrate.Items.Add("14400");
         comboBoxBaudrate.Items.Add("19200");
         comboBoxBaudrate.Items.Add("38400");
         comboBoxBaudrate.Items.Add("57600");
         comboBoxBaudrate.Items.Add("115200");
         // The stored integer is turned into a string so it can match one of the fixed entries,
         // for example 9600 becomes "9600".
         comboBoxBaudrate.Text = GlobalData.Global.Settings.gps.baudrate.ToString();

         comboBoxParity.Items.Add("none");
         comboBoxParity.Items.Add("even");
         comboBoxParity.Items.Add("odd");
         comboBoxParity.Items.Add("mark");
         comboBoxParity.Items.Add("space");
         comboBoxParity.Text = GlobalData.Global.Settings.gps.parity;

         comboBoxDatabits.Items.Add("8");
         comboBoxDatabits.Items.Add("7");
         comboBoxDatabits.Text = GlobalData.Global.Settings.gps.dataBits.ToString();

         comboBoxStopBits.Items.Add("1");
         comboBoxStopBits.Items.Add("2");
         comboBoxStopBits.Text = GlobalData.Global.Settings.gps.stopBits.ToString();


         // The four system entries come from the designer, so the stored index must lie between -1
         // and 3. A larger value makes the ComboBox throw ArgumentOutOfRangeException.
         comboBoxStreifen.SelectedIndex = GlobalData.Global.Settings.gps.estreifenIndex;
         // The numbers are written with the current culture's ToString. Unlike the tick handler,
         // this uses no fixed format.
         textBox_eawgs.Text = GlobalData.Global.Settings.gps.eawgs.ToString();
         textBox_efwgs.Text = GlobalData.Global.Settings.gps.efwgs.ToString();
         textBox_eabes.Text = GlobalData.Global.Settings.gps.eabes.ToString();
         textBox_efbes.Text = GlobalData.Global.Settings.gps.efbes.ToString();
         textBox_edm.Text = GlobalData.Global.Settings.gps.edm.ToString();
         textBox_edx.Text = GlobalData.Global.Settings.gps.edx.ToString();
         textBox_edy.Text = GlobalData.Global.Settings.gps.edy.ToString();
         textBox_edz.Text = GlobalData.Global.Settings.gps.edz.ToString();
         textBox_eex.Text = GlobalData.Global.Settings.gps.eex.ToString();
         textBox_eey.Text = GlobalData.Global.Settings.gps.eey.ToString();
         textBox_eez.Text = GlobalData.Global.Settings.gps.eez.ToString();

         textBoxGPSData.Text = GlobalData.Global.gpsData.Last_GPS_Frame;

         // This first display uses default formatting. From the first timer tick on, the tick
         // handler replaces it with two decimals.
         textBoxNorth.Text = GlobalData.Global.gpsData.cnorth.ToString();
         textBoxEast.Text = GlobalData.Global.gpsData.ceast.ToString();
      }

      /// <summary>
      /// OK Button gedrückt
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonOK_Click(object sender, EventArgs e) {
         // OK runs the same save-and-reset path as Apply, then closes the form.
         buttonUse_Click(sender, e);
         this.Close();
      }

      /// <summary>
      /// Uebernehmen Button gedrückt
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonUse_Click(object sender, EventArgs e) {

         SaveSettings();
         // GPS evtl. verändert?
         if (GlobalData.Global.Settings.gps.activ) {
            // Clearing this flag marks the port as not initialized after the settings may have
            // changed. When GPS is inactive, the flag is left untouched.
            GlobalData.Global.gpsPortInitialized = false;
         }
      }

      /// <summary>
      /// Neue GPS-Daten anzeigen
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void timerGPS_Data_Tick(object sender, EventArgs e) {
         // The timer is enabled in the designer and keeps the default interval, so this runs about
         // every 100 ms while the form exists.
         textBoxGPSData.Text = GlobalData.Global.gpsData.Last_GPS_Frame;
         if (GlobalData.Global.gpsData.Last_GPS_Frame != null) {
            // The invariant culture always gives a point as the decimal separator. For example,
            // 5312345.678 is shown as "5312345.68".
            textBoxNorth.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", GlobalData.Global.gpsData.cnorth);
            textBoxEast.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", GlobalData.Global.gpsData.ceast);
         } else {
            // With no frame received yet, the coordinates are cleared rather than showing stale or
            // zero values.
            textBoxNorth.Text = null;   
            textBoxEast.Text = null;
         }
      }

      /// <summary>
      /// Einstellungen speichern
      /// </summary>
      private void SaveSettings() {
         GlobalData.Global.Settings.gps.activ = checkBoxActiv.Checked;
         GlobalData.Global.Settings.gps.port = comboBoxPorts.Text;
         // Convert.ToInt32 relies on the combo box holding one of the numeric entries added in
         // Load.
         GlobalData.Global.Settings.gps.baudrate = Convert.ToInt32(comboBoxBaudrate.Text);
         GlobalData.Global.Settings.gps.parity = comboBoxParity.Text;
         GlobalData.Global.Settings.gps.dataBits = Convert.ToInt32(comboBoxDatabits.Text);
         GlobalData.Global.Settings.gps.stopBits = Convert.ToInt32(comboBoxStopBits.Text);

         // Text that cannot be read would be stored as 0 here; the check keeps OK and Apply
         // disabled while a field holds such text.
         GlobalData.Global.Settings.gps.eawgs = ClassUtilities.ToDouble(textBox_eawgs.Text, 0);
         GlobalData.Global.Settings.gps.efwgs = ClassUtilities.ToDouble(textBox_efwgs.Text, 0);
         // SelectedIndex is -1 when no system is chosen, and -1 is then stored as is.
         GlobalData.Global.Settings.gps.estreifenIndex = comboBoxStreifen.SelectedIndex;
         GlobalData.Global.Settings.gps.eabes = ClassUtilities.ToDouble(textBox_eabes.Text, 0);
         GlobalData.Global.Settings.gps.efbes = ClassUtilities.ToDouble(textBox_efbes.Text, 0);
         GlobalData.Global.Settings.gps.edm = ClassUtilities.ToDouble(textBox_edm.Text, 0);
         GlobalData.Global.Settings.gps.edx = ClassUtilities.ToDouble(textBox_edx.Text, 0);
         GlobalData.Global.Settings.gps.edy = ClassUtilities.ToDouble(textBox_edy.Text, 0);
         GlobalData.Global.Settings.gps.edz = ClassUtilities.ToDouble(textBox_edz.Text, 0);
         GlobalData.Global.Settings.gps.eex = ClassUtilities.ToDouble(textBox_eex.Text, 0);
         GlobalData.Global.Settings.gps.eey = ClassUtilities.ToDouble(textBox_eey.Text, 0);
         GlobalData.Global.Settings.gps.eez = ClassUtilities.ToDouble(textBox_eez.Text, 0);

         // Einstellungen speichern.
         GlobalData.Global.Settings.SaveSettings();
      }

      /// <summary>
      /// Eingaben prüfen
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void paramcheck_control(object sender, System.ComponentModel.CancelEventArgs e) {
         // The Validating handler never sets e.Cancel, so focus can leave a field that holds bad
         // input. The field is only marked red.
         do_paramcheck();
      }

      /// <summary>
      /// This handler is attached to MouseCaptureChanged of the form and of all four group boxes.
      /// It re-runs the check when the user clicks outside a text box.
      /// </summary>
      private void paramcheck_groupbox(object sender, EventArgs e) {
         do_paramcheck();   
      }

      private void do_paramcheck() {

         // The fallback for unreadable text differs by group. The four ellipsoid fields fall back
         // to -1, which the negative test below rejects. The seven Bessel shift and scale fields
         // fall back to NaN, because negative values are valid there. Example: "abc" in
         // textBox_efwgs gives -1, so its Tag becomes false.
         double d1 = ClassUtilities.ToDouble(textBox_eawgs.Text, -1);
         double d2 = ClassUtilities.ToDouble(textBox_efwgs.Text, -1);
         double d3 = ClassUtilities.ToDouble(textBox_eabes.Text, -1);
         double d4 = ClassUtilities.ToDouble(textBox_efbes.Text, -1);
         double d5 = ClassUtilities.ToDouble(textBox_edm.Text, double.NaN);
         double d6 = ClassUtilities.ToDouble(textBox_edx.Text, double.NaN);
         double d7 = ClassUtilities.ToDouble(textBox_edy.Text, double.NaN);
         double d8 = ClassUtilities.ToDouble(textBox_edz.Text, double.NaN);
         double d9 = ClassUtilities.ToDouble(textBox_eex.Text, double.NaN);
         double d10 = ClassUtilities.ToDouble(textBox_eey.Text, double.NaN);
         double d11 = ClassUtilities.ToDouble(textBox_eez.Text, double.NaN); 


         // All flags are set anew on each check, so a field corrected since the last check turns
         // white again and no longer blocks the buttons. Ellipsoid values must not be negative;
         // the datum values may be negative (see the defaults) but must be readable.
         textBox_eawgs.Tag = true;
         // Zero passes this test (0 >= 0). Only negative or unreadable values fail it.
         textBox_efwgs.Tag = d2 >= 0;
         textBox_eabes.Tag = d3 >= 0;
         textBox_efbes.Tag = d4 >= 0;
         textBox_edm.Tag = !double.IsNaN(d5);
         textBox_edx.Tag = !double.IsNaN(d6);
         textBox_edy.Tag = !double.IsNaN(d7);
         textBox_edz.Tag = !double.IsNaN(d8);
         textBox_eex.Tag = !double.IsNaN(d9);
         textBox_eey.Tag = !double.IsNaN(d10);
         textBox_eez.Tag = !double.IsNaN(d11);
         // textBox_eawgs was first set to true above and is cleared here. The result is the same
         // test as for the other ellipsoid fields: for example, "-2,5" gives d1 = -2.5, and the
         // field turns red.
         if (d1 < 0) {
            textBox_eawgs.Tag = false;
         } 
         if ((bool)textBox_eawgs.Tag == false) {
            textBox_eawgs.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_eawgs.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_efwgs.Tag == false) {
            textBox_efwgs.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_efwgs.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_eabes.Tag == false) {
            textBox_eabes.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_eabes.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_efbes.Tag == false) {
            textBox_efbes.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_efbes.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_edm.Tag == false) {
            textBox_edm.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_edm.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_edx.Tag == false) {
            textBox_edx.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_edx.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_edy.Tag == false) {
            textBox_edy.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_edy.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_edz.Tag == false) {
            textBox_edz.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_edz.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_eex.Tag == false) {
            textBox_eex.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_eex.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_eey.Tag == false) {
            textBox_eey.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_eey.BackColor = System.Drawing.Color.White;
         }
         if ((bool) textBox_eez.Tag == false) {
            textBox_eez.BackColor = System.Drawing.Color.Red;
         } else {
            textBox_eez.BackColor = System.Drawing.Color.White;
         }
         // Any single false flag disables OK. Because OK is the form's AcceptButton, Enter then no
         // longer saves either.
         buttonOK.Enabled = (bool) textBox_eawgs.Tag && (bool) textBox_efwgs.Tag && 
            (bool) textBox_eabes.Tag && (bool) textBox_efbes.Tag && 
            (bool) textBox_edm.Tag && (bool) textBox_edx.Tag && (bool) textBox_edy.Tag && (bool) textBox_edz.Tag &&
            (bool) textBox_eex.Tag && (bool) textBox_eey.Tag && (bool) textBox_eez.Tag;
         
         // Apply always follows OK, so both paths that save are blocked together.
         buttonUse.Enabled = buttonOK.Enabled;
      }
   }
}
