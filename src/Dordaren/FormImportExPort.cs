/*
 * Loads the import/export settings (serial port parameters plus a UDP port) from
 * GlobalData.Global.Settings.import_Export into the dialog's controls on load, and writes them
 * back when Apply or OK is pressed. OK runs the Apply handler first, so both buttons save and
 * re-arm the port in the same way before OK closes the dialog. SaveSettings persists the values
 * right away through Settings.SaveSettings.
 */
using System;
using System.Windows.Forms;

namespace Dordaren {
   /// <summary>
   /// Form bearbeitet/&uuml;bernimmt die Einstellungen der Tiefenausgabe (RS232 und QINSY)
   /// </summary>
   public partial class FormImportExPort : Form {

      public FormImportExPort() {
         InitializeComponent();
         textBoxQinsyPort.KeyPress += new KeyPressEventHandler(ClassUtilities.onlyints);
      }

      /// <summary>
      /// Fenster laden
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void FormImportExPort_Load(object sender, EventArgs e) {
         checkBoxActiv.Checked = GlobalData.Global.Settings.import_Export.activ;

         // Nur vorhandene Ports stehen zur Auswahl
         foreach (string portName in System.IO.Ports.SerialPort.GetPortNames()) {
            comboBoxPorts.Items.Add(portName);
         }
         // The saved port name is assigned as text after the list is filled, so it matches a
         // listed entry only if that port is present on this machine now.
         comboBoxPorts.Text = GlobalData.Global.Settings.import_Export.port;

         comboBoxBaudrate.Items.AddRange(new object[] { "2400", "4800", "9600", "14400", "19200", "38400", "57600", "115200" });
         // The stored integer is shown through ToString, so a saved 9600 matches the list entry
         // "9600".
         comboBoxBaudrate.Text = GlobalData.Global.Settings.import_Export.baudrate.ToString();

         comboBoxParity.Items.AddRange(new object[] { "none", "even", "odd", "mark", "space" });
         comboBoxParity.Text = GlobalData.Global.Settings.import_Export.parity;

         comboBoxDatabits.Items.AddRange(new object[] { "8", "7" });
         comboBoxDatabits.Text = GlobalData.Global.Settings.import_Export.dataBits.ToString();

         comboBoxStopBits.Items.AddRange(new object[] { "1", "2" });
         comboBoxStopBits.Text = GlobalData.Global.Settings.import_Export.stopBits.ToString();

         checkBoxQinsyActiv.Checked = GlobalData.Global.Settings.import_Export.qinsy_activ;
         textBoxQinsyPort.Text = GlobalData.Global.Settings.import_Export.qinsy_udp_port.ToString();
      }

      /// <summary>
      /// OK Button gedrückt
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonOK_Click(object sender, EventArgs e) {
         // Reusing the Apply handler keeps one save path; the dialog result is set only after the
         // settings have been written.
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
         SaveSettings();
         // Port mit den neuen Werten im 500ms-Timer neu öffnen
         if (GlobalData.Global.Settings.import_Export.activ) {
            // Clearing the flag only when output is active means that switching output off does
            // not trigger a reopen.
            GlobalData.Global.importExPortInitialized = false;
         }
      }

      /// <summary>
      /// Einstellungen speichern; nicht auswertbare Felder behalten den bisherigen Wert
      /// </summary>
      private void SaveSettings() {
         Dordaren.Classes.ClassSettings.Import_Export_Settings ie = GlobalData.Global.Settings.import_Export;

         ie.activ = checkBoxActiv.Checked;
         // Port and parity are stored as raw text with no check, so an empty combo box stores an
         // empty string.
         ie.port = comboBoxPorts.Text;
         // ToInt falls back to the current value, e.g. text "abc" with a stored baudrate of 9600
         // keeps 9600.
         ie.baudrate = ClassUtilities.ToInt(comboBoxBaudrate.Text, ie.baudrate);
         ie.parity = comboBoxParity.Text;
         ie.dataBits = ClassUtilities.ToInt(comboBoxDatabits.Text, ie.dataBits);
         ie.stopBits = ClassUtilities.ToInt(comboBoxStopBits.Text, ie.stopBits);
         ie.qinsy_activ = checkBoxQinsyActiv.Checked;
         ie.qinsy_udp_port = ClassUtilities.ToInt(textBoxQinsyPort.Text, ie.qinsy_udp_port);

         // Assigning ie back makes the edits take effect even if Import_Export_Settings is a value
         // type, where ie would be a copy.
         GlobalData.Global.Settings.import_Export = ie;
         GlobalData.Global.Settings.SaveSettings();
      }
   }
}
