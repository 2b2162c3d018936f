/*
 * Shows the help text stored in the project resources in a read-only text box, using the Global
 * colors in effect when the window loads. The OK button closes it on a click, Enter or Escape.
 */
using GlobalData;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dordaren
{
    public class FormHelp : Form
    {
        private IContainer components;
        private TextBox textBoxHelp;
        private Button buttonOK;

        public FormHelp()
        {
            InitializeComponent();
        }

        private void FormHelp_Load(object sender, EventArgs e)
        {
            // The colors are read once at load time, so an open window keeps them even if
            // ColorSchemaInit runs later.
            this.textBoxHelp.BackColor = Global.plot_Back;
            this.textBoxHelp.ForeColor = Global.textColor;
            this.BackColor = Global.plot_Back;

            this.textBoxHelp.Text = Dordaren.Properties.Resources.Help;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape on the focused button closes the window directly, just as CancelButton does
            // for the form.
            if(e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHelp));
            this.textBoxHelp = new TextBox();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // textBoxHelp
            // 
            this.textBoxHelp.Cursor = Cursors.Default;
            this.textBoxHelp.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHelp.Location = new Point(0, 0);
            this.textBoxHelp.Multiline = true;
            this.textBoxHelp.Name = "textBoxHelp";
            this.textBoxHelp.ReadOnly = true;
            this.textBoxHelp.Size = new Size(594, 527);
            this.textBoxHelp.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.Cancel;
            this.buttonOK.Location = new Point(261, 536);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(76, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonOK.KeyDown += new KeyEventHandler(this.buttonOK_KeyDown);
            // 
            // FormHelp
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(594, 571);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxHelp);
            this.Cursor = Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHelp";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Schnellhilfe";
            this.Load += new EventHandler(this.FormHelp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
