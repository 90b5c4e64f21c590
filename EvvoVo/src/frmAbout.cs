/*
 * Fills the about box's version, build-date and licence labels from the entry assembly and the
 * main form's activation state; deactivation closes the form, while the close button only hides
 * it.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EvvoVo
{
    public partial class frmAbout : Form
    {
        public frmAbout(FrmMain fm)
        {
            InitializeComponent();
            lblVersion.Text = "Version: " + C_GlobalVars.app_version;
            Version version = Assembly.GetEntryAssembly().GetName().Version;
            // Build counts days and Revision counts two-second steps after 2000-01-01, so Build
            // 100 with Revision 3 gives April 10, 2000.
            DateTime dateTime = new DateTime(2000, 1, 1).Add(new TimeSpan(864000000000L * version.Build + 20000000L * version.Revision));
            lblReleaseDate.Text = dateTime.ToString("MMMM dd, yyyy");
            // An empty activation string means the product is unlicensed.
            if (fm.c_Activate.Activated == "")
            {
                lbl_Extras.Text = "Evaluation Product Version";
            }
            else
            {
                lbl_Extras.Text = "Licensed By: " + fm.c_Activate.Activated_Date + " - " + fm.c_Activate.Activated_Name + " - Perpetual Version";
            }
            CancelButton = Cmd_Close.cmd_UserControl;
            base.Deactivate += delegate
            {
                Close();
            };
        }

        private void Cmd_Close_Click(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
