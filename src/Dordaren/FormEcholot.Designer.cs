namespace Dordaren {
   partial class FormEcholot {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.groupBoxComputer = new System.Windows.Forms.GroupBox();
         this.label1 = new System.Windows.Forms.Label();
         this.textBoxNET_IP = new System.Windows.Forms.TextBox();
         this.checkBoxCH1 = new System.Windows.Forms.CheckBox();
         this.checkBoxCH2 = new System.Windows.Forms.CheckBox();
         this.label2 = new System.Windows.Forms.Label();
         this.comboBoxRefCH = new System.Windows.Forms.ComboBox();
         this.groupBoxEcholot = new System.Windows.Forms.GroupBox();
         this.label3 = new System.Windows.Forms.Label();
         this.textBoxPingrate = new System.Windows.Forms.TextBox();
         this.label4 = new System.Windows.Forms.Label();
         this.textBoxSoundspeed = new System.Windows.Forms.TextBox();
         this.label5 = new System.Windows.Forms.Label();
         this.textBoxTransducerOffset = new System.Windows.Forms.TextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.textBoxScanStart = new System.Windows.Forms.TextBox();
         this.label7 = new System.Windows.Forms.Label();
         this.textBoxScanEnd = new System.Windows.Forms.TextBox();
         this.label8 = new System.Windows.Forms.Label();
         this.textBoxAnalysisStartCh1 = new System.Windows.Forms.TextBox();
         this.label9 = new System.Windows.Forms.Label();
         this.textBoxAnalysisStartCh2 = new System.Windows.Forms.TextBox();
         this.groupBoxCH1 = new System.Windows.Forms.GroupBox();
         this.checkBoxExtTrigCh1 = new System.Windows.Forms.CheckBox();
         this.label10 = new System.Windows.Forms.Label();
         this.textBoxPredelayCh1 = new System.Windows.Forms.TextBox();
         this.label11 = new System.Windows.Forms.Label();
         this.textBoxFreqCh1 = new System.Windows.Forms.TextBox();
         this.label12 = new System.Windows.Forms.Label();
         this.textBoxNumOfBurstsCh1 = new System.Windows.Forms.TextBox();
         this.checkBoxAttenuationCh1 = new System.Windows.Forms.CheckBox();
         this.label13 = new System.Windows.Forms.Label();
         this.comboBoxTypeOfGainCh1 = new System.Windows.Forms.ComboBox();
         this.label14 = new System.Windows.Forms.Label();
         this.textBoxGainValueCh1 = new System.Windows.Forms.TextBox();
         this.groupBoxCH2 = new System.Windows.Forms.GroupBox();
         this.checkBoxExtTrigCh2 = new System.Windows.Forms.CheckBox();
         this.label15 = new System.Windows.Forms.Label();
         this.textBoxPredelayCh2 = new System.Windows.Forms.TextBox();
         this.label16 = new System.Windows.Forms.Label();
         this.textBoxFreqCh2 = new System.Windows.Forms.TextBox();
         this.label17 = new System.Windows.Forms.Label();
         this.textBoxNumOfBurstsCh2 = new System.Windows.Forms.TextBox();
         this.checkBoxAttenuationCh2 = new System.Windows.Forms.CheckBox();
         this.label18 = new System.Windows.Forms.Label();
         this.comboBoxTypeOfGainCh2 = new System.Windows.Forms.ComboBox();
         this.label19 = new System.Windows.Forms.Label();
         this.textBoxGainValueCh2 = new System.Windows.Forms.TextBox();
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonUse = new System.Windows.Forms.Button();
         this.groupBoxComputer.SuspendLayout();
         this.groupBoxEcholot.SuspendLayout();
         this.groupBoxCH1.SuspendLayout();
         this.groupBoxCH2.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBoxComputer
         // 
         this.groupBoxComputer.Controls.Add(this.label1);
         this.groupBoxComputer.Controls.Add(this.textBoxNET_IP);
         this.groupBoxComputer.Controls.Add(this.checkBoxCH1);
         this.groupBoxComputer.Controls.Add(this.checkBoxCH2);
         this.groupBoxComputer.Controls.Add(this.label2);
         this.groupBoxComputer.Controls.Add(this.comboBoxRefCH);
         this.groupBoxComputer.Location = new System.Drawing.Point(12, 12);
         this.groupBoxComputer.Name = "groupBoxComputer";
         this.groupBoxComputer.Size = new System.Drawing.Size(536, 80);
         this.groupBoxComputer.TabIndex = 0;
         this.groupBoxComputer.TabStop = false;
         this.groupBoxComputer.Text = "Computerteil";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(19, 25);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(95, 13);
         this.label1.TabIndex = 0;
         this.label1.Text = "IP-Adresse Sonar:";
         // 
         // textBoxNET_IP
         // 
         this.textBoxNET_IP.Location = new System.Drawing.Point(130, 22);
         this.textBoxNET_IP.Name = "textBoxNET_IP";
         this.textBoxNET_IP.Size = new System.Drawing.Size(120, 20);
         this.textBoxNET_IP.TabIndex = 1;
         this.textBoxNET_IP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // checkBoxCH1
         // 
         this.checkBoxCH1.AutoSize = true;
         this.checkBoxCH1.Location = new System.Drawing.Point(290, 24);
         this.checkBoxCH1.Name = "checkBoxCH1";
         this.checkBoxCH1.Size = new System.Drawing.Size(100, 17);
         this.checkBoxCH1.TabIndex = 2;
         this.checkBoxCH1.Text = "Kanal 1 aktiv";
         this.checkBoxCH1.UseVisualStyleBackColor = true;
         // 
         // checkBoxCH2
         // 
         this.checkBoxCH2.AutoSize = true;
         this.checkBoxCH2.Location = new System.Drawing.Point(410, 24);
         this.checkBoxCH2.Name = "checkBoxCH2";
         this.checkBoxCH2.Size = new System.Drawing.Size(100, 17);
         this.checkBoxCH2.TabIndex = 3;
         this.checkBoxCH2.Text = "Kanal 2 aktiv";
         this.checkBoxCH2.UseVisualStyleBackColor = true;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(19, 53);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(78, 13);
         this.label2.TabIndex = 4;
         this.label2.Text = "Referenzkanal:";
         // 
         // comboBoxRefCH
         // 
         this.comboBoxRefCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxRefCH.FormattingEnabled = true;
         this.comboBoxRefCH.Items.AddRange(new object[] {
            "1",
            "2"});
         this.comboBoxRefCH.Location = new System.Drawing.Point(130, 50);
         this.comboBoxRefCH.Name = "comboBoxRefCH";
         this.comboBoxRefCH.Size = new System.Drawing.Size(60, 21);
         this.comboBoxRefCH.TabIndex = 5;
         // 
         // groupBoxEcholot
         // 
         this.groupBoxEcholot.Controls.Add(this.label3);
         this.groupBoxEcholot.Controls.Add(this.textBoxPingrate);
         this.groupBoxEcholot.Controls.Add(this.label4);
         this.groupBoxEcholot.Controls.Add(this.textBoxSoundspeed);
         this.groupBoxEcholot.Controls.Add(this.label5);
         this.groupBoxEcholot.Controls.Add(this.textBoxTransducerOffset);
         this.groupBoxEcholot.Controls.Add(this.label6);
         this.groupBoxEcholot.Controls.Add(this.textBoxScanStart);
         this.groupBoxEcholot.Controls.Add(this.label7);
         this.groupBoxEcholot.Controls.Add(this.textBoxScanEnd);
         this.groupBoxEcholot.Controls.Add(this.label8);
         this.groupBoxEcholot.Controls.Add(this.textBoxAnalysisStartCh1);
         this.groupBoxEcholot.Controls.Add(this.label9);
         this.groupBoxEcholot.Controls.Add(this.textBoxAnalysisStartCh2);
         this.groupBoxEcholot.Location = new System.Drawing.Point(12, 98);
         this.groupBoxEcholot.Name = "groupBoxEcholot";
         this.groupBoxEcholot.Size = new System.Drawing.Size(536, 140);
         this.groupBoxEcholot.TabIndex = 1;
         this.groupBoxEcholot.TabStop = false;
         this.groupBoxEcholot.Text = "Echolotparameter";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(19, 25);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(78, 13);
         this.label3.TabIndex = 0;
         this.label3.Text = "Pingrate [Hz]:";
         // 
         // textBoxPingrate
         // 
         this.textBoxPingrate.Location = new System.Drawing.Point(190, 22);
         this.textBoxPingrate.Name = "textBoxPingrate";
         this.textBoxPingrate.Size = new System.Drawing.Size(70, 20);
         this.textBoxPingrate.TabIndex = 1;
         this.textBoxPingrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(19, 55);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(162, 13);
         this.label4.TabIndex = 2;
         this.label4.Text = "Schallgeschwindigkeit [mm/s]:";
         // 
         // textBoxSoundspeed
         // 
         this.textBoxSoundspeed.Location = new System.Drawing.Point(190, 52);
         this.textBoxSoundspeed.Name = "textBoxSoundspeed";
         this.textBoxSoundspeed.Size = new System.Drawing.Size(70, 20);
         this.textBoxSoundspeed.TabIndex = 3;
         this.textBoxSoundspeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(19, 85);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(117, 13);
         this.label5.TabIndex = 4;
         this.label5.Text = "Schwingeroffset [mm]:";
         // 
         // textBoxTransducerOffset
         // 
         this.textBoxTransducerOffset.Location = new System.Drawing.Point(190, 82);
         this.textBoxTransducerOffset.Name = "textBoxTransducerOffset";
         this.textBoxTransducerOffset.Size = new System.Drawing.Size(70, 20);
         this.textBoxTransducerOffset.TabIndex = 5;
         this.textBoxTransducerOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(290, 25);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(89, 13);
         this.label6.TabIndex = 6;
         this.label6.Text = "Scanbeginn [mm]:";
         // 
         // textBoxScanStart
         // 
         this.textBoxScanStart.Location = new System.Drawing.Point(450, 22);
         this.textBoxScanStart.Name = "textBoxScanStart";
         this.textBoxScanStart.Size = new System.Drawing.Size(70, 20);
         this.textBoxScanStart.TabIndex = 7;
         this.textBoxScanStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(290, 55);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(78, 13);
         this.label7.TabIndex = 8;
         this.label7.Text = "Scanende [mm]:";
         // 
         // textBoxScanEnd
         // 
         this.textBoxScanEnd.Location = new System.Drawing.Point(450, 52);
         this.textBoxScanEnd.Name = "textBoxScanEnd";
         this.textBoxScanEnd.Size = new System.Drawing.Size(70, 20);
         this.textBoxScanEnd.TabIndex = 9;
         this.textBoxScanEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(290, 85);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(134, 13);
         this.label8.TabIndex = 10;
         this.label8.Text = "Auswertebeginn CH1 [mm]:";
         // 
         // textBoxAnalysisStartCh1
         // 
         this.textBoxAnalysisStartCh1.Location = new System.Drawing.Point(450, 82);
         this.textBoxAnalysisStartCh1.Name = "textBoxAnalysisStartCh1";
         this.textBoxAnalysisStartCh1.Size = new System.Drawing.Size(70, 20);
         this.textBoxAnalysisStartCh1.TabIndex = 11;
         this.textBoxAnalysisStartCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(290, 115);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(134, 13);
         this.label9.TabIndex = 12;
         this.label9.Text = "Auswertebeginn CH2 [mm]:";
         // 
         // textBoxAnalysisStartCh2
         // 
         this.textBoxAnalysisStartCh2.Location = new System.Drawing.Point(450, 112);
         this.textBoxAnalysisStartCh2.Name = "textBoxAnalysisStartCh2";
         this.textBoxAnalysisStartCh2.Size = new System.Drawing.Size(70, 20);
         this.textBoxAnalysisStartCh2.TabIndex = 13;
         this.textBoxAnalysisStartCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // groupBoxCH1
         // 
         this.groupBoxCH1.Controls.Add(this.checkBoxExtTrigCh1);
         this.groupBoxCH1.Controls.Add(this.label10);
         this.groupBoxCH1.Controls.Add(this.textBoxPredelayCh1);
         this.groupBoxCH1.Controls.Add(this.label11);
         this.groupBoxCH1.Controls.Add(this.textBoxFreqCh1);
         this.groupBoxCH1.Controls.Add(this.label12);
         this.groupBoxCH1.Controls.Add(this.textBoxNumOfBurstsCh1);
         this.groupBoxCH1.Controls.Add(this.checkBoxAttenuationCh1);
         this.groupBoxCH1.Controls.Add(this.label13);
         this.groupBoxCH1.Controls.Add(this.comboBoxTypeOfGainCh1);
         this.groupBoxCH1.Controls.Add(this.label14);
         this.groupBoxCH1.Controls.Add(this.textBoxGainValueCh1);
         this.groupBoxCH1.Location = new System.Drawing.Point(12, 244);
         this.groupBoxCH1.Name = "groupBoxCH1";
         this.groupBoxCH1.Size = new System.Drawing.Size(265, 230);
         this.groupBoxCH1.TabIndex = 2;
         this.groupBoxCH1.TabStop = false;
         this.groupBoxCH1.Text = "Schallkopf CH1";
         // 
         // checkBoxExtTrigCh1
         // 
         this.checkBoxExtTrigCh1.AutoSize = true;
         this.checkBoxExtTrigCh1.Location = new System.Drawing.Point(19, 24);
         this.checkBoxExtTrigCh1.Name = "checkBoxExtTrigCh1";
         this.checkBoxExtTrigCh1.Size = new System.Drawing.Size(119, 17);
         this.checkBoxExtTrigCh1.TabIndex = 0;
         this.checkBoxExtTrigCh1.Text = "Externer Trigger";
         this.checkBoxExtTrigCh1.UseVisualStyleBackColor = true;
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(19, 55);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(78, 13);
         this.label10.TabIndex = 1;
         this.label10.Text = "Predelay [µs]:";
         // 
         // textBoxPredelayCh1
         // 
         this.textBoxPredelayCh1.Location = new System.Drawing.Point(150, 52);
         this.textBoxPredelayCh1.Name = "textBoxPredelayCh1";
         this.textBoxPredelayCh1.Size = new System.Drawing.Size(90, 20);
         this.textBoxPredelayCh1.TabIndex = 2;
         this.textBoxPredelayCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Location = new System.Drawing.Point(19, 85);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(84, 13);
         this.label11.TabIndex = 3;
         this.label11.Text = "Frequenz [kHz]:";
         // 
         // textBoxFreqCh1
         // 
         this.textBoxFreqCh1.Location = new System.Drawing.Point(150, 82);
         this.textBoxFreqCh1.Name = "textBoxFreqCh1";
         this.textBoxFreqCh1.Size = new System.Drawing.Size(90, 20);
         this.textBoxFreqCh1.TabIndex = 4;
         this.textBoxFreqCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBoxFreqCh1.TextChanged += new System.EventHandler(this.paramcheck_control);
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Location = new System.Drawing.Point(19, 115);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(78, 13);
         this.label12.TabIndex = 5;
         this.label12.Text = "Anzahl Bursts:";
         // 
         // textBoxNumOfBurstsCh1
         // 
         this.textBoxNumOfBurstsCh1.Location = new System.Drawing.Point(150, 112);
         this.textBoxNumOfBurstsCh1.Name = "textBoxNumOfBurstsCh1";
         this.textBoxNumOfBurstsCh1.Size = new System.Drawing.Size(90, 20);
         this.textBoxNumOfBurstsCh1.TabIndex = 6;
         this.textBoxNumOfBurstsCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // checkBoxAttenuationCh1
         // 
         this.checkBoxAttenuationCh1.AutoSize = true;
         this.checkBoxAttenuationCh1.Location = new System.Drawing.Point(19, 142);
         this.checkBoxAttenuationCh1.Name = "checkBoxAttenuationCh1";
         this.checkBoxAttenuationCh1.Size = new System.Drawing.Size(69, 17);
         this.checkBoxAttenuationCh1.TabIndex = 7;
         this.checkBoxAttenuationCh1.Text = "Dämpfung";
         this.checkBoxAttenuationCh1.UseVisualStyleBackColor = true;
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(19, 171);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(89, 13);
         this.label13.TabIndex = 8;
         this.label13.Text = "Verstärkungsart:";
         // 
         // comboBoxTypeOfGainCh1
         // 
         this.comboBoxTypeOfGainCh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxTypeOfGainCh1.FormattingEnabled = true;
         this.comboBoxTypeOfGainCh1.Items.AddRange(new object[] {
            "man",
            "auto",
            "man TGC",
            "auto TGC"});
         this.comboBoxTypeOfGainCh1.Location = new System.Drawing.Point(150, 168);
         this.comboBoxTypeOfGainCh1.Name = "comboBoxTypeOfGainCh1";
         this.comboBoxTypeOfGainCh1.Size = new System.Drawing.Size(90, 21);
         this.comboBoxTypeOfGainCh1.TabIndex = 9;
         // 
         // label14
         // 
         this.label14.AutoSize = true;
         this.label14.Location = new System.Drawing.Point(19, 201);
         this.label14.Name = "label14";
         this.label14.Size = new System.Drawing.Size(89, 13);
         this.label14.TabIndex = 10;
         this.label14.Text = "Verstärkung [%]:";
         // 
         // textBoxGainValueCh1
         // 
         this.textBoxGainValueCh1.Location = new System.Drawing.Point(150, 198);
         this.textBoxGainValueCh1.Name = "textBoxGainValueCh1";
         this.textBoxGainValueCh1.Size = new System.Drawing.Size(90, 20);
         this.textBoxGainValueCh1.TabIndex = 11;
         this.textBoxGainValueCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // groupBoxCH2
         // 
         this.groupBoxCH2.Controls.Add(this.checkBoxExtTrigCh2);
         this.groupBoxCH2.Controls.Add(this.label15);
         this.groupBoxCH2.Controls.Add(this.textBoxPredelayCh2);
         this.groupBoxCH2.Controls.Add(this.label16);
         this.groupBoxCH2.Controls.Add(this.textBoxFreqCh2);
         this.groupBoxCH2.Controls.Add(this.label17);
         this.groupBoxCH2.Controls.Add(this.textBoxNumOfBurstsCh2);
         this.groupBoxCH2.Controls.Add(this.checkBoxAttenuationCh2);
         this.groupBoxCH2.Controls.Add(this.label18);
         this.groupBoxCH2.Controls.Add(this.comboBoxTypeOfGainCh2);
         this.groupBoxCH2.Controls.Add(this.label19);
         this.groupBoxCH2.Controls.Add(this.textBoxGainValueCh2);
         this.groupBoxCH2.Location = new System.Drawing.Point(283, 244);
         this.groupBoxCH2.Name = "groupBoxCH2";
         this.groupBoxCH2.Size = new System.Drawing.Size(265, 230);
         this.groupBoxCH2.TabIndex = 3;
         this.groupBoxCH2.TabStop = false;
         this.groupBoxCH2.Text = "Schallkopf CH2";
         // 
         // checkBoxExtTrigCh2
         // 
         this.checkBoxExtTrigCh2.AutoSize = true;
         this.checkBoxExtTrigCh2.Location = new System.Drawing.Point(19, 24);
         this.checkBoxExtTrigCh2.Name = "checkBoxExtTrigCh2";
         this.checkBoxExtTrigCh2.Size = new System.Drawing.Size(119, 17);
         this.checkBoxExtTrigCh2.TabIndex = 0;
         this.checkBoxExtTrigCh2.Text = "Externer Trigger";
         this.checkBoxExtTrigCh2.UseVisualStyleBackColor = true;
         // 
         // label15
         // 
         this.label15.AutoSize = true;
         this.label15.Location = new System.Drawing.Point(19, 55);
         this.label15.Name = "label15";
         this.label15.Size = new System.Drawing.Size(78, 13);
         this.label15.TabIndex = 1;
         this.label15.Text = "Predelay [µs]:";
         // 
         // textBoxPredelayCh2
         // 
         this.textBoxPredelayCh2.Location = new System.Drawing.Point(150, 52);
         this.textBoxPredelayCh2.Name = "textBoxPredelayCh2";
         this.textBoxPredelayCh2.Size = new System.Drawing.Size(90, 20);
         this.textBoxPredelayCh2.TabIndex = 2;
         this.textBoxPredelayCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label16
         // 
         this.label16.AutoSize = true;
         this.label16.Location = new System.Drawing.Point(19, 85);
         this.label16.Name = "label16";
         this.label16.Size = new System.Drawing.Size(84, 13);
         this.label16.TabIndex = 3;
         this.label16.Text = "Frequenz [kHz]:";
         // 
         // textBoxFreqCh2
         // 
         this.textBoxFreqCh2.Location = new System.Drawing.Point(150, 82);
         this.textBoxFreqCh2.Name = "textBoxFreqCh2";
         this.textBoxFreqCh2.Size = new System.Drawing.Size(90, 20);
         this.textBoxFreqCh2.TabIndex = 4;
         this.textBoxFreqCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.textBoxFreqCh2.TextChanged += new System.EventHandler(this.paramcheck_control);
         // 
         // label17
         // 
         this.label17.AutoSize = true;
         this.label17.Location = new System.Drawing.Point(19, 115);
         this.label17.Name = "label17";
         this.label17.Size = new System.Drawing.Size(78, 13);
         this.label17.TabIndex = 5;
         this.label17.Text = "Anzahl Bursts:";
         // 
         // textBoxNumOfBurstsCh2
         // 
         this.textBoxNumOfBurstsCh2.Location = new System.Drawing.Point(150, 112);
         this.textBoxNumOfBurstsCh2.Name = "textBoxNumOfBurstsCh2";
         this.textBoxNumOfBurstsCh2.Size = new System.Drawing.Size(90, 20);
         this.textBoxNumOfBurstsCh2.TabIndex = 6;
         this.textBoxNumOfBurstsCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // checkBoxAttenuationCh2
         // 
         this.checkBoxAttenuationCh2.AutoSize = true;
         this.checkBoxAttenuationCh2.Location = new System.Drawing.Point(19, 142);
         this.checkBoxAttenuationCh2.Name = "checkBoxAttenuationCh2";
         this.checkBoxAttenuationCh2.Size = new System.Drawing.Size(69, 17);
         this.checkBoxAttenuationCh2.TabIndex = 7;
         this.checkBoxAttenuationCh2.Text = "Dämpfung";
         this.checkBoxAttenuationCh2.UseVisualStyleBackColor = true;
         // 
         // label18
         // 
         this.label18.AutoSize = true;
         this.label18.Location = new System.Drawing.Point(19, 171);
         this.label18.Name = "label18";
         this.label18.Size = new System.Drawing.Size(89, 13);
         this.label18.TabIndex = 8;
         this.label18.Text = "Verstärkungsart:";
         // 
         // comboBoxTypeOfGainCh2
         // 
         this.comboBoxTypeOfGainCh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxTypeOfGainCh2.FormattingEnabled = true;
         this.comboBoxTypeOfGainCh2.Items.AddRange(new object[] {
            "man",
            "auto",
            "man TGC",
            "auto TGC"});
         this.comboBoxTypeOfGainCh2.Location = new System.Drawing.Point(150, 168);
         this.comboBoxTypeOfGainCh2.Name = "comboBoxTypeOfGainCh2";
         this.comboBoxTypeOfGainCh2.Size = new System.Drawing.Size(90, 21);
         this.comboBoxTypeOfGainCh2.TabIndex = 9;
         // 
         // label19
         // 
         this.label19.AutoSize = true;
         this.label19.Location = new System.Drawing.Point(19, 201);
         this.label19.Name = "label19";
         this.label19.Size = new System.Drawing.Size(89, 13);
         this.label19.TabIndex = 10;
         this.label19.Text = "Verstärkung [%]:";
         // 
         // textBoxGainValueCh2
         // 
         this.textBoxGainValueCh2.Location = new System.Drawing.Point(150, 198);
         this.textBoxGainValueCh2.Name = "textBoxGainValueCh2";
         this.textBoxGainValueCh2.Size = new System.Drawing.Size(90, 20);
         this.textBoxGainValueCh2.TabIndex = 11;
         this.textBoxGainValueCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
         this.buttonCancel.Location = new System.Drawing.Point(243, 484);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(76, 26);
         this.buttonCancel.TabIndex = 5;
         this.buttonCancel.Text = "Abbruch";
         this.buttonCancel.UseVisualStyleBackColor = true;
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
         // FormEcholot
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(560, 522);
         this.Controls.Add(this.buttonUse);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.groupBoxCH2);
         this.Controls.Add(this.groupBoxCH1);
         this.Controls.Add(this.groupBoxEcholot);
         this.Controls.Add(this.groupBoxComputer);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormEcholot";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Echolot Einstellungen";
         this.Load += new System.EventHandler(this.FormEcholot_Load);
         this.groupBoxComputer.ResumeLayout(false);
         this.groupBoxComputer.PerformLayout();
         this.groupBoxEcholot.ResumeLayout(false);
         this.groupBoxEcholot.PerformLayout();
         this.groupBoxCH1.ResumeLayout(false);
         this.groupBoxCH1.PerformLayout();
         this.groupBoxCH2.ResumeLayout(false);
         this.groupBoxCH2.PerformLayout();
         this.ResumeLayout(false);

      }

      private System.Windows.Forms.GroupBox groupBoxComputer;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox textBoxNET_IP;
      private System.Windows.Forms.CheckBox checkBoxCH1;
      private System.Windows.Forms.CheckBox checkBoxCH2;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ComboBox comboBoxRefCH;
      private System.Windows.Forms.GroupBox groupBoxEcholot;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.TextBox textBoxPingrate;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.TextBox textBoxSoundspeed;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.TextBox textBoxTransducerOffset;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.TextBox textBoxScanStart;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.TextBox textBoxScanEnd;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.TextBox textBoxAnalysisStartCh1;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.TextBox textBoxAnalysisStartCh2;
      private System.Windows.Forms.GroupBox groupBoxCH1;
      private System.Windows.Forms.CheckBox checkBoxExtTrigCh1;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.TextBox textBoxPredelayCh1;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.TextBox textBoxFreqCh1;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.TextBox textBoxNumOfBurstsCh1;
      private System.Windows.Forms.CheckBox checkBoxAttenuationCh1;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.ComboBox comboBoxTypeOfGainCh1;
      private System.Windows.Forms.Label label14;
      private System.Windows.Forms.TextBox textBoxGainValueCh1;
      private System.Windows.Forms.GroupBox groupBoxCH2;
      private System.Windows.Forms.CheckBox checkBoxExtTrigCh2;
      private System.Windows.Forms.Label label15;
      private System.Windows.Forms.TextBox textBoxPredelayCh2;
      private System.Windows.Forms.Label label16;
      private System.Windows.Forms.TextBox textBoxFreqCh2;
      private System.Windows.Forms.Label label17;
      private System.Windows.Forms.TextBox textBoxNumOfBurstsCh2;
      private System.Windows.Forms.CheckBox checkBoxAttenuationCh2;
      private System.Windows.Forms.Label label18;
      private System.Windows.Forms.ComboBox comboBoxTypeOfGainCh2;
      private System.Windows.Forms.Label label19;
      private System.Windows.Forms.TextBox textBoxGainValueCh2;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button buttonUse;
   }
}
