/*
 * Shows one chapter in an embedded browser, topped by a toolbar for chapter, verse, home, history
 * and bookmark navigation. Every handler reaches the rest of the application through the main
 * form, so Init_Control must run before the toolbar is used. A navigation request asks frm.c_ihv
 * for the target index and passes it to LoadChapterNavigate. That method updates the form's
 * navigation state, reloads the chapter HTML only when the chapter part of the index changes,
 * refreshes the examine pane and highlights the verse. The five bookmark buttons stand for the
 * last five rows of the settings bookmark table, counted back from its end.
 */
using System;
using System.Windows.Forms;
using ElreRen;

namespace EvvoVo
{
    public partial class CtlVerse : UserControl
    {
        /// <summary>
        /// Main form set by Init_Control; it is null until then, so any handler that runs earlier
        /// fails on it.
        /// </summary>
        private FrmMain frm;
        /// <summary>
        /// First five characters of the index whose HTML was last loaded; null before the first
        /// load, which makes the first LoadChapter call always load.
        /// </summary>
        public string LastChapterLoaded;

        /// <summary>
        /// Declared here instead of in the designer file, but still created and laid out by
        /// InitializeComponent.
        /// </summary>
        public SplitContainer ctlChapter_Panel;
        public Ctl_browser_chrome browser;

