namespace Dordaren {
   partial class FormSetttingsGPS {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetttingsGPS));
         this.groupBoxPortSetting = new System.Windows.Forms.GroupBox();
         this.checkBoxActiv = new System.Windows.Forms.CheckBox();
         this.textBoxGPSData = new System.Windows.Forms.TextBox();
         this.label20 = new System.Windows.Forms.Label();
         this.textBoxEast = new System.Windows.Forms.TextBox();
         this.textBoxNorth = new System.Windows.Forms.TextBox();
         this.label7 = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
         this.label5 = new System.Windows.Forms.Label();
         this.comboBoxDatabits = new System.Windows.Forms.ComboBox();
         this.label4 = new System.Windows.Forms.Label();
         this.comboBoxParity = new System.Windows.Forms.ComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.comboBoxBaudrate = new System.Windows.Forms.ComboBox();
         this.label2 = new System.Windows.Forms.Label();
         this.comboBoxPorts = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.groupBoxWGS84 = new System.Windows.Forms.GroupBox();
         this.label22 = new System.Windows.Forms.Label();
         this.textBox_efwgs = new System.Windows.Forms.TextBox();
         this.label9 = new System.Windows.Forms.Label();
         this.textBox_eawgs = new System.Windows.Forms.TextBox();
         this.label8 = new System.Windows.Forms.Label();
         this.groupBoxGKK = new System.Windows.Forms.GroupBox();
         this.comboBoxStreifen = new System.Windows.Forms.ComboBox();
         this.label10 = new System.Windows.Forms.Label();
         this.groupBoxBessel = new System.Windows.Forms.GroupBox();
         this.label21 = new System.Windows.Forms.Label();
         this.textBox_eez = new System.Windows.Forms.TextBox();
         this.label17 = new System.Windows.Forms.Label();
         this.textBox_eey = new System.Windows.Forms.TextBox();
         this.label18 = new System.Windows.Forms.Label();
         this.textBox_eex = new System.Windows.Forms.TextBox();
         this.label19 = new System.Windows.Forms.Label();
         this.textBox_edz = new System.Windows.Forms.TextBox();
         this.label14 = new System.Windows.Forms.Label();
         this.textBox_edy = new System.Windows.Forms.TextBox();
         this.label15 = new System.Windows.Forms.Label();
         this.textBox_edx = new System.Windows.Forms.TextBox();
         this.label16 = new System.Windows.Forms.Label();
         this.textBox_edm = new System.Windows.Forms.TextBox();
         this.label13 = new System.Windows.Forms.Label();
         this.textBox_efbes = new System.Windows.Forms.TextBox();
         this.label12 = new System.Windows.Forms.Label();
         this.textBox_eabes = new System.Windows.Forms.TextBox();
         this.label11 = new System.Windows.Forms.Label();
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonUse = new System.Windows.Forms.Button();
         this.timerGPS_Data = new System.Windows.Forms.Timer(this.components);
         this.groupBoxPortSetting.SuspendLayout();
         this.groupBoxWGS84.SuspendLayout();
         this.groupBoxGKK.SuspendLayout();
         this.groupBoxBessel.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBoxPortSetting
         // 
         this.groupBoxPortSetting.Controls.Add(this.checkBoxActiv);
         this.groupBoxPortSetting.Controls.Add(this.textBoxGPSData);
         this.groupBoxPortSetting.Controls.Add(this.label20);
         this.groupBoxPortSetting.Controls.Add(this.textBoxEast);
         this.groupBoxPortSetting.Controls.Add(this.textBoxNorth);
         this.groupBoxPortSetting.Controls.Add(this.label7);
         this.groupBoxPortSetting.Controls.Add(this.label6);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxStopBits);
         this.groupBoxPortSetting.Controls.Add(this.label5);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxDatabits);
         this.groupBoxPortSetting.Controls.Add(this.label4);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxParity);
         this.groupBoxPortSetting.Controls.Add(this.label3);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxBaudrate);
         this.groupBoxPortSetting.Controls.Add(this.label2);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxPorts);
         this.groupBoxPortSetting.Controls.Add(this.label1);
         this.groupBoxPortSetting.Location = new System.Drawing.Point(12, 12);
         this.groupBoxPortSetting.Name = "groupBoxPortSetting";
         this.groupBoxPortSetting.Size = new System.Drawing.Size(536, 226);
         this.groupBoxPortSetting.TabIndex = 0;
         this.groupBoxPortSetting.TabStop = false;
         this.groupBoxPortSetting.Text = "Port Einstellungen";
         this.groupBoxPortSetting.MouseCaptureChanged += new System.EventHandler(this.paramcheck_groupbox);
         // 
         // checkBoxActiv
         // 
         this.checkBoxActiv.AutoSize = true;
         this.checkBoxActiv.Location = new System.Drawing.Point(216, 32);
         this.checkBoxActiv.Name = "checkBoxActiv";
         this.checkBoxActiv.Size = new System.Drawing.Size(50, 17);
         this.checkBoxActiv.TabIndex = 1;
         this.checkBoxActiv.Text = "Aktiv";
         this.checkBoxActiv.UseVisualStyleBackColor = true;
         // 
         // textBoxGPSData
         // 
         this.textBoxGPSData.BackColor = System.Drawing.SystemColors.Window;
         this.textBoxGPSData.Location = new System.Drawing.Point(85, 190);
         this.textBoxGPSData.Name = "textBoxGPSData";
         this.textBoxGPSData.ReadOnly = true;
         this.textBoxGPSData.Size = new System.Drawing.Size(386, 20);
         this.textBoxGPSData.TabIndex = 12;
         this.textBoxGPSData.TabStop = false;
         // 
         // label20
         // 
         this.label20.AutoSize = true;
         this.label20.Location = new System.Drawing.Point(19, 193);
         this.label20.Name = "label20";
         this.label20.Size = new System.Drawing.Size(61, 13);
         this.label20.TabIndex = 11;
         this.label20.Text = "GPS-Daten";
         // 
         // textBoxEast
         // 
         this.textBoxEast.BackColor = System.Drawing.SystemColors.Window;
         this.textBoxEast.Location = new System.Drawing.Point(317, 151);
         this.textBoxEast.Name = "textBoxEast";
         this.textBoxEast.ReadOnly = true;
         this.textBoxEast.Size = new System.Drawing.Size(154, 20);
         this.textBoxEast.TabIndex = 16;
         this.textBoxEast.TabStop = false;
         this.textBoxEast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // textBoxNorth
         // 
         this.textBoxNorth.BackColor = System.Drawing.SystemColors.Window;
         this.textBoxNorth.Location = new System.Drawing.Point(317, 121);
         this.textBoxNorth.Name = "textBoxNorth";
         this.textBoxNorth.ReadOnly = true;
         this.textBoxNorth.Size = new System.Drawing.Size(154, 20);
         this.textBoxNorth.TabIndex = 15;
         this.textBoxNorth.TabStop = false;
         this.textBoxNorth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(269, 154);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(38, 13);
         this.label7.TabIndex = 14;
         this.label7.Text = "Osten:";
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(263, 124);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(45, 13);
         this.label6.TabIndex = 13;
         this.label6.Text = "Norden:";
         // 
         // comboBoxStopBits
         // 
         this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxStopBits.FormattingEnabled = true;
         this.comboBoxStopBits.Location = new System.Drawing.Point(85, 150);
         this.comboBoxStopBits.Name = "comboBoxStopBits";
         this.comboBoxStopBits.Size = new System.Drawing.Size(77, 21);
         this.comboBoxStopBits.TabIndex = 5;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(19, 153);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(54, 13);
         this.label5.TabIndex = 10;
         this.label5.Text = "Stoppbits:";
         // 
         // comboBoxDatabits
         // 
         this.comboBoxDatabits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDatabits.FormattingEnabled = true;
         this.comboBoxDatabits.Location = new System.Drawing.Point(85, 120);
         this.comboBoxDatabits.Name = "comboBoxDatabits";
         this.comboBoxDatabits.Size = new System.Drawing.Size(77, 21);
         this.comboBoxDatabits.TabIndex = 4;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(19, 123);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(55, 13);
         this.label4.TabIndex = 9;
         this.label4.Text = "Datenbits:";
         // 
         // comboBoxParity
         // 
         this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxParity.FormattingEnabled = true;
         this.comboBoxParity.Location = new System.Drawing.Point(85, 90);
         this.comboBoxParity.Name = "comboBoxParity";
         this.comboBoxParity.Size = new System.Drawing.Size(77, 21);
         this.comboBoxParity.TabIndex = 3;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(19, 93);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(40, 13);
         this.label3.TabIndex = 8;
         this.label3.Text = "Parität:";
         // 
         // comboBoxBaudrate
         // 
         this.comboBoxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxBaudrate.FormattingEnabled = true;
         this.comboBoxBaudrate.Location = new System.Drawing.Point(85, 60);
         this.comboBoxBaudrate.Name = "comboBoxBaudrate";
         this.comboBoxBaudrate.Size = new System.Drawing.Size(77, 21);
         this.comboBoxBaudrate.TabIndex = 2;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(19, 63);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(53, 13);
         this.label2.TabIndex = 7;
         this.label2.Text = "Baudrate:";
         // 
         // comboBoxPorts
         // 
         this.comboBoxPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxPorts.FormattingEnabled = true;
         this.comboBoxPorts.Location = new System.Drawing.Point(85, 30);
         this.comboBoxPorts.Name = "comboBoxPorts";
         this.comboBoxPorts.Size = new System.Drawing.Size(77, 21);
         this.comboBoxPorts.TabIndex = 0;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(19, 33);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(29, 13);
         this.label1.TabIndex = 6;
         this.label1.Text = "Port:";
         // 
         // groupBoxWGS84
         // 
         this.groupBoxWGS84.Controls.Add(this.label22);
         this.groupBoxWGS84.Controls.Add(this.textBox_efwgs);
         this.groupBoxWGS84.Controls.Add(this.label9);
         this.groupBoxWGS84.Controls.Add(this.textBox_eawgs);
         this.groupBoxWGS84.Controls.Add(this.label8);
         this.groupBoxWGS84.Location = new System.Drawing.Point(12, 244);
         this.groupBoxWGS84.Name = "groupBoxWGS84";
         this.groupBoxWGS84.Size = new System.Drawing.Size(279, 95);
         this.groupBoxWGS84.TabIndex = 1;
         this.groupBoxWGS84.TabStop = false;
         this.groupBoxWGS84.Text = "WGS 84 Parameter";
         this.groupBoxWGS84.MouseCaptureChanged += new System.EventHandler(this.paramcheck_groupbox);
         // 
         // label22
         // 
         this.label22.AutoSize = true;
         this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label22.Location = new System.Drawing.Point(110, 63);
         this.label22.Name = "label22";
         this.label22.Size = new System.Drawing.Size(24, 13);
         this.label22.TabIndex = 19;
         this.label22.Text = "1 /";
         // 
         // textBox_efwgs
         // 
         this.textBox_efwgs.Location = new System.Drawing.Point(136, 60);
         this.textBox_efwgs.Name = "textBox_efwgs";
         this.textBox_efwgs.Size = new System.Drawing.Size(117, 20);
         this.textBox_efwgs.TabIndex = 1;
         this.textBox_efwgs.Text = "298,2572235638";
         this.textBox_efwgs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_efwgs.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(19, 63);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(78, 13);
         this.label9.TabIndex = 3;
         this.label9.Text = "Abplattung [m]:";
         // 
         // textBox_eawgs
         // 
         this.textBox_eawgs.Location = new System.Drawing.Point(136, 30);
         this.textBox_eawgs.Name = "textBox_eawgs";
         this.textBox_eawgs.Size = new System.Drawing.Size(117, 20);
         this.textBox_eawgs.TabIndex = 0;
         this.textBox_eawgs.Text = "6378137,000";
         this.textBox_eawgs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_eawgs.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(19, 33);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(110, 13);
         this.label8.TabIndex = 2;
         this.label8.Text = "Große Halbachse [m]:";
         // 
         // groupBoxGKK
         // 
         this.groupBoxGKK.Controls.Add(this.comboBoxStreifen);
         this.groupBoxGKK.Controls.Add(this.label10);
         this.groupBoxGKK.Location = new System.Drawing.Point(297, 245);
         this.groupBoxGKK.Name = "groupBoxGKK";
         this.groupBoxGKK.Size = new System.Drawing.Size(251, 94);
         this.groupBoxGKK.TabIndex = 2;
         this.groupBoxGKK.TabStop = false;
         this.groupBoxGKK.Text = "GKK Parameter";
         this.groupBoxGKK.MouseCaptureChanged += new System.EventHandler(this.paramcheck_groupbox);
         // 
         // comboBoxStreifen
         // 
         this.comboBoxStreifen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxStreifen.FormattingEnabled = true;
         this.comboBoxStreifen.Items.AddRange(new object[] {
            "6 (250km)",
            "9 (350km)",
            "12 (450km)",
            "15 (550km)"});
         this.comboBoxStreifen.Location = new System.Drawing.Point(77, 28);
         this.comboBoxStreifen.Name = "comboBoxStreifen";
         this.comboBoxStreifen.Size = new System.Drawing.Size(120, 21);
         this.comboBoxStreifen.TabIndex = 0;
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(15, 32);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(44, 13);
         this.label10.TabIndex = 1;
         this.label10.Text = "System:";
         // 
         // groupBoxBessel
         // 
         this.groupBoxBessel.Controls.Add(this.label21);
         this.groupBoxBessel.Controls.Add(this.textBox_eez);
         this.groupBoxBessel.Controls.Add(this.label17);
         this.groupBoxBessel.Controls.Add(this.textBox_eey);
         this.groupBoxBessel.Controls.Add(this.label18);
         this.groupBoxBessel.Controls.Add(this.textBox_eex);
         this.groupBoxBessel.Controls.Add(this.label19);
         this.groupBoxBessel.Controls.Add(this.textBox_edz);
         this.groupBoxBessel.Controls.Add(this.label14);
         this.groupBoxBessel.Controls.Add(this.textBox_edy);
         this.groupBoxBessel.Controls.Add(this.label15);
         this.groupBoxBessel.Controls.Add(this.textBox_edx);
         this.groupBoxBessel.Controls.Add(this.label16);
         this.groupBoxBessel.Controls.Add(this.textBox_edm);
         this.groupBoxBessel.Controls.Add(this.label13);
         this.groupBoxBessel.Controls.Add(this.textBox_efbes);
         this.groupBoxBessel.Controls.Add(this.label12);
         this.groupBoxBessel.Controls.Add(this.textBox_eabes);
         this.groupBoxBessel.Controls.Add(this.label11);
         this.groupBoxBessel.Location = new System.Drawing.Point(12, 345);
         this.groupBoxBessel.Name = "groupBoxBessel";
         this.groupBoxBessel.Size = new System.Drawing.Size(536, 124);
         this.groupBoxBessel.TabIndex = 3;
         this.groupBoxBessel.TabStop = false;
         this.groupBoxBessel.Text = "Bessel Parameter";
         this.groupBoxBessel.MouseCaptureChanged += new System.EventHandler(this.paramcheck_groupbox);
         // 
         // label21
         // 
         this.label21.AutoSize = true;
         this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label21.Location = new System.Drawing.Point(110, 63);
         this.label21.Name = "label21";
         this.label21.Size = new System.Drawing.Size(24, 13);
         this.label21.TabIndex = 18;
         this.label21.Text = "1 /";
         // 
         // textBox_eez
         // 
         this.textBox_eez.Location = new System.Drawing.Point(448, 90);
         this.textBox_eez.Name = "textBox_eez";
         this.textBox_eez.Size = new System.Drawing.Size(68, 20);
         this.textBox_eez.TabIndex = 8;
         this.textBox_eez.Text = "-3,051";
         this.textBox_eez.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_eez.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label17
         // 
         this.label17.AutoSize = true;
         this.label17.Location = new System.Drawing.Point(405, 93);
         this.label17.Name = "label17";
         this.label17.Size = new System.Drawing.Size(37, 13);
         this.label17.TabIndex = 17;
         this.label17.Text = "EZ [\'\']:";
         // 
         // textBox_eey
         // 
         this.textBox_eey.Location = new System.Drawing.Point(448, 60);
         this.textBox_eey.Name = "textBox_eey";
         this.textBox_eey.Size = new System.Drawing.Size(68, 20);
         this.textBox_eey.TabIndex = 7;
         this.textBox_eey.Text = "0,384";
         this.textBox_eey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_eey.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label18
         // 
         this.label18.AutoSize = true;
         this.label18.Location = new System.Drawing.Point(405, 63);
         this.label18.Name = "label18";
         this.label18.Size = new System.Drawing.Size(37, 13);
         this.label18.TabIndex = 16;
         this.label18.Text = "EY [\'\']:";
         // 
         // textBox_eex
         // 
         this.textBox_eex.Location = new System.Drawing.Point(448, 30);
         this.textBox_eex.Name = "textBox_eex";
         this.textBox_eex.Size = new System.Drawing.Size(68, 20);
         this.textBox_eex.TabIndex = 6;
         this.textBox_eex.Text = "1,040";
         this.textBox_eex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_eex.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label19
         // 
         this.label19.AutoSize = true;
         this.label19.Location = new System.Drawing.Point(405, 33);
         this.label19.Name = "label19";
         this.label19.Size = new System.Drawing.Size(37, 13);
         this.label19.TabIndex = 15;
         this.label19.Text = "EX [\'\']:";
         // 
         // textBox_edz
         // 
         this.textBox_edz.Location = new System.Drawing.Point(320, 90);
         this.textBox_edz.Name = "textBox_edz";
         this.textBox_edz.Size = new System.Drawing.Size(68, 20);
         this.textBox_edz.TabIndex = 5;
         this.textBox_edz.Text = "-413,671";
         this.textBox_edz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_edz.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label14
         // 
         this.label14.AutoSize = true;
         this.label14.Location = new System.Drawing.Point(277, 93);
         this.label14.Name = "label14";
         this.label14.Size = new System.Drawing.Size(38, 13);
         this.label14.TabIndex = 14;
         this.label14.Text = "DZ [\'\']:";
         // 
         // textBox_edy
         // 
         this.textBox_edy.Location = new System.Drawing.Point(320, 60);
         this.textBox_edy.Name = "textBox_edy";
         this.textBox_edy.Size = new System.Drawing.Size(68, 20);
         this.textBox_edy.TabIndex = 4;
         this.textBox_edy.Text = "-104,958";
         this.textBox_edy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_edy.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label15
         // 
         this.label15.AutoSize = true;
         this.label15.Location = new System.Drawing.Point(277, 63);
         this.label15.Name = "label15";
         this.label15.Size = new System.Drawing.Size(38, 13);
         this.label15.TabIndex = 13;
         this.label15.Text = "DY [\'\']:";
         // 
         // textBox_edx
         // 
         this.textBox_edx.Location = new System.Drawing.Point(320, 30);
         this.textBox_edx.Name = "textBox_edx";
         this.textBox_edx.Size = new System.Drawing.Size(68, 20);
         this.textBox_edx.TabIndex = 3;
         this.textBox_edx.Text = "-581,762";
         this.textBox_edx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_edx.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label16
         // 
         this.label16.AutoSize = true;
         this.label16.Location = new System.Drawing.Point(277, 33);
         this.label16.Name = "label16";
         this.label16.Size = new System.Drawing.Size(38, 13);
         this.label16.TabIndex = 12;
         this.label16.Text = "DX [\'\']:";
         // 
         // textBox_edm
         // 
         this.textBox_edm.Location = new System.Drawing.Point(136, 90);
         this.textBox_edm.Name = "textBox_edm";
         this.textBox_edm.Size = new System.Drawing.Size(68, 20);
         this.textBox_edm.TabIndex = 2;
         this.textBox_edm.Text = "8,30";
         this.textBox_edm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_edm.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(19, 93);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(66, 13);
         this.label13.TabIndex = 11;
         this.label13.Text = "Scale (ppm):";
         // 
         // textBox_efbes
         // 
         this.textBox_efbes.Location = new System.Drawing.Point(136, 60);
         this.textBox_efbes.Name = "textBox_efbes";
         this.textBox_efbes.Size = new System.Drawing.Size(117, 20);
         this.textBox_efbes.TabIndex = 1;
         this.textBox_efbes.Text = "299,15281535123";
         this.textBox_efbes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_efbes.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Location = new System.Drawing.Point(19, 63);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(81, 13);
         this.label12.TabIndex = 10;
         this.label12.Text = "Abplattung [m]: ";
         // 
         // textBox_eabes
         // 
         this.textBox_eabes.Location = new System.Drawing.Point(136, 30);
         this.textBox_eabes.Name = "textBox_eabes";
         this.textBox_eabes.Size = new System.Drawing.Size(117, 20);
         this.textBox_eabes.TabIndex = 0;
         this.textBox_eabes.Text = "6377397,155";
         this.textBox_eabes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBox_eabes.Validating += new System.ComponentModel.CancelEventHandler(this.paramcheck_control);
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Location = new System.Drawing.Point(19, 33);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(110, 13);
         this.label11.TabIndex = 9;
         this.label11.Text = "Große Halbachse [m]:";
         // 
         // buttonOK
         // 
         this.buttonOK.Location = new System.Drawing.Point(161, 484);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(76, 26);
         this.buttonOK.TabIndex = 4;
         this.buttonOK.Text = "OK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(243, 484);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(76, 26);
         this.buttonCancel.TabIndex = 5;
         this.buttonCancel.Text = "Abbruch";
         this.buttonCancel.UseVisualStyleBackColor = true;
         // 
         // buttonUse
         // 
         this.buttonUse.Location = new System.Drawing.Point(325, 484);
         this.buttonUse.Name = "buttonUse";
         this.buttonUse.Size = new System.Drawing.Size(76, 26);
         this.buttonUse.TabIndex = 6;
         this.buttonUse.Text = "Anwenden";
         this.buttonUse.UseVisualStyleBackColor = true;
         this.buttonUse.Click += new System.EventHandler(this.buttonUse_Click);
         // 
         // timerGPS_Data
         // 
         this.timerGPS_Data.Enabled = true;
         this.timerGPS_Data.Tick += new System.EventHandler(this.timerGPS_Data_Tick);
         // 
         // FormSetttingsGPS
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(560, 518);
         this.Controls.Add(this.buttonUse);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.groupBoxBessel);
         this.Controls.Add(this.groupBoxGKK);
         this.Controls.Add(this.groupBoxWGS84);
         this.Controls.Add(this.groupBoxPortSetting);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormSetttingsGPS";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "GPS Einstellungen";
         this.Load += new System.EventHandler(this.FormSetttingsGPS_Load);
         this.MouseCaptureChanged += new System.EventHandler(this.paramcheck_groupbox);
         this.groupBoxPortSetting.ResumeLayout(false);
         this.groupBoxPortSetting.PerformLayout();
         this.groupBoxWGS84.ResumeLayout(false);
         this.groupBoxWGS84.PerformLayout();
         this.groupBoxGKK.ResumeLayout(false);
         this.groupBoxGKK.PerformLayout();
         this.groupBoxBessel.ResumeLayout(false);
         this.groupBoxBessel.PerformLayout();
         this.ResumeLayout(false);

      }

      private System.Windows.Forms.GroupBox groupBoxPortSetting;
      private System.Windows.Forms.ComboBox comboBoxStopBits;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.ComboBox comboBoxDatabits;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.ComboBox comboBoxParity;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.ComboBox comboBoxBaudrate;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ComboBox comboBoxPorts;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.GroupBox groupBoxWGS84;
      private System.Windows.Forms.GroupBox groupBoxGKK;
      private System.Windows.Forms.GroupBox groupBoxBessel;
      private System.Windows.Forms.TextBox textBoxEast;
      private System.Windows.Forms.TextBox textBoxNorth;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.TextBox textBox_efwgs;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.TextBox textBox_eawgs;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.TextBox textBox_eez;
      private System.Windows.Forms.Label label17;
      private System.Windows.Forms.TextBox textBox_eey;
      private System.Windows.Forms.Label label18;
      private System.Windows.Forms.TextBox textBox_eex;
      private System.Windows.Forms.Label label19;
      private System.Windows.Forms.TextBox textBox_edz;
      private System.Windows.Forms.Label label14;
      private System.Windows.Forms.TextBox textBox_edy;
      private System.Windows.Forms.Label label15;
      private System.Windows.Forms.TextBox textBox_edx;
      private System.Windows.Forms.Label label16;
      private System.Windows.Forms.TextBox textBox_edm;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.TextBox textBox_efbes;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.TextBox textBox_eabes;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.TextBox textBoxGPSData;
      private System.Windows.Forms.Label label20;
      private System.Windows.Forms.ComboBox comboBoxStreifen;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.CheckBox checkBoxActiv;
      private System.Windows.Forms.Button buttonUse;
      private System.Windows.Forms.Timer timerGPS_Data;
      private System.Windows.Forms.Label label21;
      private System.Windows.Forms.Label label22;
   }
}
