namespace Dordaren {
   partial class FormImportExPort {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.groupBoxPortSetting = new System.Windows.Forms.GroupBox();
         this.checkBoxActiv = new System.Windows.Forms.CheckBox();
         this.label1 = new System.Windows.Forms.Label();
         this.comboBoxPorts = new System.Windows.Forms.ComboBox();
         this.label2 = new System.Windows.Forms.Label();
         this.comboBoxBaudrate = new System.Windows.Forms.ComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.comboBoxParity = new System.Windows.Forms.ComboBox();
         this.label4 = new System.Windows.Forms.Label();
         this.comboBoxDatabits = new System.Windows.Forms.ComboBox();
         this.label5 = new System.Windows.Forms.Label();
         this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
         this.groupBoxQinsy = new System.Windows.Forms.GroupBox();
         this.checkBoxQinsyActiv = new System.Windows.Forms.CheckBox();
         this.label6 = new System.Windows.Forms.Label();
         this.textBoxQinsyPort = new System.Windows.Forms.TextBox();
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonUse = new System.Windows.Forms.Button();
         this.groupBoxPortSetting.SuspendLayout();
         this.groupBoxQinsy.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBoxPortSetting
         // 
         this.groupBoxPortSetting.Controls.Add(this.checkBoxActiv);
         this.groupBoxPortSetting.Controls.Add(this.label1);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxPorts);
         this.groupBoxPortSetting.Controls.Add(this.label2);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxBaudrate);
         this.groupBoxPortSetting.Controls.Add(this.label3);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxParity);
         this.groupBoxPortSetting.Controls.Add(this.label4);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxDatabits);
         this.groupBoxPortSetting.Controls.Add(this.label5);
         this.groupBoxPortSetting.Controls.Add(this.comboBoxStopBits);
         this.groupBoxPortSetting.Location = new System.Drawing.Point(12, 12);
         this.groupBoxPortSetting.Name = "groupBoxPortSetting";
         this.groupBoxPortSetting.Size = new System.Drawing.Size(300, 190);
         this.groupBoxPortSetting.TabIndex = 0;
         this.groupBoxPortSetting.TabStop = false;
         this.groupBoxPortSetting.Text = "Port Einstellungen";
         // 
         // checkBoxActiv
         // 
         this.checkBoxActiv.AutoSize = true;
         this.checkBoxActiv.Location = new System.Drawing.Point(190, 32);
         this.checkBoxActiv.Name = "checkBoxActiv";
         this.checkBoxActiv.Size = new System.Drawing.Size(51, 17);
         this.checkBoxActiv.TabIndex = 0;
         this.checkBoxActiv.Text = "Aktiv";
         this.checkBoxActiv.UseVisualStyleBackColor = true;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(19, 33);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(28, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "Port:";
         // 
         // comboBoxPorts
         // 
         this.comboBoxPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxPorts.FormattingEnabled = true;
         this.comboBoxPorts.Location = new System.Drawing.Point(85, 30);
         this.comboBoxPorts.Name = "comboBoxPorts";
         this.comboBoxPorts.Size = new System.Drawing.Size(77, 21);
         this.comboBoxPorts.TabIndex = 2;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(19, 63);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(50, 13);
         this.label2.TabIndex = 3;
         this.label2.Text = "Baudrate:";
         // 
         // comboBoxBaudrate
         // 
         this.comboBoxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxBaudrate.FormattingEnabled = true;
         this.comboBoxBaudrate.Location = new System.Drawing.Point(85, 60);
         this.comboBoxBaudrate.Name = "comboBoxBaudrate";
         this.comboBoxBaudrate.Size = new System.Drawing.Size(77, 21);
         this.comboBoxBaudrate.TabIndex = 4;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(19, 93);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(44, 13);
         this.label3.TabIndex = 5;
         this.label3.Text = "Parität:";
         // 
         // comboBoxParity
         // 
         this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxParity.FormattingEnabled = true;
         this.comboBoxParity.Location = new System.Drawing.Point(85, 90);
         this.comboBoxParity.Name = "comboBoxParity";
         this.comboBoxParity.Size = new System.Drawing.Size(77, 21);
         this.comboBoxParity.TabIndex = 6;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(19, 123);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(56, 13);
         this.label4.TabIndex = 7;
         this.label4.Text = "Datenbits:";
         // 
         // comboBoxDatabits
         // 
         this.comboBoxDatabits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDatabits.FormattingEnabled = true;
         this.comboBoxDatabits.Location = new System.Drawing.Point(85, 120);
         this.comboBoxDatabits.Name = "comboBoxDatabits";
         this.comboBoxDatabits.Size = new System.Drawing.Size(77, 21);
         this.comboBoxDatabits.TabIndex = 8;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(19, 153);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(56, 13);
         this.label5.TabIndex = 9;
         this.label5.Text = "Stoppbits:";
         // 
         // comboBoxStopBits
         // 
         this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxStopBits.FormattingEnabled = true;
         this.comboBoxStopBits.Location = new System.Drawing.Point(85, 150);
         this.comboBoxStopBits.Name = "comboBoxStopBits";
         this.comboBoxStopBits.Size = new System.Drawing.Size(77, 21);
         this.comboBoxStopBits.TabIndex = 10;
         // 
         // groupBoxQinsy
         // 
         this.groupBoxQinsy.Controls.Add(this.checkBoxQinsyActiv);
         this.groupBoxQinsy.Controls.Add(this.label6);
         this.groupBoxQinsy.Controls.Add(this.textBoxQinsyPort);
         this.groupBoxQinsy.Location = new System.Drawing.Point(12, 208);
         this.groupBoxQinsy.Name = "groupBoxQinsy";
         this.groupBoxQinsy.Size = new System.Drawing.Size(300, 60);
         this.groupBoxQinsy.TabIndex = 1;
         this.groupBoxQinsy.TabStop = false;
         this.groupBoxQinsy.Text = "QINSY";
         // 
         // checkBoxQinsyActiv
         // 
         this.checkBoxQinsyActiv.AutoSize = true;
         this.checkBoxQinsyActiv.Location = new System.Drawing.Point(190, 26);
         this.checkBoxQinsyActiv.Name = "checkBoxQinsyActiv";
         this.checkBoxQinsyActiv.Size = new System.Drawing.Size(51, 17);
         this.checkBoxQinsyActiv.TabIndex = 0;
         this.checkBoxQinsyActiv.Text = "Aktiv";
         this.checkBoxQinsyActiv.UseVisualStyleBackColor = true;
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(19, 27);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(50, 13);
         this.label6.TabIndex = 1;
         this.label6.Text = "UDP-Port:";
         // 
         // textBoxQinsyPort
         // 
         this.textBoxQinsyPort.Location = new System.Drawing.Point(85, 24);
         this.textBoxQinsyPort.Name = "textBoxQinsyPort";
         this.textBoxQinsyPort.Size = new System.Drawing.Size(77, 20);
         this.textBoxQinsyPort.TabIndex = 2;
         this.textBoxQinsyPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // buttonOK
         // 
         this.buttonOK.Location = new System.Drawing.Point(30, 280);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(76, 26);
         this.buttonOK.TabIndex = 2;
         this.buttonOK.Text = "OK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.Location = new System.Drawing.Point(118, 280);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(76, 26);
         this.buttonCancel.TabIndex = 3;
         this.buttonCancel.Text = "Abbruch";
         this.buttonCancel.UseVisualStyleBackColor = true;
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         // 
         // buttonUse
         // 
         this.buttonUse.Location = new System.Drawing.Point(206, 280);
         this.buttonUse.Name = "buttonUse";
         this.buttonUse.Size = new System.Drawing.Size(76, 26);
         this.buttonUse.TabIndex = 4;
         this.buttonUse.Text = "Anwenden";
         this.buttonUse.UseVisualStyleBackColor = true;
         this.buttonUse.Click += new System.EventHandler(this.buttonUse_Click);
         // 
         // FormImportExPort
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(324, 318);
         this.Controls.Add(this.buttonUse);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.groupBoxQinsy);
         this.Controls.Add(this.groupBoxPortSetting);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormImportExPort";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Import/ Export Einstellungen";
         this.Load += new System.EventHandler(this.FormImportExPort_Load);
         this.groupBoxPortSetting.ResumeLayout(false);
         this.groupBoxPortSetting.PerformLayout();
         this.groupBoxQinsy.ResumeLayout(false);
         this.groupBoxQinsy.PerformLayout();
         this.ResumeLayout(false);

      }

      private System.Windows.Forms.GroupBox groupBoxPortSetting;
      private System.Windows.Forms.CheckBox checkBoxActiv;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ComboBox comboBoxPorts;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ComboBox comboBoxBaudrate;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.ComboBox comboBoxParity;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.ComboBox comboBoxDatabits;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.ComboBox comboBoxStopBits;
      private System.Windows.Forms.GroupBox groupBoxQinsy;
      private System.Windows.Forms.CheckBox checkBoxQinsyActiv;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.TextBox textBoxQinsyPort;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button buttonUse;
   }
}
