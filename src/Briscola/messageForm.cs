/*
 * Shows the introduction or help HTML resource in an embedded browser and, when OK closes it,
 * returns the checkbox state as its DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Briscola
{
    public partial class messageForm : Form
    {
        public messageForm(int messageId)
        {
             InitializeComponent();
            switch (messageId)
            {
                case 0: //introduzione
                    webBrowser1.DocumentText = Briscola.Properties.Resources.intro;
                    doNotShowCB.Visible = true;
                    doNotShowCB.Checked = true;
                    break;
                case 1: //sezione di help
                    webBrowser1.DocumentText = Briscola.Properties.Resources.help;
                    // The box stays checked while hidden, so the help dialog always ends with
                    // DialogResult.No.
                    doNotShowCB.Checked = true;
                    doNotShowCB.Visible = false;
                    break;
            }
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            // A ticked box maps to No, an empty one to Yes.
            this.DialogResult = ((doNotShowCB.Checked) ? DialogResult.No : DialogResult.Yes);
            this.Dispose();
        }
    }
}
