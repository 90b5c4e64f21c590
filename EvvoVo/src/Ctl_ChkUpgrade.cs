/*
 * Shows an upgrade page in an embedded browser and lets the user ignore the offered version, or
 * download the setup program to the temp folder and launch it. A click on CmdGet hides the option
 * buttons and starts an asynchronous download. Progress events drive the bar, and the completion
 * handler checks the file before revealing the install button. Declining the install returns the
 * control to its starting layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace EvvoVo {
    public partial class Ctl_ChkUpgrade : UserControl {
        internal FrmMain frm;
        /// <summary>
        /// Version on offer; CmdIgnore_Click saves it as the ignored version in the settings.
        /// </summary>
        private string Version = "";
        public Ctl_ChkUpgrade(FrmMain fm,string vers) {
            InitializeComponent();
            frm = fm;
            Version = vers;
            this.DoubleBuffered = true;
            this.UpdateStyles();
            this.BackColor = Color.Transparent;
            ctlBrowser.LoadBrowser(frm, false);
            ctlBrowser.browser.Load(frm.c_Globals.http_info_elreren + frm.c_Globals.webpage_upgradepage);
            cmd_install.Visible = false;
            Cmd_Close.Visible = true;
            CmdGet.Visible = true;
            CmdIgnore.Visible = true;
            LblProgress.Text = "Check the Download Options";
            // The top panel, holding the buttons and label, is 99 pixels high when scaling is on
            // and 75 otherwise.
            if (frm.c_Controls.IsScale) {

                spcontainer.SplitterDistance = 99;
            } else {
                spcontainer.SplitterDistance = 75;
            }
        }

        private void Ctl_GetPremium_VisibleChanged(object sender, EventArgs e) {
            if (this.Visible) {
                // While the control is visible, the form's Escape key triggers the inner control
                // of the close button.
                frm.CancelButton = (IButtonControl)this.Cmd_Close.cmd_UserControl;
            } else {
                this.Hide();
            }
        }

        private void Cmd_Close_Click(object sender, EventArgs e) {
            // Clearing CancelButton stops Escape from reaching a control that is now hidden.
            frm.CancelButton = null;
            this.Visible = false;
            this.Hide();
        }

        private void CmdGet_Click(object sender, EventArgs e) {
            using (WebClient wc = new WebClient()) {
                wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                wc.DownloadFileCompleted += Wc_DownloadFileCompleted;
                CmdGet.Visible = false;
                Cmd_Close.Visible =false;
                CmdIgnore.Visible = false;
                pbDownloadProgress.Visible = true;
                // Removing any earlier download means the size check on completion measures only
                // the new file.
                if (File.Exists(Path.GetTempPath()+"ElreRen_Setup.exe")) {
                    File.Delete(Path.GetTempPath() + "ElreRen_Setup.exe");
                }
                wc.DownloadFileAsync(new Uri("https://updates.example/download/ElreRen_Setup.exe"), Path.GetTempPath() + "ElreRen_Setup.exe");
                LblProgress.Text = frm.loc_labels.STRING_CHECK_DOWNLOAD_START;
            }
        }
        private void Wc_DownloadFileCompleted (object sender, AsyncCompletedEventArgs e) {
            pbDownloadProgress.Visible = false;
            Cmd_Close.Visible = true;
            //If file has download incorrectly return message
            System.IO.FileInfo download_f = new System.IO.FileInfo(Path.GetTempPath() + "ElreRen_Setup.exe");
            // A missing file counts as size 0, so it is treated as a failure.
            Int64 fileSize = download_f.Exists ? download_f.Length : 0;
            // A 15000-byte file fails the 20000-byte minimum even without an error, so the install
            // button stays hidden.
            if (e.Cancelled || e.Error != null || fileSize < 20000) {
                LblProgress.Text = frm.loc_labels.STRING_CHECK_DOWNLOAD_FAILURE;

            } else {
                LblProgress.Text = frm.loc_labels.STRING_CHECK_DOWNLOAD_SUCCESS;
                cmd_install.Visible = true;

            }
        }




        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            // ProgressPercentage runs from 0 to 100, which fits the bar's default range.
            pbDownloadProgress.Value = e.ProgressPercentage;
        }
        private void CmdIgnore_Click(object sender, EventArgs e) {
            frm.c_ihv.c_settings.Ignore_Version = Version;
            this.Hide();
        }

        private void Cmd_Close_Load(object sender, EventArgs e) {

        }

        private void Cmd_install_Click (object sender, EventArgs e) {
            DialogResult ans = MessageBox.Show(frm.loc_labels.STRING_CHECK_DOWNLOAD_INSTALLMSGBOX, frm.loc_labels.STRING_CHECK_DOWNLOAD_INSTALL, MessageBoxButtons.YesNo);
            if (ans == DialogResult.Yes) {
                // The application exits right after starting the downloaded installer.
                System.Diagnostics.Process.Start(Path.GetTempPath() + "ElreRen_Setup.exe");
                Application.Exit();
            } else {
                // Declining restores the button and label state the constructor set.
                cmd_install.Visible = false;
                Cmd_Close.Visible = true;
                CmdGet.Visible = true;
                CmdIgnore.Visible = true;
                LblProgress.Text = "Check the Download Options";
            }
        }
    }
}
