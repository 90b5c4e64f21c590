/*
 * Drives the definition pane from the main form. Each load asks frm.c_ihv for HTML and shows it in
 * this control's browser. Strongs lookups also fill the occurrence list and its header in
 * frm.ctlXref. Back is enabled whenever frm.c_ihv.c_nav reports a non-empty definition history,
 * and is disabled by LoadTopic, by LoadDef when the history is empty, and by Tb_back_Click once it
 * empties. The inspector and Bible Hub buttons refresh their form directly when it is already
 * visible; otherwise they hand a show-or-hide callback to frm.c_Extras.HardExtraSub.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVo
{
    /// <summary>
    /// Definition panel: a browser showing the definition, a back button over the shared definition
    /// history, a box for a typed number, and buttons opening the inspector and Bible Hub forms.
    /// </summary>
    public class CtlDefinition : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Stays null until SetFormPointer is called; every method but the constructor dereferences
        /// it.
        /// </summary>
        private FrmMain frm;
        /// <summary>
        /// Written by Process_FindDefinition and read by Showit; null until the first search.
        /// </summary>
        private string FindText;

        public CtlDefinition()
        {
            InitializeComponent();
        }

        public void LoadTopic(string TopicIndex)
        {
            // Also disables the search box; only LoadDef turns the controls back on.
            EnableControls(false);
            // The HTML comes wholly from c_ihv.LoadTopicDefinition, and the search box keeps its
            // old text.
            browser.LoadHtml(frm.c_ihv.LoadTopicDefinition(TopicIndex));
        }

        private void EnableControls(bool enabled)
        {
            Cmd_back.Enabled = enabled;
            Cmd_Biblehub.Enabled = enabled;
            Cmd_GreekInspect.Enabled = enabled;
            txtStrongsSearch.Enabled = enabled;
        }

        /// <summary>
        /// Loads the definition for one word position in a verse, then derives the button states
        /// from the history count and the verse index.
        /// </summary>
        public void LoadDef(string Verseindex, string WordPos)
        {
            browser.LoadHtml(frm.c_ihv.LoadDefinition(Verseindex, WordPos));
            // Read only after LoadDefinition, so the box shows Active_Strongs as it stands once
            // that call has returned.
            txtStrongsSearch.Text = frm.c_ihv.Active_Strongs;

            EnableControls(true);
            // Overrides EnableControls(true) so back is usable only when the history is non-empty.
            Cmd_back.Enabled = false;

            if (frm.c_ihv.c_nav.DefHistCount() > 0)
            {
                Cmd_back.Enabled = true;
            }
            // Verseindex needs at least two leading digits or Convert.ToInt32 throws; the
            // inspector is enabled only at or after NewTestament_Start.
            if (Convert.ToInt32(Verseindex.Substring(0, 2)) >= frm.c_ihv.NewTestament_Start)
            {
                // E.g. a Verseindex starting "40" parses to 40, so the inspector turns on whenever
                // NewTestament_Start is 40 or less.
                Cmd_GreekInspect.Enabled = true;
            }
            else
            {
                Cmd_GreekInspect.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads the active number, so Active_Strongs must hold at least five characters.
        /// </summary>
        public void BrowserDefinitionClick()
        {
            BrowserDefinitionClick(frm.c_ihv.Active_Strongs.Substring(0, 5));
        }

        public void BrowserDefinitionClick(string StrongsNum)
        {
            // StrongsNum needs at least five characters; only the first five become active, while
            // the full string goes to the loaders below.
            frm.c_ihv.Active_Strongs = StrongsNum.Substring(0, 5);

            // Set on the examine pane's browser before any of the loads below run.
            frm.ctlExamine.browser.LoadingStateSearchDictionaryIndex = StrongsNum;
            frm.ctlDefinition.txtStrongsSearch.Text = StrongsNum.Substring(0, 5);
            // BrowserDefinitionNextPrev and Tb_back_Click use the same sequence: the definition
            // goes to this browser, then the occurrences and their header go to ctlXref.
            string sHTML = frm.c_ihv.LoadDefinitionStrongs(StrongsNum);
            browser.LoadHtml(sHTML);
            sHTML = frm.c_ihv.LoadOccurancesStrongs(StrongsNum);
            
            frm.ctlXref.lblOccurances.Text = frm.c_ihv.LoadOccurancesHeader();

            frm.ctlXref.browser.LoadHtml(sHTML);

            // This only ever enables back; disabling happens in Tb_back_Click.
            if (frm.c_ihv.c_nav.DefHistCount() > 0)
            {
                Cmd_back.Enabled = true;
            }
        }

        /// <summary>
        /// Steps from the active Strongs number to its neighbour.
        /// </summary>
        public void BrowserDefinitionNextPrev(bool isPrev)
        {
            BrowserDefinitionNextPrev(frm.c_ihv.Active_Strongs, isPrev);
        }

        /// <summary>
        /// Unlike BrowserDefinitionClick, this leaves Active_Strongs unchanged and shows the
        /// neighbour returned by GetPrevStrongs or GetNextStrongs.
        /// </summary>
        public void BrowserDefinitionNextPrev(string StrongsNum, bool isPrev)
        {

            ElreRen.TabStrongs tbSS = frm.c_ihv.tbStrongs; // Store Old Strongs. Try not to change the others. 
            // Everything that depends on this table choice must run before the restore at the end
            // of the method.
            frm.c_ihv.SetStrongsForUse(StrongsNum);
            // The neighbour is looked up in the table that SetStrongsForUse chose just above, so
            // these two calls must stay in this order.
            StrongsNum = isPrev ? frm.c_ihv.GetPrevStrongs(StrongsNum) : frm.c_ihv.GetNextStrongs(StrongsNum);
            
            // The returned neighbour must have at least five characters, or Substring throws.
            frm.ctlDefinition.txtStrongsSearch.Text = StrongsNum.Substring(0, 5);
            string sHTML = frm.c_ihv.LoadDefinitionStrongs(StrongsNum);
            browser.LoadHtml(sHTML);
            sHTML = frm.c_ihv.LoadOccurancesStrongs(StrongsNum);
            frm.ctlXref.lblOccurances.Text = frm.c_ihv.LoadOccurancesHeader();

            frm.ctlXref.browser.LoadHtml(sHTML);

            if (frm.c_ihv.c_nav.DefHistCount() > 0)
            {
                Cmd_back.Enabled = true;
            }
            frm.c_ihv.tbStrongs = tbSS; // Restore Old Strongs
        }

        public void SetFormPointer(FrmMain fm)
        {
            frm = fm;
        }

        /// <summary>
        /// Shows the definition HTML and Strongs number that c_nav returns. The number is made
        /// active again before its occurrences are reloaded into ctlXref.
        /// </summary>
        public void Tb_back_Click(object sender, System.EventArgs e)
        {
            string sHTML = frm.c_ihv.c_nav.DefHistGet();
            browser.LoadHtml(sHTML);
            string sStrong = frm.c_ihv.c_nav.DefStrongsGet();
            frm.c_ihv.Active_Strongs = sStrong;
            // The stored number must have at least five characters, or Substring throws.
            txtStrongsSearch.Text = sStrong.Substring(0, 5);
            sHTML = frm.c_ihv.LoadOccurancesStrongs(sStrong);
            frm.ctlXref.lblOccurances.Text = frm.c_ihv.LoadOccurancesHeader();

            frm.ctlXref.browser.LoadHtml(sHTML);
            // Once the history is empty, back is disabled until a new load adds to it.
            if (frm.c_ihv.c_nav.DefHistCount() == 0)
            {
                Cmd_back.Enabled = false;
            }
        }

        public void FindDefRightClick(string SearchString)
        {
            // Copies the text into the main form's dictionary find box and runs that search, as if
            // its button had been clicked.
            frm.TxtFind_Dict.Text = SearchString;
            // The main form's handler is called with null sender and args, so it must not use
            // them.
            frm.Cmd_Find_Dict_Click(null, null);
        }


        public void Process_FindDefinition(string FText)
        {
            // Kept in a field because the callback passed below takes no arguments.
            FindText = FText;
            {
                var withBlock = frm.c_Extras;
                // Showit is not run here; it is passed as a callback to c_Extras.HardExtraSub
                // together with the ha.hk.Ft() value.
                withBlock.HardExtraSub(ha.hk.Ft(), Showit);
            }
        }

        /// <summary>
        /// The result is shown in the examine pane's browser, not in this control's browser.
        /// </summary>
        public void Showit()
        {
            // Precondition: Process_FindDefinition has set FindText first, or Trim throws on null.
            if ((FindText.Trim() == ha.hk.a()))
            {
                // When the trimmed text equals ha.hk.a(), the examine browser is left unchanged.
                return;
            }
            frm.ctlExamine.browser.LoadHtml(frm.c_ihv.FindDefinition(FindText.Trim()));

        }

        private void Cmd_GreekInspect_Click(object sender, System.EventArgs e)
        {
            // If the inspector is already open, it is refreshed in place rather than toggled.
            if (frm.c_Controls.fmGreekInsp.Visible)
            {
                frm.c_Controls.fmGreekInsp.Setup(false);
                return;
            }
            {
                var withBlock = frm.c_Extras;
                // Otherwise ShowitG is passed as a callback to HardExtraSub with the ha.hk.dd()
                // value.
                withBlock.HardExtraSub(ha.hk.dd(), ShowitG);
            }
        }
        private void ShowitG()
        {
            // The Hide branch below is only reached if the form became visible before this
            // callback ran.
            frm.ClearControls();
            if (!frm.c_Controls.fmGreekInsp.Visible)
            {
                frm.c_Controls.fmGreekInsp.Setup(false);
                // The form is never owned, so it does not minimize or close with the main form;
                // shown after it, it opens over it.
                frm.c_Controls.fmGreekInsp.Show();
                return;
            }
            frm.c_Controls.fmGreekInsp.Hide();
        }

        /// <summary>
        /// Handles Enter in the Strongs box. A full entry is upper-cased and checked against the
        /// table its letter selects, then either loaded or reported. The previous table is restored
        /// in both cases.
        /// </summary>
        private void TxtStrongsSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // MaskedTextBox text leaves out unfilled positions, so a length of 5 means a full
            // "L9999" entry, a letter followed by four digits.
            if (e.KeyData == Keys.Return && txtStrongsSearch.Text != ha.hk.a() && txtStrongsSearch.Text.Length == 5)
            {
                // Done first so the table letter and the validated number are both capitals, e.g.
                // "g0025" becomes "G0025".
                txtStrongsSearch.Text = txtStrongsSearch.Text.ToUpper();
                ElreRen.TabStrongs tbSS = frm.c_ihv.tbStrongs; // Store Old Strongs. Try not to change the others. 
                // Only the leading letter picks the table, e.g. "G" from "G0025".
                frm.c_ihv.SetStrongsForUse(txtStrongsSearch.Text.Substring(0, 1));
                if (frm.c_ihv.ValidateStrongsNumber(txtStrongsSearch.Text))
                {
                    // Runs while the chosen table is still in use, before the restore below.
                    BrowserDefinitionClick(txtStrongsSearch.Text);
                }
                else
                {
                    // The message places the entered text between two ha.hk strings.
                    MessageBox.Show(ha.hk.FU() + txtStrongsSearch.Text + ha.hk.Fu());
                }
                frm.c_ihv.tbStrongs = tbSS; // Restore Old Strongs

                // Set only when Enter was handled here, so the key goes no further.
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// A visible Bible Hub form is refreshed with the Strongs definition view; otherwise
        /// ShowitBH goes to HardExtraSub.
        /// </summary>
        private void Cmd_Biblehub_Click(object sender, System.EventArgs e)
        {
            if (frm.c_Controls.fmBibleHub.Visible)
            {
                frm.c_Controls.fmBibleHub.Setup(FrmBibleHub.BibleHubType.Strongs_Definition);
                return;
            }
            {
                var withBlock = frm.c_Extras;
                withBlock.HardExtraSub(ha.hk.FV(), ShowitBH);
            }
        }

        /// <summary>
        /// Follows the same show-or-hide pattern as ShowitG, but for the Bible Hub form.
        /// </summary>
        private void ShowitBH()
        {
            frm.ClearControls();
            if (!frm.c_Controls.fmBibleHub.Visible)
            {
                frm.c_Controls.fmBibleHub.Setup(FrmBibleHub.BibleHubType.Strongs_Definition);
                frm.c_Controls.fmBibleHub.Show();
                return;
            }
            frm.c_Controls.fmBibleHub.Hide();
        }



        /// <summary>
        /// Follows the same pattern as Cmd_GreekInspect_Click, except that the inspector is set up
        /// through SetupSearch.
        /// </summary>
        private void Cmd_GreekSearch_Click(object sender, System.EventArgs e)
        {
            if (frm.c_Controls.fmGreekInsp.Visible)
            {
                frm.c_Controls.fmGreekInsp.SetupSearch(false);
                return;
            }
            {
                var withBlock = frm.c_Extras;
                withBlock.HardExtraSub(ha.hk.Fv(), ShowitSS);
            }
        }

        private void ShowitSS()
        {
            frm.ClearControls();
            if (!frm.c_Controls.fmGreekInsp.Visible)
            {
                frm.c_Controls.fmGreekInsp.SetupSearch(false);
                frm.c_Controls.fmGreekInsp.Show();
                return;
            }
            frm.c_Controls.fmGreekInsp.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.sp_definition = new System.Windows.Forms.SplitContainer();
            this.ctl_DropShadowPanel1 = new Ctl_DropShadowPanel();
            this.txtStrongsSearch = new System.Windows.Forms.MaskedTextBox();
            this.ts = new System.Windows.Forms.ToolStrip();
            this.Cmd_back = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Cmd_GreekInspect = new System.Windows.Forms.ToolStripButton();
            this.Cmd_Biblehub = new System.Windows.Forms.ToolStripButton();
            this.ctlDefinition_parent = new Ctl_DropShadowPanel();
            this.browser = new Ctl_browser_chrome();
            this.TT = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.sp_definition)).BeginInit();
            this.sp_definition.Panel1.SuspendLayout();
            this.sp_definition.Panel2.SuspendLayout();
            this.sp_definition.SuspendLayout();
            this.ctl_DropShadowPanel1.SuspendLayout();
            this.ts.SuspendLayout();
            this.ctlDefinition_parent.SuspendLayout();
            this.SuspendLayout();
            // 
            // sp_definition
            // 
            this.sp_definition.BackColor = System.Drawing.Color.Transparent;
            this.sp_definition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_definition.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sp_definition.IsSplitterFixed = true;
            this.sp_definition.Location = new System.Drawing.Point(0, 0);
            this.sp_definition.Name = "sp_definition";
            this.sp_definition.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sp_definition.Panel1
            // 
            this.sp_definition.Panel1.Controls.Add(this.ctl_DropShadowPanel1);
            this.sp_definition.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.sp_definition.Panel1MinSize = 22;
            // 
            // sp_definition.Panel2
            // 
            this.sp_definition.Panel2.Controls.Add(this.ctlDefinition_parent);
            this.sp_definition.Size = new System.Drawing.Size(407, 359);
            this.sp_definition.SplitterDistance = 30;
            this.sp_definition.TabIndex = 2;
            // 
            // ctl_DropShadowPanel1
            // 
            this.ctl_DropShadowPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ctl_DropShadowPanel1.BorderColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel1.BorderWidth = 0;
            this.ctl_DropShadowPanel1.Controls.Add(this.txtStrongsSearch);
            this.ctl_DropShadowPanel1.Controls.Add(this.ts);
            this.ctl_DropShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_DropShadowPanel1.GradientEndColor = System.Drawing.Color.LightGray;
            this.ctl_DropShadowPanel1.GradientStartColor = System.Drawing.Color.White;
            this.ctl_DropShadowPanel1.Image = null;
            this.ctl_DropShadowPanel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.ctl_DropShadowPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctl_DropShadowPanel1.Name = "ctl_DropShadowPanel1";
            this.ctl_DropShadowPanel1.Shad_ShadowColor = System.Drawing.Color.Black;
            this.ctl_DropShadowPanel1.Size = new System.Drawing.Size(405, 30);
            this.ctl_DropShadowPanel1.TabIndex = 41;
            // 
            // txtStrongsSearch
            // 
            this.txtStrongsSearch.Location = new System.Drawing.Point(158, 3);
            this.txtStrongsSearch.Mask = "L9999";
            this.txtStrongsSearch.Name = "txtStrongsSearch";
            this.txtStrongsSearch.Size = new System.Drawing.Size(42, 20);
            this.txtStrongsSearch.TabIndex = 1;
            this.TT.SetToolTip(this.txtStrongsSearch, "Search for Strongs Number");
            this.txtStrongsSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtStrongsSearch_KeyDown);
            // 
            // ts
            // 
            this.ts.BackColor = System.Drawing.Color.Transparent;
            this.ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ts.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cmd_back,
            this.ToolStripSeparator1,
            this.Cmd_GreekInspect,
            this.Cmd_Biblehub});
            this.ts.Location = new System.Drawing.Point(0, 0);
            this.ts.Name = "ts";
            this.ts.Padding = new System.Windows.Forms.Padding(0);
            this.ts.Size = new System.Drawing.Size(405, 30);
            this.ts.TabIndex = 0;
            // 
            // Cmd_back
            // 
            this.Cmd_back.Enabled = false;
            this.Cmd_back.Image = global::EvvoVo.Properties.Resources.arrow_left_single24;
            this.Cmd_back.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Cmd_back.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Cmd_back.Name = "Cmd_back";
            this.Cmd_back.Size = new System.Drawing.Size(26, 27);
            this.Cmd_back.ToolTipText = "Back - Navigation";
            this.Cmd_back.Click += new System.EventHandler(this.Tb_back_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // Cmd_GreekInspect
            // 
            this.Cmd_GreekInspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Cmd_GreekInspect.Image = global::EvvoVo.Properties.Resources.Greek_Inspector24;
            this.Cmd_GreekInspect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Cmd_GreekInspect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Cmd_GreekInspect.Name = "Cmd_GreekInspect";
            this.Cmd_GreekInspect.Size = new System.Drawing.Size(26, 27);
            this.Cmd_GreekInspect.Text = "Inspector";
            this.Cmd_GreekInspect.ToolTipText = "Greek Inspector (Alt-i)";
            this.Cmd_GreekInspect.Click += new System.EventHandler(this.Cmd_GreekInspect_Click);
            // 
            // Cmd_Biblehub
            // 
            this.Cmd_Biblehub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Cmd_Biblehub.Image = global::EvvoVo.Properties.Resources.biblehub24;
            this.Cmd_Biblehub.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Cmd_Biblehub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Cmd_Biblehub.Name = "Cmd_Biblehub";
            this.Cmd_Biblehub.Size = new System.Drawing.Size(26, 27);
            this.Cmd_Biblehub.Text = "Bible Hub";
            this.Cmd_Biblehub.ToolTipText = "Bible Hub - Multiple Translations";
            this.Cmd_Biblehub.Click += new System.EventHandler(this.Cmd_Biblehub_Click);
            // 
            // ctlDefinition_parent
            // 
            this.ctlDefinition_parent.BackColor = System.Drawing.Color.Transparent;
            this.ctlDefinition_parent.BorderColor = System.Drawing.Color.White;
            this.ctlDefinition_parent.BorderWidth = 0;
            this.ctlDefinition_parent.Controls.Add(this.browser);
            this.ctlDefinition_parent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlDefinition_parent.GradientEndColor = System.Drawing.Color.Silver;
            this.ctlDefinition_parent.GradientStartColor = System.Drawing.Color.White;
            this.ctlDefinition_parent.Image = null;
            this.ctlDefinition_parent.ImageLocation = new System.Drawing.Point(4, 4);
            this.ctlDefinition_parent.Location = new System.Drawing.Point(0, 0);
            this.ctlDefinition_parent.Name = "ctlDefinition_parent";
            this.ctlDefinition_parent.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.ctlDefinition_parent.RoundCornerRadius = 6;
            this.ctlDefinition_parent.Shad_ShadowColor = System.Drawing.Color.Black;
            this.ctlDefinition_parent.ShadowOffSet = 6;
            this.ctlDefinition_parent.Size = new System.Drawing.Size(407, 325);
            this.ctlDefinition_parent.TabIndex = 40;
            // 
            // browser
            // 
            this.browser.BackColor = System.Drawing.Color.Transparent;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(0, 0);
            this.browser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.browser.Name = "browser";
            this.browser.Size = new System.Drawing.Size(404, 322);
            this.browser.TabIndex = 0;
            // 
            // CtlDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sp_definition);
            this.Name = "CtlDefinition";
            this.Size = new System.Drawing.Size(407, 359);
            this.sp_definition.Panel1.ResumeLayout(false);
            this.sp_definition.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sp_definition)).EndInit();
            this.sp_definition.ResumeLayout(false);
            this.ctl_DropShadowPanel1.ResumeLayout(false);
            this.ctl_DropShadowPanel1.PerformLayout();
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            this.ctlDefinition_parent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Ctl_DropShadowPanel ctlDefinition_parent;
        public Ctl_browser_chrome browser;
        private Ctl_DropShadowPanel ctl_DropShadowPanel1;
        internal System.Windows.Forms.ToolStrip ts;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        private System.Windows.Forms.ToolTip TT;
        public System.Windows.Forms.SplitContainer sp_definition;
        public System.Windows.Forms.ToolStripButton Cmd_Biblehub;
        public System.Windows.Forms.ToolStripButton Cmd_GreekInspect;
        /// <summary>
        /// Starts disabled in the designer and is enabled only once a load finds history.
        /// </summary>
        public System.Windows.Forms.ToolStripButton Cmd_back;
        /// <summary>
        /// Public because BrowserDefinitionClick and BrowserDefinitionNextPrev write it through
        /// frm.ctlDefinition.
        /// </summary>
        public System.Windows.Forms.MaskedTextBox txtStrongsSearch;
    }
}
