/*
 * Runs the main window of a sonar viewer, which shows a depth plot, a scale and an oszi view side
 * by side. A 1 ms timer polls channel 1 and 2 records from a background CommunicationThread and
 * hands matched records to the three views, to an optional serial or UDP export, and to file
 * writing while save is set. Almost all state is shared through GlobalData.Global and its
 * Settings, which the dialogs opened from the menus also change. A 500 ms timer refreshes the
 * status labels, sets the sonar up once over SynTcpCom and opens or closes the GPS and export
 * ports. A 2 s timer requests a reconnect when channel 1 goes silent, and Load must run first
 * because it creates the views, starts the thread and enters replay mode.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using Microsoft.Win32;

using Dordaren.Classes;
using Dordaren.Properties;
using Communication;

namespace Dordaren
{
	/// <summary>
	/// Summary description for FormMain.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Ctrl+M in FormMain_KeyDown cycles through these styles as Normal, then
		/// NoBorderButMenues, then NoBorderNoMenues, then back to Normal, and Locate lays the
		/// picture boxes out from the current value.
		/// </summary>
		private enum SonarWinStyle {Normal, NoBorderButMenues, NoBorderNoMenues}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Datei;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Aufzeichnung_Starten;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Aufzeichnung_Stoppen;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Aufzeichnung_Laden;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Einstellungen;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Anzeige;
		private System.Windows.Forms.ToolStripMenuItem TSMI_ImportExport;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Wiedergabe;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Wiedergabe_aktivieren;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Wiedergabe_deaktivieren;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Hilfe;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Echolot;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Help;
		private System.Windows.Forms.ToolStripMenuItem TSM_Info_ueber;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Timer timerTCP;
		private System.Windows.Forms.ToolStripStatusLabel TSSLCPULoad;
		private System.Windows.Forms.Timer timerCPULoad;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem TSMI_Beenden;

		private Communication.CommunicationThread comThread;
		private System.Windows.Forms.ToolStripMenuItem TSMI_GPS;
		private System.Windows.Forms.ToolStripStatusLabel TSSLVerstärkung1;
		private System.Windows.Forms.ToolStripStatusLabel TSSLVerstärkung2;
		private System.Windows.Forms.ToolStripStatusLabel TSSLGPS;
		private System.Windows.Forms.PictureBox pictureBoxOszi;
		private System.Windows.Forms.PictureBox pictureBoxScale;
		private ClassTiefenplot tiefenPlot;
		/// <summary>
		/// Holds the latest record of each channel at indexes 1 and 2. A set dataAvailable flag
		/// marks a record that has been read but not yet drawn, and it blocks the next Receive for
		/// that channel until the flag is cleared.
		/// </summary>
		private ClassSonarData sonarData = new ClassSonarData();
		PictureBox pictureBoxTiefenplot;
		private ClassGPS_COM gpsCOM;
		private ClassImportExPort importExport;
		private System.Diagnostics.EventLog eventLog1;
		private ToolStripStatusLabel TSSL_Contrast;
		private ClassOszi oszi;
		private ClassScale scale;
		private ToolStripStatusLabel TSSL_Brightness;
		private System.Windows.Forms.Timer timerSaveStopp;
		/// <summary>
		/// Counts the channel 1 records read since the last 2 s timerCPULoad tick. A count of zero
		/// at that tick means nothing arrived, and a reconnect is requested.
		/// </summary>
		private long cpuLoadAktiv = 0;
		/// <summary>
		/// Counts the channel 1 reads that returned no record.
		/// </summary>
		private long cpuLoadSleep = 0;
		/// <summary>
		/// Counts timerTCP ticks and is reset every 2 s.
		/// </summary>
		private long tickcount = 0;
		private System.Windows.Forms.Timer timer500ms;
		private ToolStripStatusLabel TSSLConnected;
		private ToolStripStatusLabel TSSLAufzeichnung;
		/// <summary>
		/// Counts consecutive 500 ms ticks without a new GPS value, and the GPS label is blanked
		/// once this exceeds 4.
		/// </summary>
		private int ticks_without_gps = 0;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem TSMI_Speicherpfad;
		private ToolStripMenuItem TSMI_AktuellerSpeicherpfad;

		private SonarWinStyle winStyle = SonarWinStyle.Normal;
		/// <summary>
		/// Holds the window state from before the borderless styles, restored when Ctrl+M returns
		/// to Normal.
		/// </summary>
		private FormWindowState lastWinState = FormWindowState.Normal;
		private ToolTip toolTip;

		/// <summary>
		/// Builds the designer controls, then records the starting window state so that Ctrl+M can
		/// return to it later.
		/// </summary>
		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			lastWinState = this.WindowState;

			// These three styles make the form paint only in WM_PAINT and into an off-screen
			// buffer, which avoids flicker from a separate background erase.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
		}

		/// <summary>
		/// The components container owns the four timers. Disposing it stops them, and the base
		/// class disposes the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates the menus, the status strip, the three picture boxes and four timers, all of
		/// which are enabled at creation, with timerTCP at a 1 ms interval. KeyPreview lets
		/// FormMain_KeyDown see keys before the focused control does, and AllowDrop lets folder
		/// drops reach DragEnter and DragDrop.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.TSMI_Datei = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Aufzeichnung_Starten = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Aufzeichnung_Stoppen = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Aufzeichnung_Laden = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.TSMI_Beenden = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Einstellungen = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Anzeige = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_GPS = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_ImportExport = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Echolot = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.TSMI_Speicherpfad = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Wiedergabe = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Wiedergabe_aktivieren = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Wiedergabe_deaktivieren = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Hilfe = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMI_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.TSM_Info_ueber = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.TSSLAufzeichnung = new System.Windows.Forms.ToolStripStatusLabel();
			this.TSSLVerstärkung1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.TSSLVerstärkung2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.TSSLGPS = new System.Windows.Forms.ToolStripStatusLabel();
			this.TSSL_Contrast = new System.Windows.Forms.ToolStripStatusLabel();
			this.TSSL_Brightness = new System.Windows.Forms.ToolStripStatusLabel();
			this.TSSLConnected = new System.Windows.Forms.ToolStripStatusLabel();
			this.TSSLCPULoad = new System.Windows.Forms.ToolStripStatusLabel();
			this.timerTCP = new System.Windows.Forms.Timer(this.components);
			this.timerCPULoad = new System.Windows.Forms.Timer(this.components);
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.eventLog1 = new System.Diagnostics.EventLog();
			this.timerSaveStopp = new System.Windows.Forms.Timer(this.components);
			this.pictureBoxScale = new System.Windows.Forms.PictureBox();
			this.pictureBoxTiefenplot = new System.Windows.Forms.PictureBox();
			this.pictureBoxOszi = new System.Windows.Forms.PictureBox();
			this.timer500ms = new System.Windows.Forms.Timer(this.components);
			this.TSMI_AktuellerSpeicherpfad = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStripMain.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTiefenplot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOszi)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStripMain
			// 
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.TSMI_Datei,
				this.TSMI_Einstellungen,
				this.TSMI_Wiedergabe,
				this.TSMI_Hilfe});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(992, 24);
			this.menuStripMain.TabIndex = 1;
			this.menuStripMain.Text = "menuStripMain";
			// 
			// TSMI_Datei
			// 
			this.TSMI_Datei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.TSMI_Aufzeichnung_Starten,
				this.TSMI_Aufzeichnung_Stoppen,
				this.TSMI_Aufzeichnung_Laden,
				this.toolStripSeparator1,
				this.TSMI_Beenden});
			this.TSMI_Datei.Name = "TSMI_Datei";
			this.TSMI_Datei.Size = new System.Drawing.Size(44, 20);
			this.TSMI_Datei.Text = "Datei";
			// 
			// TSMI_Aufzeichnung_Starten
			// 
			this.TSMI_Aufzeichnung_Starten.Name = "TSMI_Aufzeichnung_Starten";
			this.TSMI_Aufzeichnung_Starten.Size = new System.Drawing.Size(215, 22);
			this.TSMI_Aufzeichnung_Starten.Text = "Aufzeichnung starten (F5)";
			this.TSMI_Aufzeichnung_Starten.Click += new System.EventHandler(this.TSMI_Aufzeichnung_Starten_Click);
			// 
			// TSMI_Aufzeichnung_Stoppen
			// 
			this.TSMI_Aufzeichnung_Stoppen.Enabled = false;
			this.TSMI_Aufzeichnung_Stoppen.Name = "TSMI_Aufzeichnung_Stoppen";
			this.TSMI_Aufzeichnung_Stoppen.Size = new System.Drawing.Size(215, 22);
			this.TSMI_Aufzeichnung_Stoppen.Text = "Aufzeichnung stoppen (F6)";
			this.TSMI_Aufzeichnung_Stoppen.Click += new System.EventHandler(this.TSMI_Aufzeichnung_Stoppen_Click);
			// 
			// TSMI_Aufzeichnung_Laden
			// 
			this.TSMI_Aufzeichnung_Laden.Enabled = false;
			this.TSMI_Aufzeichnung_Laden.Name = "TSMI_Aufzeichnung_Laden";
			this.TSMI_Aufzeichnung_Laden.Size = new System.Drawing.Size(215, 22);
			this.TSMI_Aufzeichnung_Laden.Text = "Aufzeichnung laden";
			this.TSMI_Aufzeichnung_Laden.Click += new System.EventHandler(this.TSMI_Aufzeichnung_Laden_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(212, 6);
			// 
			// TSMI_Beenden
			// 
			this.TSMI_Beenden.Image = global::Dordaren.Properties.Resources.Exit;
			this.TSMI_Beenden.Name = "TSMI_Beenden";
			this.TSMI_Beenden.Size = new System.Drawing.Size(215, 22);
			this.TSMI_Beenden.Text = "Beenden (Alt+F4)";
			this.TSMI_Beenden.Click += new System.EventHandler(this.TSMI_Beenden_Click);
			// 
			// TSMI_Einstellungen
			// 
			this.TSMI_Einstellungen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.TSMI_Anzeige,
				this.TSMI_GPS,
				this.TSMI_ImportExport,
				this.TSMI_Echolot,
				this.toolStripSeparator2,
				this.TSMI_Speicherpfad});
			this.TSMI_Einstellungen.Name = "TSMI_Einstellungen";
			this.TSMI_Einstellungen.Size = new System.Drawing.Size(82, 20);
			this.TSMI_Einstellungen.Text = "Einstellungen";
			// 
			// TSMI_Anzeige
			// 
			this.TSMI_Anzeige.Name = "TSMI_Anzeige";
			this.TSMI_Anzeige.Size = new System.Drawing.Size(213, 22);
			this.TSMI_Anzeige.Text = "Anzeige (F2)";
			this.TSMI_Anzeige.Click += new System.EventHandler(this.TSMI_Anzeige_Click);
			// 
			// TSMI_GPS
			// 
			this.TSMI_GPS.Name = "TSMI_GPS";
			this.TSMI_GPS.Size = new System.Drawing.Size(213, 22);
			this.TSMI_GPS.Text = "GPS (F3)";
			this.TSMI_GPS.Click += new System.EventHandler(this.TSMI_GPS_Click);
			// 
			// TSMI_ImportExport
			// 
			this.TSMI_ImportExport.Name = "TSMI_ImportExport";
			this.TSMI_ImportExport.Size = new System.Drawing.Size(213, 22);
			this.TSMI_ImportExport.Text = "Import/ Export";
			this.TSMI_ImportExport.Click += new System.EventHandler(this.TSMI_ImportExport_Click);
			// 
			// TSMI_Echolot
			// 
			this.TSMI_Echolot.Name = "TSMI_Echolot";
			this.TSMI_Echolot.Size = new System.Drawing.Size(213, 22);
			this.TSMI_Echolot.Text = "Echolot (F4)";
			this.TSMI_Echolot.Click += new System.EventHandler(this.TSMI_Echolot_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(210, 6);
			// 
			// TSMI_Speicherpfad
			// 
			this.TSMI_Speicherpfad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.TSMI_AktuellerSpeicherpfad});
			this.TSMI_Speicherpfad.Name = "TSMI_Speicherpfad";
			this.TSMI_Speicherpfad.Size = new System.Drawing.Size(213, 22);
			this.TSMI_Speicherpfad.Text = "Datenspeicherpfad ändern";
			// 
			// TSMI_Wiedergabe
			// 
			this.TSMI_Wiedergabe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.TSMI_Wiedergabe_aktivieren,
				this.TSMI_Wiedergabe_deaktivieren});
			this.TSMI_Wiedergabe.Name = "TSMI_Wiedergabe";
			this.TSMI_Wiedergabe.Size = new System.Drawing.Size(77, 20);
			this.TSMI_Wiedergabe.Text = "Wiedergabe";
			// 
			// TSMI_Wiedergabe_aktivieren
			// 
			this.TSMI_Wiedergabe_aktivieren.Name = "TSMI_Wiedergabe_aktivieren";
			this.TSMI_Wiedergabe_aktivieren.Size = new System.Drawing.Size(144, 22);
			this.TSMI_Wiedergabe_aktivieren.Text = "aktivieren";
			this.TSMI_Wiedergabe_aktivieren.Click += new System.EventHandler(this.TSMI_Wiedergabe_aktivieren_Click);
			// 
			// TSMI_Wiedergabe_deaktivieren
			// 
			this.TSMI_Wiedergabe_deaktivieren.Enabled = false;
			this.TSMI_Wiedergabe_deaktivieren.Name = "TSMI_Wiedergabe_deaktivieren";
			this.TSMI_Wiedergabe_deaktivieren.Size = new System.Drawing.Size(144, 22);
			this.TSMI_Wiedergabe_deaktivieren.Text = "deaktivieren";
			this.TSMI_Wiedergabe_deaktivieren.Click += new System.EventHandler(this.TSMI_Wiedergabe_deaktivieren_Click);
			// 
			// TSMI_Hilfe
			// 
			this.TSMI_Hilfe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.TSMI_Help,
				this.TSM_Info_ueber});
			this.TSMI_Hilfe.Name = "TSMI_Hilfe";
			this.TSMI_Hilfe.Size = new System.Drawing.Size(40, 20);
			this.TSMI_Hilfe.Text = "Hilfe";
			// 
			// TSMI_Help
			// 
			this.TSMI_Help.Name = "TSMI_Help";
			this.TSMI_Help.Size = new System.Drawing.Size(215, 22);
			this.TSMI_Help.Text = "Tastenbelegung (F1)";
			this.TSMI_Help.Click += new System.EventHandler(this.TSMI_Help_Click);
			// 
			// TSM_Info_ueber
			// 
			this.TSM_Info_ueber.Name = "TSM_Info_ueber";
			this.TSM_Info_ueber.Size = new System.Drawing.Size(215, 22);
			this.TSM_Info_ueber.Text = "Info über dordaren.SONAR";
			this.TSM_Info_ueber.Click += new System.EventHandler(this.TSM_Info_ueber_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.TSSLAufzeichnung,
				this.TSSLVerstärkung1,
				this.TSSLVerstärkung2,
				this.TSSLGPS,
				this.TSSL_Contrast,
				this.TSSL_Brightness,
				this.TSSLConnected,
				this.TSSLCPULoad});
			this.statusStrip1.Location = new System.Drawing.Point(0, 694);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1047, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 4;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// TSSLAufzeichnung
			// 
			this.TSSLAufzeichnung.AutoSize = false;
			this.TSSLAufzeichnung.BackColor = System.Drawing.SystemColors.Control;
			this.TSSLAufzeichnung.Name = "TSSLAufzeichnung";
			this.TSSLAufzeichnung.Size = new System.Drawing.Size(129, 17);
			this.TSSLAufzeichnung.Text = "Aufzeichnung angehalten";
			// 
			// TSSLVerstärkung1
			// 
			this.TSSLVerstärkung1.AutoSize = false;
			this.TSSLVerstärkung1.Margin = new System.Windows.Forms.Padding(15, 3, 0, 2);
			this.TSSLVerstärkung1.Name = "TSSLVerstärkung1";
			this.TSSLVerstärkung1.Size = new System.Drawing.Size(180, 17);
			this.TSSLVerstärkung1.Text = "Verstärkung 1: ---";
			this.TSSLVerstärkung1.Click += new System.EventHandler(this.TSSLVerstärkung1_Click);
			// 
			// TSSLVerstärkung2
			// 
			this.TSSLVerstärkung2.AutoSize = false;
			this.TSSLVerstärkung2.Margin = new System.Windows.Forms.Padding(15, 3, 0, 2);
			this.TSSLVerstärkung2.Name = "TSSLVerstärkung2";
			this.TSSLVerstärkung2.RightToLeftAutoMirrorImage = true;
			this.TSSLVerstärkung2.Size = new System.Drawing.Size(180, 17);
			this.TSSLVerstärkung2.Text = "Verstärkung 2: ---";
			this.TSSLVerstärkung2.Click += new System.EventHandler(this.TSSLVerstärkung2_Click);
			// 
			// TSSLGPS
			// 
			this.TSSLGPS.AutoSize = false;
			this.TSSLGPS.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
			this.TSSLGPS.Name = "TSSLGPS";
			this.TSSLGPS.Size = new System.Drawing.Size(186, 17);
			this.TSSLGPS.Text = "GPS   R: _______.__  H: _______.__";
			this.TSSLGPS.Click += new System.EventHandler(this.TSSLGPS_Click);
			// 
			// TSSL_Contrast
			// 
			this.TSSL_Contrast.AutoSize = false;
			this.TSSL_Contrast.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
			this.TSSL_Contrast.Name = "TSSL_Contrast";
			this.TSSL_Contrast.Size = new System.Drawing.Size(80, 17);
			this.TSSL_Contrast.Text = "Kontrast: 1";
			// 
			// TSSL_Brightness
			// 
			this.TSSL_Brightness.AutoSize = false;
			this.TSSL_Brightness.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
			this.TSSL_Brightness.Name = "TSSL_Brightness";
			this.TSSL_Brightness.Size = new System.Drawing.Size(90, 17);
			this.TSSL_Brightness.Text = "Helligkeit: 100%";
			// 
			// TSSLConnected
			// 
			this.TSSLConnected.AutoSize = false;
			this.TSSLConnected.Name = "TSSLConnected";
			this.TSSLConnected.Size = new System.Drawing.Size(17, 17);
			this.TSSLConnected.Text = "C";
			// 
			// TSSLCPULoad
			// 
			this.TSSLCPULoad.Margin = new System.Windows.Forms.Padding(50, 3, 0, 2);
			this.TSSLCPULoad.Name = "TSSLCPULoad";
			this.TSSLCPULoad.Size = new System.Drawing.Size(58, 17);
			this.TSSLCPULoad.Text = "CPU-Load:";
			// 
			// timerTCP
			// 
			this.timerTCP.Enabled = true;
			this.timerTCP.Interval = 1;
			this.timerTCP.Tick += new System.EventHandler(this.timerTCP_Tick);
			// 
			// timerCPULoad
			// 
			this.timerCPULoad.Enabled = true;
			this.timerCPULoad.Interval = 2000;
			this.timerCPULoad.Tick += new System.EventHandler(this.timerCPULoad_Tick);
			// 
			// eventLog1
			// 
			this.eventLog1.SynchronizingObject = this;
			// 
			// timerSaveStopp
			// 
			this.timerSaveStopp.Enabled = true;
			this.timerSaveStopp.Interval = 500;
			this.timerSaveStopp.Tick += new System.EventHandler(this.timerSaveStopp_Tick);
			// 
			// pictureBoxScale
			// 
			this.pictureBoxScale.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBoxScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxScale.Location = new System.Drawing.Point(830, 19);
			this.pictureBoxScale.Name = "pictureBoxScale";
			this.pictureBoxScale.Size = new System.Drawing.Size(81, 575);
			this.pictureBoxScale.TabIndex = 9;
			this.pictureBoxScale.TabStop = false;
			this.pictureBoxScale.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
			this.pictureBoxScale.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			// 
			// pictureBoxTiefenplot
			// 
			this.pictureBoxTiefenplot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxTiefenplot.Location = new System.Drawing.Point(0, 19);
			this.pictureBoxTiefenplot.Name = "pictureBoxTiefenplot";
			this.pictureBoxTiefenplot.Size = new System.Drawing.Size(833, 575);
			this.pictureBoxTiefenplot.TabIndex = 0;
			this.pictureBoxTiefenplot.TabStop = false;
			this.pictureBoxTiefenplot.WaitOnLoad = true;
			this.pictureBoxTiefenplot.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
			this.pictureBoxTiefenplot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			// 
			// pictureBoxOszi
			// 
			this.pictureBoxOszi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxOszi.Location = new System.Drawing.Point(908, 19);
			this.pictureBoxOszi.Name = "pictureBoxOszi";
			this.pictureBoxOszi.Size = new System.Drawing.Size(108, 575);
			this.pictureBoxOszi.TabIndex = 3;
			this.pictureBoxOszi.TabStop = false;
			this.pictureBoxOszi.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
			this.pictureBoxOszi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			// 
			// timer500ms
			// 
			this.timer500ms.Enabled = true;
			this.timer500ms.Interval = 500;
			this.timer500ms.Tick += new System.EventHandler(this.timer500ms_Tick);
			// 
			// TSMI_AktuellerSpeicherpfad
			// 
			this.TSMI_AktuellerSpeicherpfad.Name = "TSMI_AktuellerSpeicherpfad";
			this.TSMI_AktuellerSpeicherpfad.Size = new System.Drawing.Size(152, 22);
			this.TSMI_AktuellerSpeicherpfad.Click += new System.EventHandler(this.TSMI_AktuellerSpeicherpfad_Click);
			// 
			// FormMain
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(992, 716);
			this.Controls.Add(this.menuStripMain);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.pictureBoxScale);
			this.Controls.Add(this.pictureBoxTiefenplot);
			this.Controls.Add(this.pictureBoxOszi);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStripMain;
			this.MinimumSize = new System.Drawing.Size(400, 400);
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "dordaren.SONAR";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTiefenplot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOszi)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// A message filter that reacts to a WM_KEYDOWN for the Control key by opening a non-modal
		/// FormSetttingsGPS and storing the key in LastKeyMessage. Returning false lets every
		/// message continue to its normal dispatch.
		/// </summary>
		class MyFilter : IMessageFilter
		{
			public int LastKeyMessage = 0;
			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg == 0x100)     //WM_KEYDOWN
					if ((Int32)m.WParam == (int)Keys.ControlKey)
					{
						FormSetttingsGPS f = new FormSetttingsGPS();
						f.Show();
						this.LastKeyMessage = (int)Keys.ControlKey;
					}
				return false;
			}
		}

		/// <summary>
		/// The order of steps matters here. The colour schema is initialised before SetColors reads
		/// it. The three views are created before the stored window bounds are applied, because
		/// that resize raises SizeChanged and PictureInit does nothing while tiefenPlot is still
		/// null.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			// The views do not exist yet at this point, so this only positions the picture boxes.
			this.Locate();

			GlobalData.Global.ColorSchemaInit();
			this.SetColors();

			// Item 0 of the status strip is TSSLAufzeichnung.
			this.statusStrip1.Items[0].Text = "Aufzeichnung angehalten";

			this.TSSLAufzeichnung.BackColor = GlobalData.Global.colorYellow;
			this.TSSLConnected.BackColor = GlobalData.Global.colorRed;

			// The label shows the contrast of channel 1 and channel 2, for example "Kontrast:
			// 3/5".
			this.TSSL_Contrast.Text = "Kontrast: " + GlobalData.Global.Settings.iContrast[1].ToString() + "/" + GlobalData.Global.Settings.iContrast[2].ToString();

			tiefenPlot = new ClassTiefenplot(pictureBoxTiefenplot);
			oszi = new ClassOszi(pictureBoxOszi);
			scale = new ClassScale(pictureBoxScale);
			Top = GlobalData.Global.Settings.iWindow_Xpos;
			Left = GlobalData.Global.Settings.iWindow_Ypos;
			Width = GlobalData.Global.Settings.iWindow_Xsize;
			Height = GlobalData.Global.Settings.iWindow_ysize;

			// Both channels active selects 3, the dual display. Only channel 1 active selects 1.
			// Every other case selects 2, including the case where neither channel is active.
			if(GlobalData.Global.Settings.ch1_Aktiv && GlobalData.Global.Settings.ch2_Aktiv)
				GlobalData.Global.Channel = 3;
			else
				if(GlobalData.Global.Settings.ch1_Aktiv)
				GlobalData.Global.Channel = 1;
			else
				GlobalData.Global.Channel = 2;

			GlobalData.Global.smoothedDepth[1] = 0;
			GlobalData.Global.smoothedDepth[2] = 0;

			// A port whose feature is off is marked as initialized, so timer500ms_Tick never opens
			// it. An active port is marked as not initialized, so the first 500 ms tick calls
			// InitPort on it.
			if(GlobalData.Global.Settings.gps.activ)
				GlobalData.Global.gpsPortInitialized = false;
			else
				GlobalData.Global.gpsPortInitialized = true;
			if(GlobalData.Global.Settings.import_Export.activ)
				GlobalData.Global.importExPortInitialized = false;
			else
				GlobalData.Global.importExPortInitialized = true;

			// Setting the delays to 1 ms makes the depth tooltip from pictureBox_MouseMove appear
			// with no wait.
			toolTip = new ToolTip();
			toolTip.ReshowDelay = 1;
			toolTip.InitialDelay = 1;
			toolTip.ShowAlways = true;
			toolTip.AutoPopDelay = 100;

			// The thread is a background thread, so it does not keep the process alive after the
			// window closes. The UI thread reaches it only through RXPipeCount, Receive,
			// GetReplayPermille and ForceReconnect.
			this.comThread = new CommunicationThread();
			ThreadStart start = new ThreadStart(this.comThread.Run);
			Thread workerThread = new Thread(start);
			workerThread.IsBackground = true;
			workerThread.Start();

			this.gpsCOM = new ClassGPS_COM();
			this.importExport = new ClassImportExPort();

			timerTCP.Interval = 1;
			timerTCP.Start();

			TSMI_AktuellerSpeicherpfad.Text = GlobalData.Global.Settings.DirectoryProcessdata;

			// Startup ends in replay mode: the sonar is stopped, the recording label shows replay
			// progress and the menus are set for that state.
			TSMI_Wiedergabe_aktivieren_Click(sender, e);

			this.Text = "dordaren.SONAR - VIEWER";
		}

		/// <summary>
		/// Stacks the three boxes from the right edge of the client area: the oszi, a one-pixel
		/// gap, the scale, another gap, and then the depth plot filling the rest. With the designer
		/// sizes (client 992x716, menu 24, status 22), each box is 716 - 22 - 24 = 670 pixels high.
		/// </summary>
		private void Locate()
		{
			int menuH, statusstripH, formH, clientH, formW, clientW;

			menuH = this.menuStripMain.Size.Height;
			statusstripH = this.statusStrip1.Size.Height;
			formH = this.Size.Height;
			clientH = this.ClientSize.Height;

			formW = this.Size.Width;
			clientW = this.ClientSize.Width;

			// Normal and NoBorderButMenues produce the same layout here and differ only in the
			// border and window state that FormMain_KeyDown sets.
			switch(winStyle)
			{
				case SonarWinStyle.Normal:
					this.MainMenuStrip.Visible = true;
					this.statusStrip1.Visible = true;

					this.pictureBoxTiefenplot.Top = menuH;
					this.pictureBoxScale.Top = menuH;
					this.pictureBoxOszi.Top = menuH;

					this.pictureBoxTiefenplot.Height = clientH - statusstripH - menuH;
					this.pictureBoxScale.Height = clientH - statusstripH - menuH;
					this.pictureBoxOszi.Height = clientH - statusstripH - menuH;

			break;
				case SonarWinStyle.NoBorderButMenues:
					this.MainMenuStrip.Visible = true;
					this.statusStrip1.Visible = true;

					this.pictureBoxTiefenplot.Top = menuH;
					this.pictureBoxOszi.Top = menuH;
					this.pictureBoxScale.Top = menuH;

					this.pictureBoxTiefenplot.Height = clientH - statusstripH - menuH;
					this.pictureBoxScale.Height = clientH - statusstripH - menuH;
					this.pictureBoxOszi.Height = clientH - statusstripH - menuH;
				break;

				case SonarWinStyle.NoBorderNoMenues:
					this.MainMenuStrip.Visible = false;
					this.statusStrip1.Visible = false;

					this.pictureBoxTiefenplot.Top = 0;
					this.pictureBoxOszi.Top = 0;
					this.pictureBoxScale.Top = 0;

					this.pictureBoxTiefenplot.Height = clientH;
					this.pictureBoxScale.Height = clientH;
					this.pictureBoxOszi.Height = clientH;
					break;
			}
			// For example, with iOsziSize_pixels 108, ScaleSize 81 and client width 992, the oszi
			// starts at 992 - 1 - 108 = 883 and the scale at 883 - 1 - 81 = 801. The depth plot
			// then gets a width of 801.
			this.pictureBoxOszi.Width = GlobalData.Global.Settings.iOsziSize_pixels;
			this.pictureBoxOszi.Left = clientW - 1 - pictureBoxOszi.Width;

			this.pictureBoxScale.Width = GlobalData.Global.ScaleSize;
			this.pictureBoxScale.Left = pictureBoxOszi.Left - 1 - pictureBoxScale.Width;

			this.pictureBoxTiefenplot.Width = pictureBoxScale.Left;
			this.pictureBoxTiefenplot.Left = 0;
		}

		/// <summary>
		/// Reads every colour from GlobalData.Global, so ColorSchemaInit must run first whenever
		/// brightness or the schema changes. The recording label becomes green in replay, red while
		/// saving and yellow otherwise, and replay takes precedence over save.
		/// </summary>
		private void SetColors()
		{
			this.BackColor = GlobalData.Global.backColor;
			this.pictureBoxTiefenplot.BackColor =  GlobalData.Global.plot_Back;
			this.pictureBoxOszi.BackColor =  GlobalData.Global.plot_Back;
			this.pictureBoxScale.BackColor =  GlobalData.Global.plot_Back;
         
			this.statusStrip1.BackColor = GlobalData.Global.backColor;
			this.TSSLAufzeichnung.ForeColor = GlobalData.Global.textColor;
			TSSLConnected.ForeColor = GlobalData.Global.textColor;
			if(GlobalData.Global.replay)
				TSSLAufzeichnung.BackColor = GlobalData.Global.colorGreen;
			else
				if(GlobalData.Global.save)
				TSSLAufzeichnung.BackColor = GlobalData.Global.colorRed;
			else
				TSSLAufzeichnung.BackColor = GlobalData.Global.colorYellow;

			TSSLVerstärkung1.ForeColor = GlobalData.Global.textColor;
			TSSLVerstärkung2.ForeColor = GlobalData.Global.textColor;
			TSSLGPS.ForeColor = GlobalData.Global.textColor;
			TSSL_Brightness.ForeColor = GlobalData.Global.textColor;
			TSSL_Contrast.ForeColor = GlobalData.Global.textColor;
			TSSLCPULoad.ForeColor = GlobalData.Global.textColor;

			this.menuStripMain.BackColor = GlobalData.Global.backColor;
			this.TSMI_Datei.ForeColor = GlobalData.Global.textColor;
			this.TSMI_Einstellungen.ForeColor = GlobalData.Global.textColor;
			this.TSMI_Wiedergabe.ForeColor = GlobalData.Global.textColor;
			this.TSMI_Hilfe.ForeColor = GlobalData.Global.textColor;
		
		}


		/// <summary>
		/// Keys reach this handler even when a picture box has focus, because KeyPreview is set.
		/// </summary>
		private void FormMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Space:
					// In replay mode, Space toggles the pause. Otherwise it queues a marker event,
					// but only when at least one channel is active.
					if (GlobalData.Global.replay)
					{
						if(GlobalData.Global.replay_pause)
							GlobalData.Global.replay_pause = false;
						else
							GlobalData.Global.replay_pause = true;
					}
					else
					{
						if (!GlobalData.Global.Settings.ch1_Aktiv && !GlobalData.Global.Settings.ch2_Aktiv)
							break;

						// A marker is queued only while the event state is Idle, so a second press
						// before the state returns to Idle is dropped. The counter and the
						// NewValue state are set together.
						if(GlobalData.Global.intEventState == GlobalData.Global.EventState.Idle)
						{
							GlobalData.Global.intEvent = GlobalData.Global.Event.Marker;
							GlobalData.Global.eventCounter++;
							GlobalData.Global.intEventState = GlobalData.Global.EventState.NewValue;
						}

					}
					break;
				// Keys 1, 2 and 3 switch to channel 1, channel 2 or the dual display, but only if
				// the needed channels are active. Each view then re-selects its channel.
				case Keys.D1:
					if(GlobalData.Global.Settings.ch1_Aktiv)
					{
						GlobalData.Global.Channel = 1;
						this.tiefenPlot.ChannelSelect();
						this.oszi.ChannelSelect();
						this.scale.ChannelSelect();
					}
					break;
				case Keys.D2:
					if(GlobalData.Global.Settings.ch2_Aktiv)
					{
						GlobalData.Global.Channel = 2;
						this.tiefenPlot.ChannelSelect();
						this.oszi.ChannelSelect();
						this.scale.ChannelSelect();
					}
					break;
				case Keys.D3:
					if(GlobalData.Global.Settings.ch1_Aktiv && GlobalData.Global.Settings.ch2_Aktiv)
					{
						GlobalData.Global.Channel = 3;
						this.tiefenPlot.ChannelSelect();
						this.oszi.ChannelSelect();
						this.scale.ChannelSelect();
					}
					break;
				case Keys.M : // ctrl-M
					if(e.Control)
					{
						switch(this.winStyle)
						{
							case SonarWinStyle.Normal:
								lastWinState = this.WindowState;
								this.winStyle = SonarWinStyle.NoBorderButMenues;
								// The window passes through Normal before becoming Maximized, so
								// that the maximize takes effect with the new borderless style.
								// The resulting size change raises SizeChanged, and PictureInit
								// then re-lays out the boxes.
								this.WindowState = FormWindowState.Normal;
								this.FormBorderStyle = FormBorderStyle.None;
								this.WindowState = FormWindowState.Maximized; 
								break;
							case SonarWinStyle.NoBorderButMenues:
								// The window size does not change in this step, so Locate is
								// called directly to hide the menu and status strips and stretch
								// the boxes.
								this.winStyle = SonarWinStyle.NoBorderNoMenues;
								this.Locate();
								break;
							case SonarWinStyle.NoBorderNoMenues:
								// Restores the window state saved when leaving Normal, together
								// with the sizable border.
								winStyle = SonarWinStyle.Normal;
								this.WindowState = lastWinState; 
								this.FormBorderStyle = FormBorderStyle.Sizable;
							break;
						}
					}
					break;
				case Keys.F1:
					TSMI_Help_Click(sender, e);
					break;
				case Keys.F2:
					TSMI_Anzeige_Click(sender, e);
					break;
				case Keys.F3:
					TSMI_GPS_Click(sender, e);
					break;
				case Keys.F4:
					// F4, F5 and F6 are ignored or accepted depending on whether saving is
					// running, matching the menu items they mirror.
					if(!GlobalData.Global.save)
					TSMI_Echolot_Click(sender, e);
					break;
				case Keys.F5:
					if(!GlobalData.Global.save)
					this.TSMI_Aufzeichnung_Starten_Click(sender, e);
					break;
				case Keys.F6:
					if(GlobalData.Global.save)
					this.TSMI_Aufzeichnung_Stoppen_Click(sender, e);
					break;
				case Keys.F7:
					// F7 and F8 toggle their flag and save the settings at once.
					GlobalData.Global.Settings.bSmoothDepth = !GlobalData.Global.Settings.bSmoothDepth; 
					GlobalData.Global.Settings.SaveSettings();
					break;
				case Keys.F8:
					GlobalData.Global.Settings.bDrawDepth = !GlobalData.Global.Settings.bDrawDepth; 
					GlobalData.Global.Settings.SaveSettings();
					break;
				case Keys.F9:
					// Channel 3 lowers both contrasts. Each contrast stops at 1, so a value of 1
					// stays at 1.
					if((GlobalData.Global.Channel == 1) || (GlobalData.Global.Channel == 3))
					{
						if(GlobalData.Global.Settings.iContrast[1] > 1)
							GlobalData.Global.Settings.iContrast[1]--;
					}
					if((GlobalData.Global.Channel == 2) || (GlobalData.Global.Channel == 3))
					{
						if(GlobalData.Global.Settings.iContrast[2] > 1)
							GlobalData.Global.Settings.iContrast[2]--;
					}
					GlobalData.Global.Settings.SaveSettings();
					this.TSSL_Contrast.Text = "Kontrast: " + GlobalData.Global.Settings.iContrast[1].ToString() + "/" + GlobalData.Global.Settings.iContrast[2].ToString();
					break;
				case Keys.F10:
					if((GlobalData.Global.Channel == 1) || (GlobalData.Global.Channel == 3))
					{
						// Any value of 64 or less is incremented, so the highest value this key
						// can reach is 65.
						if(GlobalData.Global.Settings.iContrast[1] <= 64)
							GlobalData.Global.Settings.iContrast[1]++;
					}
					if((GlobalData.Global.Channel == 2) || (GlobalData.Global.Channel == 3))
					{
						if(GlobalData.Global.Settings.iContrast[2] <= 64)
							GlobalData.Global.Settings.iContrast[2]++;
					}
					GlobalData.Global.Settings.SaveSettings();
					this.TSSL_Contrast.Text = "Kontrast: " + GlobalData.Global.Settings.iContrast[1].ToString() + "/" + GlobalData.Global.Settings.iContrast[2].ToString();
					// Keeps F10 from its default handling, in which it would activate the menu
					// bar.
					e.SuppressKeyPress = true;
					break;
				case Keys.F11:
					// Brightness moves in steps of 10 within 0 to 100. F11 needs at least 10 and
					// F12 at most 90, so at 90 one F12 press gives 100 and the next is ignored.
					// Every change recomputes the colours, repaints them and forces the pictures
					// to re-initialise.
					if(GlobalData.Global.brightness >= 10)
					{
						GlobalData.Global.brightness -= 10;
						GlobalData.Global.ColorSchemaInit();
						this.SetColors();
						this.PictureInit(true);
						this.TSSL_Brightness.Text = "Helligkeit: " + GlobalData.Global.brightness.ToString() + " %";
					}
					break;
				case Keys.F12:
					if(GlobalData.Global.brightness <= 90)
					{
						GlobalData.Global.brightness += 10;
						GlobalData.Global.ColorSchemaInit();
						this.SetColors();
						this.PictureInit(true);
						this.TSSL_Brightness.Text = "Helligkeit: " + GlobalData.Global.brightness.ToString() + " %";
					}
					break;
				}
		}

		private void InitializeControls()
		{
			this.Locate();
		}

		/// <summary>
		/// Lays the boxes out again and re-initialises the three views. A minimized window is
		/// skipped because its client area would give the boxes no height.
		/// </summary>
		private void PictureInit(bool force)
		{
			// Die automatische Skalierung in InitializeComponent kann die Größe schon vor
			// FormMain_Load ändern (z.B. unter Mono), dann gibt es die Ansichten noch nicht.
			if(this.WindowState != FormWindowState.Minimized && tiefenPlot != null)
			{
				this.Locate();

				// Drops any record that has been read but not yet drawn, so nothing sized for the
				// old layout is drawn into the new pictures.
				sonarData.dataAvailable[1] = false;
				sonarData.dataAvailable[2] = false;

				// Only the depth plot receives the force flag.
				tiefenPlot.PicturesInit(force);
				scale.PicturesInit();
				oszi.PicturesInit();
			}
		}


		private void FormMain_SizeChanged(object sender, System.EventArgs e)
		{
			// Replaces the cached scale points with four empty rows, so no points computed for the
			// old size remain.
			GlobalData.Global.scalePoints = new int[4][];
			this.PictureInit(false);
		}

		/// <summary>
		/// Runs every 2 s. If no channel 1 record arrived since the last run, tryToReconnect is
		/// set, and the 500 ms tick then shows the connection label in red. Both counters then
		/// start again from zero.
		/// </summary>
		private void timerCPULoad_Tick(object sender, System.EventArgs e)
		{
			this.TSSLCPULoad.Text = "";
			if(this.cpuLoadAktiv == 0)
				GlobalData.Global.tryToReconnect = true;
			this.cpuLoadAktiv = 0;
			this.tickcount = 0;
		}


		/// <summary>
		/// Pulls at most one record per channel per tick. In dual mode it pairs the two records by
		/// sequence number before drawing, while in single mode it draws as soon as the active
		/// channel has a record. Each drawn frame also goes to the enabled exports and, while
		/// saving, to file.
		/// </summary>
		private void timerTCP_Tick(object sender, System.EventArgs e)
		{
			this.tickcount++;
			// This return happens before Stop, so the timer keeps ticking while run is false.
			if(!GlobalData.Global.run)
				return;

			// The timer is stopped while the work runs and started again at the end, so no new
			// tick starts in between.
			this.timerTCP.Stop();

			// A changed address set in FormEcholot makes the communication thread reconnect.
			if(FormEcholot.HasIPaddressChanged())
				this.comThread.ForceReconnect = true;

			if(comThread.RXPipeCount(1) <= 20)
			{
				this.menuStripMain.BackColor = GlobalData.Global.backColor;
			}

			// The plot count rises by one, up to 10, while more than 10 channel 1 records are
			// waiting. It falls by one, down to 0, when none are waiting; for example, 9 goes to
			// 10 and then stays there.
			if(comThread.RXPipeCount(1) > 10)
			{
				if(GlobalData.Global.multipleplotcount <= 9)
					GlobalData.Global.multipleplotcount++;
			}
			else if(comThread.RXPipeCount(1) == 0 && GlobalData.Global.multipleplotcount > 0)
				GlobalData.Global.multipleplotcount--;

			// Receive is only called once the previous record has been consumed. Only channel 1
			// reads feed the CPU-load counters.
			if(!sonarData.dataAvailable[1])
			{
				sonarData.GetValues(comThread.Receive(1), 1);
				if(sonarData.dataAvailable[1])
					this.cpuLoadAktiv++;
				else
					this.cpuLoadSleep++;
			}

			// A record read for an inactive channel is dropped straight away, so it is never
			// drawn.
			if(!GlobalData.Global.Settings.ch1_Aktiv)
				sonarData.dataAvailable[1] = false;

			if(!sonarData.dataAvailable[2])
			{
				sonarData.GetValues(comThread.Receive(2), 2);
			}

			if(!GlobalData.Global.Settings.ch2_Aktiv)
				sonarData.dataAvailable[2] = false;

			if(GlobalData.Global.Settings.ch1_Aktiv && GlobalData.Global.Settings.ch2_Aktiv)
			{
				if(sonarData.dataAvailable[1] && sonarData.dataAvailable[2])
				{
					// falls Daten asyncron
					if(sonarData.seqNo[1] > sonarData.seqNo[2])
						sonarData.dataAvailable[2] = false; // Datensatz ch2 löschen
					else
						if(sonarData.seqNo[2] > sonarData.seqNo[1])
						sonarData.dataAvailable[1] = false; // Datensatz ch1 löschen
					else // wenn nicht asyncron dann darstellen
					{
						// The combined view is transformed and drawn first, then channel 2, then
						// channel 1, in the same order for all three views.
						sonarData.TransformValues(3);

						tiefenPlot.DrawValues(sonarData, 3);
						tiefenPlot.DrawValues(sonarData, 2);
						tiefenPlot.DrawValues(sonarData, 1);

						scale.DrawValues(sonarData, 3);
						scale.DrawValues(sonarData, 2);
						scale.DrawValues(sonarData, 1);
				
						oszi.DrawValues(sonarData, 3);
						oszi.DrawValues(sonarData, 2);
						oszi.DrawValues(sonarData, 1);

						double d1 = sonarData.analyzeDepth[1];
						double d2 = sonarData.analyzeDepth[2];

						if(GlobalData.Global.Settings.import_Export.activ)
						{
							// The format uses the invariant culture, so the decimal separator is a
							// dot. Each depth is written twice with three decimals; for example,
							// 12.3456 becomes "12.346".
							string s = string.Format(System.Globalization.CultureInfo.InvariantCulture, "ADM     {0}  {1:0.000} {2:0.000} {3:0.000} {4:0.000} \r\n", GlobalData.Global.frameCounter, d1, d1, d2, d2);
							this.importExport.sendDataRS232(s);
						}

						// changed for dual sonar
						if(GlobalData.Global.Settings.import_Export.qinsy_activ)
							this.importExport.sendDataUDP(d1, d2);

						// Both flags are cleared so the next ticks fetch a new pair.
						sonarData.dataAvailable[1] = false;
						sonarData.dataAvailable[2] = false;

						if(GlobalData.Global.save)
							sonarData.WriteDataToFile(3);
					}
				}
			}
			else // nur ein Channel aktived
			{
				// Channel 1 is used unless channel 2 is the active one. When neither channel is
				// active, the flag for channel 1 has already been cleared, so nothing is drawn.
				int c = 1;
				if(GlobalData.Global.Settings.ch2_Aktiv)
					c = 2;

				if(sonarData.dataAvailable[c])
				{
					sonarData.TransformValues(c);
					tiefenPlot.DrawValues(sonarData, c);
					scale.DrawValues(sonarData, c);
					oszi.DrawValues(sonarData, c);

					sonarData.dataAvailable[c] = false;

					// The inactive channel reports a depth of 0 to both exports.
					double d1, d2;
					if(c == 1)
					{
						d1 = sonarData.analyzeDepth[1];
						d2 = 0;
					}
					else
					{
						d1 = 0;
						d2 = sonarData.analyzeDepth[2];
					}

					if(GlobalData.Global.Settings.import_Export.activ)
					{
						string s = string.Format(System.Globalization.CultureInfo.InvariantCulture, "ADM     {0}  {1:0.000} {2:0.000} {3:0.000} {4:0.000} \r\n", GlobalData.Global.frameCounter, d1, d1, d2, d2);
						this.importExport.sendDataRS232(s);
					}

					// changed for dual sonar!
					if(GlobalData.Global.Settings.import_Export.qinsy_activ)
						this.importExport.sendDataUDP(d1, d2);

					if(GlobalData.Global.save)
						sonarData.WriteDataToFile(c);
				}
			}
			this.timerTCP.Start();
		}

		/// <summary>
		/// The branches first set the items by save, replay and run. The last five assignments then
		/// fix the recording and replay items regardless of branch: only Laden stays enabled, while
		/// Echolot, Beenden and Speicherpfad still follow save.
		/// </summary>
		private void ManageMenuItems()
		{
			if(GlobalData.Global.save) // startet am Sonar
			{
				this.TSMI_Aufzeichnung_Starten.Enabled = false;
				this.TSMI_Aufzeichnung_Stoppen.Enabled = true;
				this.TSMI_Aufzeichnung_Laden.Enabled = false;

				this.TSMI_Wiedergabe_aktivieren.Enabled = false;
				this.TSMI_Wiedergabe_deaktivieren.Enabled = false;
				this.TSMI_Echolot.Enabled = false;
				this.TSMI_Beenden.Enabled = false;
				TSMI_Speicherpfad.Enabled = false;
				this.TSSLAufzeichnung.BackColor = GlobalData.Global.colorRed;
			}
			else // wenn nicht gestartet
			{
				this.TSSLAufzeichnung.BackColor = SystemColors.Control;
				TSMI_Echolot.Enabled = true;
				TSMI_Beenden.Enabled = true;
				TSMI_Speicherpfad.Enabled = true;

				if(GlobalData.Global.replay) // wenn Wiedergabe an haben wir nur Stop
				{
					this.TSMI_Aufzeichnung_Starten.Enabled = false;
					this.TSMI_Aufzeichnung_Stoppen.Enabled = false;
					this.TSMI_Aufzeichnung_Laden.Enabled = true;

					this.TSMI_Wiedergabe_aktivieren.Enabled = false;
					this.TSMI_Wiedergabe_deaktivieren.Enabled = true;
				}
				else // wenn die Wiedergabe aus ist dann haben wir nur Start
				{
					if(GlobalData.Global.run)
					{
						this.TSMI_Aufzeichnung_Starten.Enabled = true;

						this.TSMI_Aufzeichnung_Stoppen.Enabled = false;
						this.TSMI_Aufzeichnung_Laden.Enabled = false;

						this.TSMI_Wiedergabe_aktivieren.Enabled = true;
						this.TSMI_Wiedergabe_deaktivieren.Enabled = false;
					}
					else // wenn echolot nicht aktived
					{
						this.TSMI_Aufzeichnung_Starten.Enabled = true;
						this.TSMI_Aufzeichnung_Stoppen.Enabled = false;
						this.TSMI_Aufzeichnung_Laden.Enabled = true;

						this.TSMI_Wiedergabe_aktivieren.Enabled = false;
						this.TSMI_Wiedergabe_deaktivieren.Enabled = true;
					}
				}
			}

			// geändert 04.04.2007 wiederaufzeichnung nicht erlaubt
			this.TSMI_Aufzeichnung_Starten.Enabled = false;
			this.TSMI_Aufzeichnung_Stoppen.Enabled = false;
			this.TSMI_Aufzeichnung_Laden.Enabled = true;

			this.TSMI_Wiedergabe_aktivieren.Enabled = false;
			this.TSMI_Wiedergabe_deaktivieren.Enabled = false;
		}

		/// <summary>
		/// Returns at once, so neither the menu item nor F5 starts a recording.
		/// </summary>
		private void TSMI_Aufzeichnung_Starten_Click(object sender, System.EventArgs e)
		{
			// geändert 04.04.2007 wiederaufzeichnung nicht erlaubt
			return;
		}

		private void TSMI_Aufzeichnung_Stoppen_Click(object sender, System.EventArgs e)
		{
			// geändert 04.04.2007 wiederaufzeichnung nicht erlaubt
			return;
		}

		/// <summary>
		/// The folder dialog opens at the stored playback path. Cancelling leaves the settings
		/// untouched, while OK saves the new path before the folder is checked.
		/// </summary>
		private void TSMI_Aufzeichnung_Laden_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog d = new FolderBrowserDialog();
			d.SelectedPath = GlobalData.Global.Settings.PlaybackPath;

			DialogResult result = d.ShowDialog(this);

			if(result != DialogResult.OK)    // Idle
				return;

			GlobalData.Global.Settings.PlaybackPath = d.SelectedPath;
			GlobalData.Global.Settings.SaveSettings();

			this.Aufzeichnung_Laden();
		}

		/// <summary>
		/// A drop is offered only in replay mode, and only when the first dropped item is an
		/// existing directory. In every other case the effect stays None, so DragDrop is not
		/// raised.
		/// </summary>
		private void FormMain_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop, false)) // data typ filedrop
			{
				string[] sa = (string[])e.Data.GetData(DataFormats.FileDrop);
				if(GlobalData.Global.replay) // muss im replay modus sein
				{
					if(System.IO.Directory.Exists(sa[0])) // Directoy muss existieren
					{
						e.Effect = DragDropEffects.All;
					}
				}
			}
		}


		/// <summary>
		/// Only the first dropped path is used, and it is saved as the playback path before
		/// loading.
		/// </summary>
		private void FormMain_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string[] sa = (string[])e.Data.GetData(DataFormats.FileDrop);
			GlobalData.Global.Settings.PlaybackPath = sa[0];
			GlobalData.Global.Settings.SaveSettings();

			this.Aufzeichnung_Laden();
		}

		/// <summary>
		/// The folder is accepted if it holds ch1.dat or ch2.dat, joined with a backslash, so "rec"
		/// is checked as "rec\ch1.dat". Acceptance only sets NewPlayerFile; the actual loading
		/// happens elsewhere.
		/// </summary>
		private void Aufzeichnung_Laden()
		{
			if(File.Exists(GlobalData.Global.Settings.PlaybackPath + "\\ch1.dat") || File.Exists(GlobalData.Global.Settings.PlaybackPath + "\\ch2.dat"))
			{
				GlobalData.Global.NewPlayerFile = true;
			}
			else
			{
				MessageBox.Show("Der Ordner enthält keine gültigen Daten");
			}

		}

		/// <summary>
		/// Uses the same dialog pattern as loading, and also shows the chosen folder as the text of
		/// the menu item.
		/// </summary>
		private void TSMI_AktuellerSpeicherpfad_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog d = new FolderBrowserDialog();
			d.SelectedPath = GlobalData.Global.Settings.DirectoryProcessdata;

			DialogResult result = d.ShowDialog(this);

			if(result != DialogResult.OK)    // Idle
				return;

			GlobalData.Global.Settings.DirectoryProcessdata = d.SelectedPath;
			GlobalData.Global.Settings.SaveSettings();

			TSMI_AktuellerSpeicherpfad.Text = GlobalData.Global.Settings.DirectoryProcessdata;
		}

		#region "Start-Stop Menuitems"

		private void TSMI_Beenden_Click(object sender, System.EventArgs e)
		{
			// Closing raises FormClosed, which stops the sonar and saves the window bounds.
			this.Close();
		}

		private void TSMI_GPS_Click(object sender, System.EventArgs e)
		{
			FormSetttingsGPS f = new FormSetttingsGPS();
			f.ShowDialog();
		}

		private void TSMI_ImportExport_Click(object sender, System.EventArgs e)
		{
			FormImportExPort f = new FormImportExPort();
			f.ShowDialog();
		}

		private void TSMI_Anzeige_Click(object sender, System.EventArgs e)
		{
			// After the display dialog closes, the colours are applied again and the pictures are
			// forced to re-initialise.
			FormAnzeige f = new FormAnzeige();
			f.ShowDialog();
			this.SetColors();
			this.PictureInit(true);
		}

		private void TSM_Info_ueber_Click(object sender, System.EventArgs e)
		{
			AboutBoxInfo f = new AboutBoxInfo();
			f.ShowDialog();
		}

		/// <summary>
		/// Turns saving off and replay on, clears the pause and stops the sonar, so only recorded
		/// data is shown.
		/// </summary>
		private void TSMI_Wiedergabe_aktivieren_Click(object sender, System.EventArgs e)
		{
			GlobalData.Global.save = false;
			GlobalData.Global.replay = true;
			GlobalData.Global.replay_pause = false;

			SynTcpCom.SonarCom sc = new SynTcpCom.SonarCom();
			sc.SonarStop();

			this.statusStrip1.Items[0].Text = "Wiedergabe [0%]";
			this.SetColors();
			this.ManageMenuItems();

		}

		/// <summary>
		/// Leaves replay and starts the sonar again, so live data flows.
		/// </summary>
		private void TSMI_Wiedergabe_deaktivieren_Click(object sender, System.EventArgs e)
		{
			GlobalData.Global.save = false;
			GlobalData.Global.replay = false;

			SynTcpCom.SonarCom sc = new SynTcpCom.SonarCom();
			sc.SonarStart();
			this.statusStrip1.Items[0].Text = "Aufzeichnung angehalten";
			
			this.SetColors();
			this.ManageMenuItems();
		}

		private void TSMI_Echolot_Click(object sender, System.EventArgs e)
		{
			FormEcholot f = new FormEcholot();
			f.ShowDialog();

			// Only a dialog that was not cancelled makes the views re-select their channel and
			// resets the dual-channel synchronisation.
			if(f.DialogResult != DialogResult.Cancel)
			{
				this.tiefenPlot.ChannelSelect();
				this.oszi.ChannelSelect();
				this.scale.ChannelSelect();
				this.sonarData.dataSynchronized = false; // hier die synchronisation wieder löschen
			}
		}
		#endregion
		private void TSMI_Help_Click(object sender, EventArgs e)
		{
			FormHelp f = new FormHelp();
			f.ShowDialog();
		}

		/// <summary>
		/// Every 500 ms, the label blinks between green and the background colour in replay, and
		/// between yellow and the background colour when idle. While saving it is left unchanged.
		/// </summary>
		private void timerSaveStopp_Tick(object sender, EventArgs e)
		{
			if(GlobalData.Global.replay)
			{
				if(TSSLAufzeichnung.BackColor == GlobalData.Global.colorGreen)
					TSSLAufzeichnung.BackColor = GlobalData.Global.backColor;
				else
					TSSLAufzeichnung.BackColor = GlobalData.Global.colorGreen;
			}
			else
			{
				if(!GlobalData.Global.save)
				{
					if(TSSLAufzeichnung.BackColor == GlobalData.Global.colorYellow)
						TSSLAufzeichnung.BackColor = GlobalData.Global.backColor;
					else
						TSSLAufzeichnung.BackColor = GlobalData.Global.colorYellow;
				}
			}
		}

		/// <summary>
		/// Stops itself for the duration of its work and restarts at the end, so a message box
		/// shown here does not cause overlapping ticks.
		/// </summary>
		private void timer500ms_Tick(object sender, EventArgs e)
		{
			this.timer500ms.Stop();

			if(GlobalData.Global.replay)
			{
				// The thread reports progress in permille; for example, 437 is shown as
				// "Wiedergabe [43.7%]".
				this.statusStrip1.Items[0].Text = 
					string.Format(System.Globalization.CultureInfo.InvariantCulture, "Wiedergabe [{0:0.0}%]", 
					((float)this.comThread.GetReplayPermille() / 10));
			}

			// The connection label is green in replay, or when no reconnect is pending, and red
			// otherwise.
			if(GlobalData.Global.replay || !GlobalData.Global.tryToReconnect)
			{
				this.TSSLConnected.BackColor = GlobalData.Global.colorGreen;
			}
			else
				this.TSSLConnected.BackColor = GlobalData.Global.colorRed;

			// A new GPS value is shown and then marked Idle, so each value counts only once.
			if(GlobalData.Global.gpsData.gps_state2 == GlobalData.Global.GPS_State.NewValue)
			{
				this.TSSLGPS.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "GPS   R: {0:0.00} H: {1:0.00}", GlobalData.Global.gpsData.ceast, GlobalData.Global.gpsData.cnorth);
				GlobalData.Global.gpsData.gps_state2 = GlobalData.Global.GPS_State.Idle;
				this.ticks_without_gps = 0;
			}
			else
			{
				this.ticks_without_gps++;
				// After five ticks without a value, about 2.5 s, the placeholder text returns.
				if(this.ticks_without_gps > 4)
				{
					this.ticks_without_gps = 0;
					this.TSSLGPS.Text = "GPS   R: _______.__  H: _______.__";
				}
			}


			// Runs the setup once: read versions, stop, send the configuration, then start. Each
			// later step runs only if the step before it succeeded, but a version error does not
			// stop the sequence.
			if(!GlobalData.Global.sonarInitialized)
			{
				SynTcpCom.SonarCom sc = new SynTcpCom.SonarCom();

				int tcpError = sc.GetSonarVersions(); // Hole Versionsinformation vom Sonar
				if (tcpError != 0)
				{
					MessageBox.Show("Fehler beim Lesen der Versionsinformationen des Sonars!");
				}

				tcpError = sc.SonarStop();
				if (tcpError != 0)
				{
					MessageBox.Show("Fehler beim Stoppen des Sonars!");
				}
				else
				{
					tcpError = sc.SonarSendConfig();

					if (tcpError != 0)
					{
						MessageBox.Show("Fehler beim Konfigurieren des Sonars!");
					}
					else
					{
						tcpError = sc.SonarStart();
						if (tcpError != 0)
						{
							MessageBox.Show("Fehler beim Starten des des Sonars!");
						}
					}
				}
				// The flag is set even after an error, so a failed setup is not retried by this
				// tick.
				GlobalData.Global.sonarInitialized = true;
			}

			// ClosePort is called on every tick while its feature is off.
			if(!GlobalData.Global.Settings.gps.activ)
				this.gpsCOM.ClosePort();

			if(!GlobalData.Global.Settings.import_Export.activ)
				this.importExport.ClosePort();

			if(GlobalData.Global.Settings.gps.activ && !GlobalData.Global.gpsPortInitialized)
			{
				// An empty string from InitPort means success. On failure the feature is switched
				// off and marked initialized, so the port is not opened again on each tick.
				string fehler = this.gpsCOM.InitPort();
				if(fehler.Length > 0)
				{
					MessageBox.Show(fehler);
					GlobalData.Global.Settings.gps.activ = false;
				}
				GlobalData.Global.gpsPortInitialized = true;
			}

			if(GlobalData.Global.Settings.import_Export.activ  && !GlobalData.Global.importExPortInitialized)
			{
				string fehler2 = this.importExport.InitPort();
				if(fehler2.Length > 0)
				{
					MessageBox.Show(fehler2);
					GlobalData.Global.Settings.import_Export.activ = false;
				}
				GlobalData.Global.importExPortInitialized = true;
			}


			// Sonarstatus
			string gainString, gainMode, gainATT;
			gainATT = "";
			// Gain modes 0 to 3 map to man, auto, man TGC and auto TGC, and any other value maps
			// to an empty text. For example, mode 1 with gain 40 and the attenuator on gives
			// "Verstärkung 1: auto 40% ATT".
			gainString = this.sonarData.Gain[1].ToString();
			switch(this.sonarData.GainMode[1])
			{
				case 0: 
					gainMode =  "man"; break;
				case 1:
					gainMode = "auto"; break;
				case 2:
					gainMode = "man TGC"; break;
				case 3:
					gainMode = "auto TGC"; break;
				default:
					gainMode = "";  break;
			}
			if(this.sonarData.Attenuator[1])
				gainATT = "ATT";

			this.TSSLVerstärkung1.Text = "Verstärkung 1: " + gainMode + " " + gainString + "% " + gainATT;

			gainATT = "";
			gainString = this.sonarData.Gain[2].ToString();
			switch(this.sonarData.GainMode[2])
			{
				case 0: 
					gainMode =  "man"; break;
				case 1:
					gainMode = "auto"; break;
				case 2:
					gainMode = "man TGC"; break;
				case 3:
					gainMode = "auto TGC"; break;
				default:
					gainMode = "";  break;
			}
			if(this.sonarData.Attenuator[2])
				gainATT = "ATT";
			
			this.TSSLVerstärkung2.Text = "Verstärkung 2: " + gainMode + " " + gainString + "% " + gainATT;


			this.timer500ms.Start();
		}

		/// <summary>
		/// Clicking either gain label opens the Echolot dialog, but only while not saving, the same
		/// rule as F4.
		/// </summary>
		private void TSSLVerstärkung1_Click(object sender, EventArgs e)
		{
			if(!GlobalData.Global.save)
				this.TSMI_Echolot_Click(sender, e);
		}

		private void TSSLVerstärkung2_Click(object sender, EventArgs e)
		{
			if(!GlobalData.Global.save)
				this.TSMI_Echolot_Click(sender, e);		
		}

		private void TSSLGPS_Click(object sender, EventArgs e)
		{
			this.TSMI_GPS_Click(sender, e);
		}

		/// <summary>
		/// Stops the sonar, then saves the window bounds. RestoreBounds is used when the window is
		/// minimized.
		/// </summary>
		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			SynTcpCom.SonarCom sc = new SynTcpCom.SonarCom();
			sc.SonarStop();
	
			// Minimiert liegt das Fenster außerhalb des Bildschirms, dann gilt die Lage davor
			Rectangle bounds = (this.WindowState == FormWindowState.Minimized) ? this.RestoreBounds : this.Bounds;
			// Top goes into iWindow_Xpos and Left into iWindow_Ypos, the same pairing
			// FormMain_Load reads back, so a change on one side needs the same change on the
			// other.
			GlobalData.Global.Settings.iWindow_Xpos = bounds.Top;
			GlobalData.Global.Settings.iWindow_Ypos = bounds.Left;
			GlobalData.Global.Settings.iWindow_Xsize = bounds.Width;
			GlobalData.Global.Settings.iWindow_ysize = bounds.Height;
			GlobalData.Global.Settings.SaveSettings();
		}

		private void pictureBox_MouseLeave(object sender, EventArgs e)
		{
			// hide tooltip
			PictureBox box = (PictureBox)sender;
			this.toolTip.Hide(box);
		}

		/// <summary>
		/// While the right button is held, shows the depth under the cursor, taken from the depth
		/// plot's Y mapping even over the scale or oszi box.
		/// </summary>
		private void pictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			System.Drawing.Point p;
			string msg;

			PictureBox box = (PictureBox)sender;

			if(e.Button == MouseButtons.Right)
			{
				p = box.PointToClient(Cursor.Position); // get current mouse cursor pos
				// For example, with a scaleMargin of 10 and the cursor at y 110, y is 100. The
				// tooltip appears only while y lies between 0 and drawPoints.
				int y = p.Y - GlobalData.Global.scaleMargin;
				int dY = GlobalData.Global.drawPoints;

				if((y >= 0) && y <= dY)
				{
					double depth = this.tiefenPlot.GetDepthFromYAxis(y);			

					msg = "Tiefe: " + System.Math.Round(depth,2) + "m";

					// The tooltip is offset by 15 and 10 pixels so that it does not sit under the
					// cursor.
					p.X += 15;
					p.Y += 10;
					this.toolTip.Show(msg, box, p);
				}
			}
			else  // hide tooltip
			{
				this.toolTip.Hide(box);
			}
		}



	}
}
