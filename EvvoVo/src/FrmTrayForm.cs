using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVo
{
    /// <summary>
    /// Base of the floating forms: each hides rather than closes, registers its tray entry when it
    /// is shown, and keeps its rectangle and pinned state in its own settings.
    /// </summary>
    public abstract class FrmTrayForm : Form
    {
        protected readonly FrmMain frm;
        private bool layoutRestored;
        internal CheckBox chkPin;

        protected FrmTrayForm(FrmMain fm)
        {
            frm = fm;
        }

        /// <summary>The settings that keep this form's rectangle and pinned state.</summary>
        protected abstract string SavedRect { get; set; }
        protected abstract string SavedPinned { get; set; }

        /// <summary>This form's entry in the main form's tray, null before the first one.</summary>
        protected abstract Control TrayEntry { get; }
        protected abstract void SetupTray();

        /// <summary>
        /// Runs once, before the first show: the saved rectangle (when it parses) and pin state.
        /// </summary>
        protected void RestoreLayout()
        {
            if (layoutRestored) return;
            layoutRestored = true;
            try
            {
                Bounds = (Rectangle)new RectangleConverter().ConvertFromInvariantString(SavedRect);
                StartPosition = FormStartPosition.Manual;
            }
            catch
            {
                // An empty or unreadable value keeps the default position.
            }
            chkPin.Checked = SavedPinned == bool.TrueString;
        }

        protected void TrayForm_VisibleChanged(object sender, EventArgs e)
        {
            // The tray entry is built when the form is shown and no entry is in the tray, so a
            // toggle from the tray does not rebuild the entry that was clicked.
            if (Visible && (TrayEntry == null || TrayEntry.Parent == null))
                SetupTray();
        }

        protected void TrayForm_Moved(object sender, EventArgs e)
        {
            // Only while shown, so the designer layout and the restore never overwrite the setting.
            if (Visible)
                SavedRect = new RectangleConverter().ConvertToInvariantString(Bounds);
        }

        protected void TrayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            frm.c_Controls.CloseTrayForm(this);
        }

        protected void ChkPin_CheckedChanged(object sender, EventArgs e)
        {
            TopMost = chkPin.Checked;
            SavedPinned = chkPin.Checked.ToString();
        }
    }
}
