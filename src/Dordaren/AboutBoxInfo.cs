/*
 * Fills an about dialog once, at construction time, with values from the running assembly's
 * attributes, the runtime version, firmware strings held in GlobalData.Global and a changelog
 * resource. Each read-only property looks up one assembly attribute. When that attribute is absent
 * it returns an empty string, or, for the title, the assembly's file name. The designer part wires
 * up the two handlers: Escape on the OK button closes the form, and a click on the link label
 * starts a process with the link's data.
 */
using System.IO;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Dordaren
{
    internal partial class AboutBoxInfo : Form
    {
        public AboutBoxInfo()
        {
            // InitializeComponent must run first, since every later line writes into controls it
            // creates.
            InitializeComponent();
            //
            // Zusätzliche Informationen zum Produkt anzeigen
            //
            linkLabel.Links.Add(0, 14, "www.vx.example");
            this.labelProductName.Text = AssemblyProduct;
            String[] version = AssemblyVersion.Split('.');
            this.labelVersion.Text = String.Format("Version {0}.{1}.{2}", version[0], version[1], version[2]);
            this.labelCopyright.Text = AssemblyCopyright;
            this.labelCompanyName.Text = AssemblyCompany;
            this.labelAuthor.Text = "A.Muster (AMU) / B.Beispiel (BBE)";
            // The description box is built by appending in a fixed order: description, version and
            // revision, runtime version, firmware block, then the changelog.
            this.rtbDescription.Text = AssemblyDescription;
            this.rtbDescription.Text += "\n\n";
            this.rtbDescription.Text += "Version: " + String.Format("{0}.{1}.{2}\n", version[0], version[1], version[2]);
            this.rtbDescription.Text += "Revision: " + version[3] + "\n\n";
            this.rtbDescription.Text += "Microsoft .NET Framework: " + Environment.Version.ToString() + "\n";
            /* Firmware Info*/
            rtbDescription.Text += "\n\n";
            rtbDescription.Text += "Firmware-Info:\n";
            // Firmware values are read only here, so the box shows what GlobalData.Global held
            // when the dialog was created and does not update while it is open.
            rtbDescription.Text += "Applikation: " + GlobalData.Global.FirmwareInfo_Linux + "\n";
            rtbDescription.Text += "DSP1: " + GlobalData.Global.FirmwareInfo_DSP1 + "\n";
            rtbDescription.Text += "DSP2: " + GlobalData.Global.FirmwareInfo_DSP2 + "\n";
            rtbDescription.Text += "Rawdataformat: " + GlobalData.Global.FirmwareInfo_Headerversion + "\n";

            // Änderungshistorie laden
            rtbDescription.Text += "\n\n\n";
            // The changelog resource is appended last, after three blank lines, so it follows all
            // generated information.
            rtbDescription.Text += Properties.Resources.Changelog;
        }

        #region Assemblyattributzugriff

        public string AssemblyTitle
        {
            get
            {
                // Only the first title attribute counts, and an empty title is treated like a
                // missing one.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // Fallback when no usable title exists: the file name of the assembly's location,
                // without its extension.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            // Returns every defined component of the assembly version, which the constructor
            // splits on dots.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        #endregion

        #region Button-Event
        private void okButton_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier flags, so only a bare Escape matches; Shift+Escape, for
            // example, does not close the form.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
        #endregion

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link data is the string registered in the constructor, passed unchanged to
            // Process.Start.
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }
    }
}