        /// <summary>
        /// Double buffering and a transparent back color are set after InitializeComponent, so they
        /// apply on top of the designer settings.
        /// </summary>
        public CtlVerse()
        {
            InitializeComponent();

            DoubleBuffered = true;
            UpdateStyles();
            BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Stores the form before BookMarkToggle, which reads the bookmark table through it.
        /// </summary>
        public void Init_Control(FrmMain fm)
        {
            frm = fm;

            BookMarkToggle();
        }

        /// <summary>
        /// Verse_Active must be at least eight characters long, because Substring(0, 8) throws on
        /// anything shorter.
        /// </summary>
        public void LoadChapter(string Verse_Active)
        {
            try
            {
                // Reloads when the five-character chapter prefix differs from the last one loaded,
                // or when the stored value equals ha.hk.a(). For example, moving between two
                // verses that share the same first five characters keeps the current page and only
                // moves the highlight.
                if(LastChapterLoaded != Verse_Active.Substring(0,5) || LastChapterLoaded == ha.hk.a())
                {
                    // The HTML is built from frm.Verse_Active; the parameter only decides whether
                    // a reload happens.
                    browser.LoadHtml(frm.c_ihv.LoadChapter(frm.Verse_Active));

                    LastChapterLoaded = Verse_Active.Substring(0, 5);
                }

                // Highlighting is skipped until the browser reports it is initialized.
                if(browser.isInitialized)
                {
                    browser.HighlightSelection(ha.hk.Bw() + Verse_Active.Substring(0,8));
                }
                
                // Runs on every call, even when no reload happened, so the examine pane's verse
                // count always follows the active verse.
                frm.ctlExamine.TotalVerses = frm.c_ihv.GetMaxVerses(frm.Verse_Active);
                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Overloads that take the active verse from the form.
        /// </summary>
        public void LoadNextPrevChapter(bool isReverse)
        {
            try
            {
                LoadNextPrevChapter(frm.Verse_Active, isReverse);
            }
            catch
            {
                throw (new Exception());
            }
        }

        public void LoadNextPrevBook(bool isReverse)
        {
            try
            {
                LoadNextPrevBook(frm.Verse_Active, isReverse);
            }
            catch
            {
                throw (new Exception());
            }
        }

        /// <summary>
        /// The index comes back from c_ihv, and LoadChapterNavigate then moves the form to it.
        /// Home_Verse_Navigated is assigned afterward, so it records the form's active verse once
        /// navigation has run.
        /// </summary>
        public void LoadNextPrevChapter(string Verseindex, bool isReverse)
        {
            try
            {
                if (isReverse)
                {
                    Verseindex = frm.c_ihv.GetPrevChapter(Verseindex);
                }
                else
                {
                    Verseindex = frm.c_ihv.GetNextChapter(Verseindex);
                }

                LoadChapterNavigate(Verseindex);
                frm.Home_Verse_Navigated = frm.Verse_Active;
            }
            catch
            {
                throw (new Exception());
            }
        }

        public void LoadNextPrevBook(string Verseindex, bool isReverse)
        {
            try
            {
                if (isReverse)
                {
                    Verseindex = frm.c_ihv.GetPrevBook(Verseindex);
                }
                else
                {
                    Verseindex = frm.c_ihv.GetNextBook(Verseindex);
                }

                LoadChapterNavigate(Verseindex);
                frm.Home_Verse_Navigated = frm.Verse_Active;
            }
            catch
            {
                throw (new Exception());
            }
        }

        /// <summary>
        /// Needs at least eleven characters: the first eight give the chapter and verse index, and
        /// characters 8 to 10 are passed as the examine text.
        /// </summary>
        public void LoadChapterNavigateHome(string Verseindex)
        {
            try
            {
                // Navigation is set first, so LoadChapter and the panes below read the new
                // frm.Verse_Active.
                frm.SetNavigation(Verseindex.Substring(0, 8));

                // The loading-state index is assigned before the page load starts.
                frm.ctlVerse.browser.LoadingStateChapterIndex = Verseindex.Substring(0, 8);
                frm.ctlVerse.LoadChapter(Verseindex.Substring(0, 8));

                string Examinetext;

                Examinetext = Verseindex.Substring(8, 3);

                frm.ctlExamine.LoadExamineText(Examinetext);
                // Lets pending window messages run before the definition pane loads. The short
                // sleeps between the later highlight and load steps spread these steps across the
                // panes.
                Application.DoEvents();

                frm.ctlDefinition.LoadDef(frm.Verse_Active, Examinetext);
                System.Threading.Thread.Sleep(5);

                browser.HighlightSelection(ha.hk.Bw() + Verseindex.Substring(0, 8));

                System.Threading.Thread.Sleep(5);

                frm.ctlExamine.browser.HighlightSelection(ha.hk.Bx() + frm.ctlXref.LastWordClick);

                System.Threading.Thread.Sleep(5);

                frm.ctlXref.LoadOccurances(frm.Verse_Active, Examinetext);

                System.Threading.Thread.Sleep(5);

                frm.ctlXref.browser.HighlightSelection(ha.hk.BZ() + Verseindex);
            }
            catch
            {
                throw (new Exception());
            }
        }

        /// <summary>
        /// The full index goes to SetNavigation, LoadChapter and the highlight, while only its
        /// first eight characters go to the loading-state field.
        /// </summary>
        public void LoadChapterNavigate(string Verseindex)
        {
            try
            {
                frm.SetNavigation(Verseindex);

                frm.ctlVerse.browser.LoadingStateChapterIndex = Verseindex.Substring(0, 8);
                frm.ctlVerse.LoadChapter(Verseindex);

                frm.ctlExamine.LoadExamineOccurances();

                System.Threading.Thread.Sleep(5);
                browser.HighlightSelection(ha.hk.Bw() + Verseindex);

                frm.ctlExamine.browser.HighlightSelection(ha.hk.Bx() + frm.ctlExamine.browser.LoadingStateExamineIndexSave);
            }
            catch
            {
                throw (new Exception());
            }
        }

        private void Tb_PriorChapter_Click(object sender, EventArgs e)
        {
            try
            {
                LoadNextPrevChapter(frm.Verse_Active, true);
            }
            catch
            {
                throw (new Exception());
            }
        }

        private void Tb_NextChapter_Click(object sender, EventArgs e)
        {
            try
            {
                LoadNextPrevChapter(frm.Verse_Active, false);
            }
            catch
            {
                throw (new Exception());
            }
        }


        /// <summary>
        /// Returns to the word last clicked in the cross-reference pane when one is recorded. In
        /// every case it then clears the navigation flag and disables the Home button.
        /// </summary>
        private void Tb_Home_Click(object sender, EventArgs e)
        {
            if(frm.ctlXref.LastWordClick != ha.hk.a())
            {
                frm.SetNavigation(frm.ctlXref.LastWordClick.Substring(0, 8));
            
                LoadChapterNavigateHome(frm.ctlXref.LastWordClick);
            }

           frm.Verse_NavigationActive = false;
            tb_Home.Enabled = false;
        }

        private void Tb_History_Click(object sender, EventArgs e)
        {
            frm.c_Controls.CtlVerseHist.Display();
        }

        private void Cmd_BookMarkAdd_Click(object sender, EventArgs e)
        {
            frm.ctlExamine.Cmd_BookMarkAdd_Click(null, null);
        }

        /// <summary>
        /// Shows one button per stored bookmark, up to five. For example, a Count of 3 shows
        /// CmdBook0 to CmdBook2 and hides CmdBook3 and CmdBook4.
        /// </summary>
        internal void BookMarkToggle()
        {
            TabBookMarks bookMarksProp = frm.c_ihv.c_settings.tbBookMarks;
            CmdBook0.Visible = bookMarksProp.Count > 0;
            CmdBook1.Visible = bookMarksProp.Count > 1;
            CmdBook2.Visible = bookMarksProp.Count > 2;
            CmdBook3.Visible = bookMarksProp.Count > 3;
            CmdBook4.Visible = bookMarksProp.Count > 4;
        }


        /// <summary>
        /// Moves the table's shared Index to row Count - 1 - num. With Count 3 and num 4 that gives
        /// -2, so the fallback text is returned. Otherwise column 1 of that row is shown as a verse
        /// abbreviation.
        /// </summary>
        private string ToolTipBookMark(int num)
        {
            TabBookMarks bookMarksProp = frm.c_ihv.c_settings.tbBookMarks;
            bookMarksProp.Index = bookMarksProp.Count - 1 - num;

            if (bookMarksProp.Index > -1)
            {
                return ha.hk.FI() + frm.c_ihv.GetBookVerseAbbrev(bookMarksProp.GetString(1));
            }
            else
            {
                return ha.hk.Fi();
            }
        }
        private void CmdBook0_MouseEnter(object sender, EventArgs e)
        {

            CmdBook0.ToolTipText = ToolTipBookMark(0);
        }

        private void CmdBook1_MouseEnter(object sender, EventArgs e)
        {
            CmdBook1.ToolTipText = ToolTipBookMark(1);
        }

        private void CmdBook2_MouseEnter(object sender, EventArgs e)
        {
            CmdBook2.ToolTipText = ToolTipBookMark(2);
        }

        private void CmdBook3_MouseEnter(object sender, EventArgs e)
        {
            CmdBook3.ToolTipText = ToolTipBookMark(3);
        }

        private void CmdBook4_MouseEnter(object sender, EventArgs e)
        {
            CmdBook4.ToolTipText = ToolTipBookMark(4);
        }

        /// <summary>
        /// Reads column 1 at the table's current Index, so the caller must set Index first.
        /// </summary>
        private void ShowitBkSelect()
        {
            LoadChapterNavigate(frm.c_ihv.c_settings.tbBookMarks.GetString(1));
        }

        /// <summary>
        /// Count - 1 is the same row ToolTipBookMark(0) uses; CmdBookN uses Count - 1 - N. Controls
        /// are cleared before ShowitBkSelect is handed to HardExtraSub as a callback.
        /// </summary>
        private void CmdBook0_Click(object sender, EventArgs e)
        {
            frm.c_ihv.c_settings.tbBookMarks.Index = frm.c_ihv.c_settings.tbBookMarks.Count - 1;
            frm.ClearControls();
            frm.c_Extras.HardExtraSub(ha.hk.an(), new Action(this.ShowitBkSelect));
        }

        private void CmdBook1_Click(object sender, EventArgs e)
        {
            frm.c_ihv.c_settings.tbBookMarks.Index = frm.c_ihv.c_settings.tbBookMarks.Count - 2;
            frm.ClearControls();
            frm.c_Extras.HardExtraSub(ha.hk.an(), new Action(this.ShowitBkSelect));
        }

        private void CmdBook2_Click(object sender, EventArgs e)
        {
            frm.c_ihv.c_settings.tbBookMarks.Index = frm.c_ihv.c_settings.tbBookMarks.Count - 3;
            frm.ClearControls();
            frm.c_Extras.HardExtraSub(ha.hk.an(), new Action(this.ShowitBkSelect));
        }

        private void CmdBook3_Click(object sender, EventArgs e)
        {
            frm.c_ihv.c_settings.tbBookMarks.Index = frm.c_ihv.c_settings.tbBookMarks.Count - 4;
            frm.ClearControls();
            frm.c_Extras.HardExtraSub(ha.hk.an(), new Action(this.ShowitBkSelect));
        }

        private void CmdBook4_Click(object sender, EventArgs e)
        {
            frm.c_ihv.c_settings.tbBookMarks.Index = frm.c_ihv.c_settings.tbBookMarks.Count - 5;
            frm.ClearControls();
            frm.c_Extras.HardExtraSub(ha.hk.an(), new Action(this.ShowitBkSelect));
        }

        /// <summary>
        /// Clears the form's controls before showing the full bookmark list.
        /// </summary>
        private void CmdBookSel_Click(object sender, EventArgs e)
        {
            frm.ClearControls();
            frm.c_Controls.CtlBookMarks.Display();
        }

        /// <summary>
        /// Verse stepping is carried out by the examine control's own handlers.
        /// </summary>
        private void Tb_NextVerse_Click(object sender, EventArgs e)
        {
            frm.ctlExamine.Tb_NextVerse_Click(sender, e);
        }

        private void Tb_PriorVerse_Click(object sender, EventArgs e)
        {
            frm.ctlExamine.Tb_PriorVerse_Click(sender, e);
        }
    }
}
