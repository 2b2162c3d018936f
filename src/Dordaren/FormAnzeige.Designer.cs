namespace Dordaren {
   partial class FormAnzeige {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.groupBoxFarbschema = new System.Windows.Forms.GroupBox();
         this.radioButtonTag = new System.Windows.Forms.RadioButton();
         this.radioButtonNebel = new System.Windows.Forms.RadioButton();
         this.radioButtonNacht = new System.Windows.Forms.RadioButton();
         this.groupBoxEchoanzeige = new System.Windows.Forms.GroupBox();
         this.label1 = new System.Windows.Forms.Label();
         this.textBoxOsziSize = new System.Windows.Forms.TextBox();
         this.groupBoxSkala = new System.Windows.Forms.GroupBox();
         this.label2 = new System.Windows.Forms.Label();
         this.textBoxScaleTicksSmall = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.textBoxScaleTicksBig = new System.Windows.Forms.TextBox();
         this.label4 = new System.Windows.Forms.Label();
         this.textBoxScaleTicksLength = new System.Windows.Forms.TextBox();
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.groupBoxFarbschema.SuspendLayout();
         this.groupBoxEchoanzeige.SuspendLayout();
         this.groupBoxSkala.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBoxFarbschema
         // 
         this.groupBoxFarbschema.Controls.Add(this.radioButtonTag);
         this.groupBoxFarbschema.Controls.Add(this.radioButtonNebel);
         this.groupBoxFarbschema.Controls.Add(this.radioButtonNacht);
         this.groupBoxFarbschema.Location = new System.Drawing.Point(12, 12);
         this.groupBoxFarbschema.Name = "groupBoxFarbschema";
         this.groupBoxFarbschema.Size = new System.Drawing.Size(300, 55);
         this.groupBoxFarbschema.TabIndex = 0;
         this.groupBoxFarbschema.TabStop = false;
         this.groupBoxFarbschema.Text = "Farbschema";
         // 
         // radioButtonTag
         // 
         this.radioButtonTag.AutoSize = true;
         this.radioButtonTag.Location = new System.Drawing.Point(19, 24);
         this.radioButtonTag.Name = "radioButtonTag";
         this.radioButtonTag.Size = new System.Drawing.Size(39, 17);
         this.radioButtonTag.TabIndex = 0;
         this.radioButtonTag.Text = "Tag";
         this.radioButtonTag.TabStop = true;
         this.radioButtonTag.UseVisualStyleBackColor = true;
         // 
         // radioButtonNebel
         // 
         this.radioButtonNebel.AutoSize = true;
         this.radioButtonNebel.Location = new System.Drawing.Point(110, 24);
         this.radioButtonNebel.Name = "radioButtonNebel";
         this.radioButtonNebel.Size = new System.Drawing.Size(52, 17);
         this.radioButtonNebel.TabIndex = 1;
         this.radioButtonNebel.Text = "Nebel";
         this.radioButtonNebel.TabStop = true;
         this.radioButtonNebel.UseVisualStyleBackColor = true;
         // 
         // radioButtonNacht
         // 
         this.radioButtonNacht.AutoSize = true;
         this.radioButtonNacht.Location = new System.Drawing.Point(205, 24);
         this.radioButtonNacht.Name = "radioButtonNacht";
         this.radioButtonNacht.Size = new System.Drawing.Size(52, 17);
         this.radioButtonNacht.TabIndex = 2;
         this.radioButtonNacht.Text = "Nacht";
         this.radioButtonNacht.TabStop = true;
         this.radioButtonNacht.UseVisualStyleBackColor = true;
         // 
         // groupBoxEchoanzeige
         // 
         this.groupBoxEchoanzeige.Controls.Add(this.label1);
         this.groupBoxEchoanzeige.Controls.Add(this.textBoxOsziSize);
         this.groupBoxEchoanzeige.Location = new System.Drawing.Point(12, 73);
         this.groupBoxEchoanzeige.Name = "groupBoxEchoanzeige";
         this.groupBoxEchoanzeige.Size = new System.Drawing.Size(300, 55);
         this.groupBoxEchoanzeige.TabIndex = 1;
         this.groupBoxEchoanzeige.TabStop = false;
         this.groupBoxEchoanzeige.Text = "Echoanzeige";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(19, 27);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(84, 13);
         this.label1.TabIndex = 0;
         this.label1.Text = "Breite [Pixel]:";
         // 
         // textBoxOsziSize
         // 
         this.textBoxOsziSize.Location = new System.Drawing.Point(200, 24);
         this.textBoxOsziSize.Name = "textBoxOsziSize";
         this.textBoxOsziSize.Size = new System.Drawing.Size(80, 20);
         this.textBoxOsziSize.TabIndex = 1;
         this.textBoxOsziSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // groupBoxSkala
         // 
         this.groupBoxSkala.Controls.Add(this.label2);
         this.groupBoxSkala.Controls.Add(this.textBoxScaleTicksSmall);
         this.groupBoxSkala.Controls.Add(this.label3);
         this.groupBoxSkala.Controls.Add(this.textBoxScaleTicksBig);
         this.groupBoxSkala.Controls.Add(this.label4);
         this.groupBoxSkala.Controls.Add(this.textBoxScaleTicksLength);
         this.groupBoxSkala.Location = new System.Drawing.Point(12, 134);
         this.groupBoxSkala.Name = "groupBoxSkala";
         this.groupBoxSkala.Size = new System.Drawing.Size(300, 115);
         this.groupBoxSkala.TabIndex = 2;
         this.groupBoxSkala.TabStop = false;
         this.groupBoxSkala.Text = "Skala";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(19, 27);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(106, 13);
         this.label2.TabIndex = 0;
         this.label2.Text = "Teilung klein [mm]:";
         // 
         // textBoxScaleTicksSmall
         // 
         this.textBoxScaleTicksSmall.Location = new System.Drawing.Point(200, 24);
         this.textBoxScaleTicksSmall.Name = "textBoxScaleTicksSmall";
         this.textBoxScaleTicksSmall.Size = new System.Drawing.Size(80, 20);
         this.textBoxScaleTicksSmall.TabIndex = 1;
         this.textBoxScaleTicksSmall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(19, 57);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(100, 13);
         this.label3.TabIndex = 2;
         this.label3.Text = "Teilung groß [mm]:";
         // 
         // textBoxScaleTicksBig
         // 
         this.textBoxScaleTicksBig.Location = new System.Drawing.Point(200, 54);
         this.textBoxScaleTicksBig.Name = "textBoxScaleTicksBig";
         this.textBoxScaleTicksBig.Size = new System.Drawing.Size(80, 20);
         this.textBoxScaleTicksBig.TabIndex = 3;
         this.textBoxScaleTicksBig.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(19, 87);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(123, 13);
         this.label4.TabIndex = 4;
         this.label4.Text = "Große Teilung ab [mm]:";
         // 
         // textBoxScaleTicksLength
         // 
         this.textBoxScaleTicksLength.Location = new System.Drawing.Point(200, 84);
         this.textBoxScaleTicksLength.Name = "textBoxScaleTicksLength";
         this.textBoxScaleTicksLength.Size = new System.Drawing.Size(80, 20);
         this.textBoxScaleTicksLength.TabIndex = 5;
         this.textBoxScaleTicksLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // buttonOK
         // 
         this.buttonOK.Location = new System.Drawing.Point(75, 262);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(76, 26);
         this.buttonOK.TabIndex = 3;
         this.buttonOK.Text = "OK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.Location = new System.Drawing.Point(170, 262);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(76, 26);
         this.buttonCancel.TabIndex = 4;
         this.buttonCancel.Text = "Abbruch";
         this.buttonCancel.UseVisualStyleBackColor = true;
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         // 
         // FormAnzeige
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(324, 300);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.groupBoxSkala);
         this.Controls.Add(this.groupBoxEchoanzeige);
         this.Controls.Add(this.groupBoxFarbschema);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormAnzeige";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Anzeige Einstellungen";
         this.Load += new System.EventHandler(this.FormAnzeige_Load);
         this.groupBoxFarbschema.ResumeLayout(false);
         this.groupBoxFarbschema.PerformLayout();
         this.groupBoxEchoanzeige.ResumeLayout(false);
         this.groupBoxEchoanzeige.PerformLayout();
         this.groupBoxSkala.ResumeLayout(false);
         this.groupBoxSkala.PerformLayout();
         this.ResumeLayout(false);

      }

      private System.Windows.Forms.GroupBox groupBoxFarbschema;
      private System.Windows.Forms.RadioButton radioButtonTag;
      private System.Windows.Forms.RadioButton radioButtonNebel;
      private System.Windows.Forms.RadioButton radioButtonNacht;
      private System.Windows.Forms.GroupBox groupBoxEchoanzeige;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox textBoxOsziSize;
      private System.Windows.Forms.GroupBox groupBoxSkala;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.TextBox textBoxScaleTicksSmall;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.TextBox textBoxScaleTicksBig;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.TextBox textBoxScaleTicksLength;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonCancel;
   }
}
