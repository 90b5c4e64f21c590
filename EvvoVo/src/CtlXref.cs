/*
 * Shows occurrence, topic and search lists in an embedded browser, with a toolbar header above it.
 * Loads ask the main form's frm.c_ihv for HTML and header text and then load that HTML into
 * browser. Clicks in a list go the other way: they set navigation and make the verse panel load
 * the chapter, then highlight the clicked entry here. LoadOccurances saves the last word click so
 * that the Show all button can reuse it when it loads the full Strongs list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVo
{
	public class CtlXref : UserControl
	{
		/// <summary>
		/// Null until SetFormPointer runs.
		/// </summary>
		private FrmMain frm;
		private System.ComponentModel.IContainer components;
		private Ctl_DropShadowPanel ctlXref_parent;
		public Ctl_browser_chrome browser;
		private Ctl_DropShadowPanel ctl_DropShadowPanel1;
		internal ToolStrip tsOccurances;
		internal ToolStripButton lblOccurances;
		public SplitContainer ctlOccurances_Panel;
		private ToolStripLabel lblWait1;
		internal ToolStripButton cmd_FontDecrease;
		internal ToolStripButton cmd_FontIncrease;
		internal ToolStripButton cmd_ShowAll;
		public ToolStripButton lblWait;
		/// <summary>
		/// Verse_Active followed by the three-digit word position from the last LoadOccurances
		/// call. If Verse_Active is V, WordPos "12" gives V + "012". It is empty until the first
		/// call, so Show all used before any word click passes an empty loading index.
		/// </summary>
		internal string LastWordClick = "";

		public CtlXref()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// This must run before any load, since every load reads frm.
		/// </summary>
		public void SetFormPointer(FrmMain fm)
		{
			cmd_ShowAll.Visible = false;
			lblWait.Visible = false;
			frm = fm;
		}

		public void LoadTopicVerses(string html)
		{
			// Unlike LoadOccurances, this replaces the header and the page even when html is
			// empty.
			lblOccurances.Text = frm.c_ihv.LoadOccurancesHeader();
			browser.LoadHtml(html);
		}

		public void LoadOccurances(string VerseIndex, string WordPos)
		{
			try {
				string html = frm.c_ihv.LoadOccurances(VerseIndex, WordPos);

				// Show all is hidden on every load and comes back only after a non-empty result
				// with isXrefMax set.
				cmd_ShowAll.Visible = false;
				// On an empty result, the previous list and header stay shown, but the index below
				// is still updated.
				if (html != "") {
					lblOccurances.Text = frm.c_ihv.LoadOccurancesHeader();
					browser.LoadHtml(html);
					if (frm.c_ihv.isXrefMax) {
						cmd_ShowAll.Visible = true;
					}
				}

				// WordPos is zero-padded to three digits, so "7" gives Verse_Active + "007". A
				// non-numeric WordPos throws here, and the catch rethrows it as a plain Exception.
				browser.LoadingStateOccuranceIndex = frm.Verse_Active + Convert.ToInt32(WordPos).ToString("000");
				LastWordClick = frm.Verse_Active + Convert.ToInt32(WordPos).ToString("000");
			}
			catch {
				throw new Exception();
			}
		}

		public void BrowserTopicHighlightClick(string Verseindex)
		{
			// Uses a lowercase "h" prefix, while the occurrence clicks below use an uppercase "H".
			browser.HighlightSelection("h" + Verseindex);
		}

		public void BrowserTopicOccuranceClick(string Verseindex)
		{
			// These flags are set before the chapter loads, so that load sees them.
			frm.ctlXref.browser.NoScroll = true;
			frm.ctlXref.browser.NoReload = true;
			// Verseindex needs at least eight characters, or Substring throws.
			frm.ctlVerse.browser.LoadingStateChapterIndex = Verseindex.Substring(0, 8);
			frm.SetNavigation(Verseindex);
			frm.ctlVerse.LoadChapter(Verseindex);
			// Highlighting runs only after the verse panel has loaded the chapter.
			browser.HighlightSelection("H" + Verseindex);
		}

		public void BrowserOccuranceClick(string Verseindex)
		{
			try {
				// Only NoScroll is set here; unlike BrowserTopicOccuranceClick, this leaves
				// NoReload as it was.
				frm.ctlXref.browser.NoScroll = true;
				frm.ctlVerse.browser.LoadingStateChapterIndex = Verseindex.Substring(0, 8);
				frm.SetNavigation(Verseindex);
				frm.ctlVerse.LoadChapter(Verseindex);

				// Verseindex must hold at least 11 characters: the first eight are the chapter key
				// and the next three go to LoadExamineText.
				frm.ctlExamine.LoadExamineText(Verseindex.Substring(8, 3));

				browser.HighlightSelection("H" + Verseindex);
			}
			catch {
				throw new Exception();
			}
		}

		public void Process_Find(string FindText)
		{
			string html;
			// The text is trimmed before searching, so leading and trailing spaces don't change
			// the result.
			html = frm.c_ihv.FindInVerses(FindText.Trim());
			// NoScroll is set before the page loads, as in the click handlers.
			frm.ctlXref.browser.NoScroll = true;
			frm.ctlXref.lblOccurances.Text = frm.c_ihv.LoadSearchHeader();
			frm.ctlXref.browser.LoadHtml(html);
		}

		public void FindRightClick(string SearchString)
		{
			// Runs a search as if it were typed into the main form's find box. The handler gets a
			// null sender and null args, so it must not rely on them.
			frm.TxtFind_Bible.Text = SearchString;
			frm.Cmd_Find_Click(null, null);
		}

		private void Cmd_FontIncrease_Click(object sender, EventArgs e)
		{
			frm.CmdFontIncrease_Click();
		}

		private void Cmd_FontDecrease_Click(object sender, EventArgs e)
		{
			frm.CmdFontDecrease_Click();
		}

		private void cmd_ShowAll_Click(object sender, EventArgs e)
		{
			try {
				frm.c_ihv.isXrefMaxOverride = true;
				cmd_ShowAll.Visible = false;
				frm.ctlXref.Cursor = Cursors.WaitCursor;
				lblWait.Visible = true;

				// Only the first five characters of Active_Strongs are used; a shorter value
				// throws and the empty catch ignores it.
				string Key_Strongs = frm.c_ihv.Active_Strongs.Substring(0, 5);
				string html = frm.c_ihv.LoadOccurancesStrongs(Key_Strongs);
				// The limit is lifted for this list only; the next occurrence list is limited again.
				frm.c_ihv.isXrefMaxOverride = false;

				// This reuses the index saved by the last word click, because the full list has no
				// click of its own.
				browser.LoadingStateOccuranceIndex = LastWordClick;
				frm.ctlXref.lblOccurances.Text = frm.c_ihv.LoadOccurancesHeader();
				frm.ctlXref.browser.LoadHtml(html);
			}
			catch (Exception) {
			}
		}

		public void LoadTranslateAs(string TranslatedAs)
		{
			try {
				// Uses the full Active_Strongs value, not the five-character key that Show all
				// uses, and leaves the header label unchanged.
				frm.ctlXref.browser.LoadHtml(frm.c_ihv.LoadOccurancesStrongsTranslated(frm.c_ihv.Active_Strongs, TranslatedAs));
			}
			catch {
				throw new Exception();
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true; the base cleanup runs
			// either way.
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The top panel of the split container is fixed at 30 pixels and holds the toolbar. The
		/// bottom panel holds the browser inside a shadow panel. lblWait and cmd_ShowAll start
		/// visible until SetFormPointer hides them.
		/// </summary>
		private void InitializeComponent()
		{
			ctlOccurances_Panel = new SplitContainer();
			ctl_DropShadowPanel1 = new Ctl_DropShadowPanel();
			tsOccurances = new ToolStrip();
			lblOccurances = new ToolStripButton();
			lblWait1 = new ToolStripLabel();
			cmd_FontDecrease = new ToolStripButton();
			cmd_FontIncrease = new ToolStripButton();
			cmd_ShowAll = new ToolStripButton();
			ctlXref_parent = new Ctl_DropShadowPanel();
			browser = new Ctl_browser_chrome();
			lblWait = new ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(ctlOccurances_Panel)).BeginInit();
			ctlOccurances_Panel.Panel1.SuspendLayout();
			ctlOccurances_Panel.Panel2.SuspendLayout();
			ctlOccurances_Panel.SuspendLayout();
			ctl_DropShadowPanel1.SuspendLayout();
			tsOccurances.SuspendLayout();
			ctlXref_parent.SuspendLayout();
			SuspendLayout();
			//
			// ctlOccurances_Panel
			//
			ctlOccurances_Panel.BackColor = Color.Transparent;
			ctlOccurances_Panel.Dock = DockStyle.Fill;
			ctlOccurances_Panel.FixedPanel = FixedPanel.Panel1;
			ctlOccurances_Panel.IsSplitterFixed = true;
			ctlOccurances_Panel.Location = new Point(0, 0);
			ctlOccurances_Panel.Name = "ctlOccurances_Panel";
			ctlOccurances_Panel.Orientation = Orientation.Horizontal;
			ctlOccurances_Panel.Panel1.Controls.Add(ctl_DropShadowPanel1);
			ctlOccurances_Panel.Panel1.Padding = new Padding(0, 0, 4, 0);
			ctlOccurances_Panel.Panel2.Controls.Add(ctlXref_parent);
			ctlOccurances_Panel.Size = new Size(726, 474);
			ctlOccurances_Panel.SplitterDistance = 30;
			ctlOccurances_Panel.TabIndex = 2;
			//
			// ctl_DropShadowPanel1
			//
			ctl_DropShadowPanel1.BackColor = Color.Transparent;
			ctl_DropShadowPanel1.BorderColor = Color.White;
			ctl_DropShadowPanel1.BorderWidth = 0;
			ctl_DropShadowPanel1.Controls.Add(tsOccurances);
			ctl_DropShadowPanel1.Dock = DockStyle.Fill;
			ctl_DropShadowPanel1.GradientEndColor = Color.LightGray;
			ctl_DropShadowPanel1.GradientStartColor = Color.White;
			ctl_DropShadowPanel1.Image = null;
			ctl_DropShadowPanel1.ImageLocation = new Point(4, 4);
			ctl_DropShadowPanel1.Location = new Point(0, 0);
			ctl_DropShadowPanel1.Name = "ctl_DropShadowPanel1";
			ctl_DropShadowPanel1.Shad_ShadowColor = Color.Black;
			ctl_DropShadowPanel1.Size = new Size(722, 30);
			ctl_DropShadowPanel1.TabIndex = 43;
			//
			// tsOccurances
			//
			tsOccurances.BackColor = Color.Transparent;
			tsOccurances.Dock = DockStyle.Fill;
			tsOccurances.ImageScalingSize = new Size(24, 24);
			tsOccurances.Items.AddRange(new ToolStripItem[] { lblOccurances, lblWait, lblWait1, cmd_FontDecrease, cmd_FontIncrease, cmd_ShowAll });
			tsOccurances.Location = new Point(0, 0);
			tsOccurances.Name = "tsOccurances";
			tsOccurances.Padding = new Padding(0);
			tsOccurances.Size = new Size(722, 30);
			tsOccurances.TabIndex = 37;
			//
			// lblOccurances
			//
			lblOccurances.ImageTransparentColor = Color.Magenta;
			lblOccurances.Name = "lblOccurances";
			lblOccurances.Size = new Size(73, 27);
			lblOccurances.Text = "Occurrences";
			//
			// lblWait1
			//
			lblWait1.Alignment = ToolStripItemAlignment.Right;
			lblWait1.AutoSize = false;
			lblWait1.Name = "lblWait1";
			lblWait1.Size = new Size(10, 25);
			//
			// cmd_FontDecrease
			//
			cmd_FontDecrease.Alignment = ToolStripItemAlignment.Right;
			cmd_FontDecrease.DisplayStyle = ToolStripItemDisplayStyle.Image;
			cmd_FontDecrease.Image = Properties.Resources.FontDecrease22;
			cmd_FontDecrease.ImageScaling = ToolStripItemImageScaling.None;
			cmd_FontDecrease.ImageTransparentColor = Color.Magenta;
			cmd_FontDecrease.Name = "cmd_FontDecrease";
			cmd_FontDecrease.Size = new Size(26, 27);
			cmd_FontDecrease.Text = "Decrease font";
			cmd_FontDecrease.ToolTipText = "Decrease font size";
			cmd_FontDecrease.Click += new EventHandler(Cmd_FontDecrease_Click);
			//
			// cmd_FontIncrease
			//
			cmd_FontIncrease.Alignment = ToolStripItemAlignment.Right;
			cmd_FontIncrease.DisplayStyle = ToolStripItemDisplayStyle.Image;
			cmd_FontIncrease.Image = Properties.Resources.FontIncrease;
			cmd_FontIncrease.ImageTransparentColor = Color.Magenta;
			cmd_FontIncrease.Name = "cmd_FontIncrease";
			cmd_FontIncrease.Size = new Size(28, 27);
			cmd_FontIncrease.Text = "ToolStripButton";
			cmd_FontIncrease.ToolTipText = "Increase font size";
			cmd_FontIncrease.Click += new EventHandler(Cmd_FontIncrease_Click);
			//
			// cmd_ShowAll
			//
			cmd_ShowAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			cmd_ShowAll.Image = Properties.Resources.All_Occurances;
			cmd_ShowAll.ImageTransparentColor = Color.Magenta;
			cmd_ShowAll.Name = "cmd_ShowAll";
			cmd_ShowAll.Size = new Size(28, 27);
			cmd_ShowAll.Text = "ToolStripButton";
			cmd_ShowAll.ToolTipText = "Show all occurrences";
			cmd_ShowAll.Click += new EventHandler(cmd_ShowAll_Click);
			//
			// ctlXref_parent
			//
			ctlXref_parent.BackColor = Color.Transparent;
			ctlXref_parent.BorderColor = Color.White;
			ctlXref_parent.BorderWidth = 0;
			ctlXref_parent.Controls.Add(browser);
			ctlXref_parent.Dock = DockStyle.Fill;
			ctlXref_parent.GradientEndColor = Color.Silver;
			ctlXref_parent.GradientStartColor = Color.White;
			ctlXref_parent.Image = null;
			ctlXref_parent.ImageLocation = new Point(4, 4);
			ctlXref_parent.Location = new Point(0, 0);
			ctlXref_parent.Name = "ctlXref_parent";
			ctlXref_parent.Padding = new Padding(0, 0, 6, 6);
			ctlXref_parent.Shad_ShadowColor = Color.Black;
			ctlXref_parent.ShadowOffSet = 6;
			ctlXref_parent.Size = new Size(726, 440);
			ctlXref_parent.TabIndex = 40;
			//
			// browser
			//
			browser.BackColor = Color.Transparent;
			browser.Dock = DockStyle.Fill;
			browser.Location = new Point(0, 0);
			browser.Margin = new Padding(4, 5, 4, 5);
			browser.Name = "browser";
			browser.Padding = new Padding(3);
			browser.Size = new Size(720, 434);
			browser.TabIndex = 0;
			//
			// lblWait
			//
			lblWait.ImageTransparentColor = Color.Magenta;
			lblWait.Name = "lblWait";
			lblWait.Size = new Size(73, 27);
			lblWait.Text = "Please wait...";
			//
			// CtlXref
			//
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(ctlOccurances_Panel);
			Name = "CtlXref";
			Padding = new Padding(0, 0, 2, 0);
			Size = new Size(728, 474);
			ctlOccurances_Panel.Panel1.ResumeLayout(false);
			ctlOccurances_Panel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(ctlOccurances_Panel)).EndInit();
			ctlOccurances_Panel.ResumeLayout(false);
			ctl_DropShadowPanel1.ResumeLayout(false);
			ctl_DropShadowPanel1.PerformLayout();
			tsOccurances.ResumeLayout(false);
			tsOccurances.PerformLayout();
			ctlXref_parent.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
