/*
 * Builds its layout in code: a fixed top strip holding the close button, above a large centred
 * explanation label. While the control is visible, its close button is the main form's cancel
 * button, so Escape on the form closes it. Closing clears that setting, hides the control, then
 * runs CallerRoutine if one is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVo
{
    /// <summary>
    /// The premium nag that Cls_Extras.PremiumAd shows before a premium feature; closing it runs
    /// the feature it was handed.
    /// </summary>
    public class Ctl_GetPremium : UserControl
    {
        private readonly FrmMain frm;
        public Action CallerRoutine;
        public string ToolTipText = Global.EmptyString;
        internal Ctl_ImageButton Cmd_Close;
        public Label Lbl_Explain;
        public SplitContainer spcontainer;

        public Ctl_GetPremium(FrmMain fm)
        {
            frm = fm;
            spcontainer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel1, IsSplitterFixed = true };
            Cmd_Close = new Ctl_ImageButton { Name = "Cmd_Close", Size = new Size(30, 28), ImageButton = Properties.Resources.close, ImageButton_High = Properties.Resources.close_hi };
            Cmd_Close.Click += Cmd_Close_Click;
            Lbl_Explain = new Label { Dock = DockStyle.Fill, Font = new Font(Font.FontFamily, 14), TextAlign = ContentAlignment.MiddleCenter };
            spcontainer.Panel1.Controls.Add(Cmd_Close);
            spcontainer.Panel2.Controls.Add(Lbl_Explain);
            Controls.Add(spcontainer);
            BackColor = Color.WhiteSmoke;
            VisibleChanged += Ctl_GetPremium_VisibleChanged;
        }

        private void Ctl_GetPremium_VisibleChanged(object sender, EventArgs e)
        {
            // Only the change to visible sets CancelButton; Cmd_Close_Click is where it is
            // cleared.
            if (Visible)
                frm.CancelButton = (IButtonControl)Cmd_Close.cmd_UserControl;
        }

        private void Cmd_Close_Click(object sender, EventArgs e)
        {
            frm.CancelButton = null;
            Visible = false;
            // Runs after the control is hidden, so the routine starts with the nag already gone;
            // when CallerRoutine is null, nothing runs.
            CallerRoutine?.Invoke();
        }
    }
}
