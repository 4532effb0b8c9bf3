using System;
using System.Windows.Forms;
using System.Reflection;

namespace Briscola
{
    public partial class versionForm : Form
    {
        public versionForm()
        {
             InitializeComponent();
            string fullName = this.Text;
            fullName += " - Copyright © Mario Bianchi e Paolo Verdi 2025\nVersione ";
            Version version = Assembly.GetEntryAssembly().GetName().Version;
            fullName += version.Major.ToString() + "." + version.Minor.ToString();
            versionLbl.Text = fullName;
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK; // ends ShowDialog: under Mono, Dispose alone leaves Form1 disabled
            this.Dispose();
        }
    }
}
