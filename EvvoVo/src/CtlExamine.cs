/*
 * Drives the examine pane: a toolbar of word, verse, chapter and book navigation sits above a
 * browser that shows either the active verse split into words or its topics, depending on which of
 * Tb_Examine and Tb_Topics is checked. Each selection here fans out to the main form's other
 * panes, so the definition, cross reference and chapter views are reloaded with the same verse key
 * and word position. An examine index is a string whose first eight characters name a verse and
 * whose next three hold a word position; browser.LoadingStateExamineIndexSave carries the current
 * word from one call to the next. SetFormPointer must run before any other member, because every
 * path goes through frm.
 */
using ElreRen;
using System;
using System.Windows.Forms;

namespace EvvoVo
{
    public partial class CtlExamine : UserControl
    {


        public CtlExamine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main form reached by every method; it stays null until SetFormPointer is called.
        /// </summary>
        private FrmMain frm;
        /// <summary>
        /// Seconds left before the bookmark-added label is hidden; timer1 ticks every 1000 ms.
        /// </summary>
        private int TimerCount;
        /// <summary>
        /// Set by the verse and word buttons just before a move; BrowserExamineNextPrev clears it
        /// again once the move has started.
        /// </summary>
        internal bool VerseNavigationUsed;
        /// <summary>
        /// One-shot flags read and cleared by LoadExamineOccurances, so that a move onto a new
        /// verse starts at its first word (forward) or its last word (backward).
        /// </summary>
        internal bool WordPositionFirst;
        internal bool WordPositionLast;
        internal int TotalVerses;

        public void LoadExamineText(string WordPos)
        {
            try
            {
                // Shows the verse's position as the three characters at offset 5 of Verse_Active
                // plus one, next to TotalVerses. For example, "004" there shows 5.
                lblProgress.Text = ha.hk.fD() + 
                   (Convert.ToInt32(frm.Verse_Active.Substring(5, 3)) + 1).ToString( ha.hk.fd()) + ha.hk.fE() + TotalVerses.ToString( ha.hk.fd());
                // Topic mode only records the first topic index and loads the topic list; the word
                // index is left untouched.
                if (Tb_Topics.Checked)
                {
                    browser.LoadingStateTopicIndex = frm.c_ihv.GetTopicFirstIndex();
                    browser.LoadHtml(frm.c_ihv.LoadTopics(frm.Verse_Active));
                }
                else
                {

                    // The verse key followed by the formatted word position identifies the word to
                    // highlight. The saved copy is the one later read by the word buttons and by
                    // the highlight after a verse move.
                    browser.LoadingStateExamineIndex = frm.Verse_Active +
                        Convert.ToInt32(WordPos).ToString( ha.hk.Y());
                    browser.LoadingStateExamineIndexSave = browser.LoadingStateExamineIndex;
                    browser.LoadHtml(frm.c_ihv.LoadExamine(frm.Verse_Active));
                    // Lets pending window messages run once the browser is ready, so the new HTML
                    // can be processed before the caller loads the other panes.
                    if (browser.isInitialized)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Reloads the examine pane for frm.Verse_Active and then the panes that depend on it. In
        /// topic mode it opens the first topic, or loads the definition pane from the
        /// LoadTopicDefinition text when GetTopicFirstIndex returns the same value as ha.hk.a(). In
        /// word mode it chooses the word, loads the examine text, and then the definition and
        /// occurrence panes with that same word position.
        /// </summary>
        public void LoadExamineOccurances()
        {
            try
            {
                if (Tb_Topics.Checked)
                {
                    browser.LoadingStateTopicIndex = frm.c_ihv.GetTopicFirstIndex();
                    string ret1 = frm.c_ihv.LoadTopics(frm.Verse_Active);
                    browser.LoadHtml(ret1);
                    if (frm.c_ihv.GetTopicFirstIndex() != ha.hk.a())
                        BrowserTopicClick(frm.c_ihv.GetTopicFirstIndex());
                    else
                    {
                        ret1 = frm.c_ihv.LoadTopicDefinition(ha.hk.a());
                        frm.ctlDefinition.browser.LoadHtml(ret1);
                    }
                }
                else
                {
                    // The default word comes from SkipCommonWords. The two flags below override it
                    // and are reset here, so each flag applies to a single load.
                    string wordPos = frm.c_ihv.SkipCommonWords(frm.Verse_Active + ha.hk.Y());
                    if (WordPositionFirst)
                    {
                       wordPos = ha.hk.fd();
                        WordPositionFirst = false;
                    }
                    if (WordPositionLast)
                    {
                        wordPos = frm.c_ihv.ReturnLastWord(frm.Verse_Active);
                        // For this one verse value, the backward move lands on the same position
                        // as a forward move instead of on the result of ReturnLastWord.
                        if (frm.Verse_Active == ha.hk.fe())
                            wordPos =  ha.hk.fd();
                        WordPositionLast = false;
                    }
                    // The examine text is loaded first because it sets the saved word index;
                    // DoEvents then runs before the definition and cross reference panes are
                    // filled.
                    LoadExamineText(wordPos);
                    Application.DoEvents();
                    frm.ctlDefinition.LoadDef(frm.Verse_Active, wordPos);
                    frm.ctlXref.LoadOccurances(frm.Verse_Active, wordPos);
                }
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Handles a verse picked from search results. The chapter and search panes record the
        /// index before the chapter loads. Only the examine and definition panes are refreshed
        /// here; the occurrence pane is not reloaded.
        /// </summary>
        public void BrowserSearchClick(string Verseindex)
        {
            try
            {
                frm.ctlVerse.browser.LoadingStateChapterIndex = Verseindex;
                frm.ctlXref.browser.LoadingStateSearchIndex = Verseindex;
                frm.Verse_Active = Verseindex;
                frm.SetNavigation(Verseindex);
                frm.ctlVerse.LoadChapter(Verseindex);
                string wordPos = frm.c_ihv.SkipCommonWords(frm.Verse_Active + ha.hk.Y());
                LoadExamineText(wordPos);
                frm.ctlDefinition.LoadDef(frm.Verse_Active, wordPos);
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Handles a verse picked in the chapter view: it highlights that verse there, records it
        /// as the navigated home verse, and reloads everything through LoadExamineOccurances.
        /// </summary>
        public void BrowserChapterClick(string Verseindex)
        {
            try
            {
                frm.ctlVerse.browser.LoadingStateChapterIndex = Verseindex;
                frm.Verse_Active = Verseindex;
                frm.SetNavigation(Verseindex);
                frm.ctlVerse.browser.HighlightSelection(ha.hk.Bw() + frm.ctlVerse.browser.LoadingStateChapterIndex);
                frm.Home_Verse_Navigated = Verseindex;
                LoadExamineOccurances();
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Opens a topic: the cross reference pane lists the topic's verses and the definition pane
        /// shows the topic itself.
        /// </summary>
        public void BrowserTopicClick(string TopicIndex)
        {
            try
            {
                browser.LoadingStateTopicIndex = TopicIndex;
                frm.ctlXref.LoadTopicVerses(frm.c_ihv.LoadTopicReferences(TopicIndex));
                frm.ctlDefinition.LoadTopic(TopicIndex);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Handles a word clicked in the examine view. The index is split into its eight-character
        /// verse key and three-character word position for the other panes, and both state fields
        /// take the clicked value so the word buttons continue from it.
        /// </summary>
        public void BrowserExamineClick(string Verseindex)
        {
            try
            {

                browser.LoadingStateExamineIndex = Verseindex;
                browser.LoadingStateExamineIndexSave = Verseindex;
                frm.ctlDefinition.LoadDef(Verseindex.Substring(0, 8), Verseindex.Substring(8, 3));
                frm.ctlXref.LoadOccurances(Verseindex.Substring(0, 8), Verseindex.Substring(8, 3));
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void BrowserExamineNextPrev(bool isPrev)
        {
            try
            {
                BrowserExamineNextPrev(frm.Verse_Active, isPrev);
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Moves one verse forward or backward from Verseindex. The steps run in this order: update
        /// navigation, load the chapter for the eight-character verse key, reload the examine and
        /// dependent panes, then highlight. The highlight uses the saved index that
        /// LoadExamineOccurances has just set, after a 5 ms pause.
        /// </summary>
        public void BrowserExamineNextPrev(string Verseindex, bool isPrev)
        {
            try
            {
                if (isPrev)
                    Verseindex = frm.c_ihv.GetPrevVerse(Verseindex);
                else
                    Verseindex = frm.c_ihv.GetNextVerse(Verseindex);
                VerseNavigationUsed = false;
                frm.SetNavigation(Verseindex);
                frm.Home_Verse_Navigated = Verseindex;
                
                frm.ctlVerse.browser.LoadingStateChapterIndex = Verseindex.Substring(0, 8);
                frm.ctlVerse.LoadChapter(Verseindex);
                LoadExamineOccurances();
                System.Threading.Thread.Sleep(5);
                browser.HighlightSelection(ha.hk.Bx() + browser.LoadingStateExamineIndexSave);

            }
            catch
            {
                throw new Exception();
            }
        }
        /// <summary>
        /// Must be called once before the control is used, since every handler dereferences frm.
        /// </summary>
        public void SetFormPointer(FrmMain fm)
        {
            frm = fm;
        }

        private void Tb_NextChapter_Click(object sender, EventArgs e)
        {
            try
            {
                frm.ctlVerse.LoadNextPrevChapter(false);
            }
            catch
            {
                throw new Exception();
            }
        }

        public void Tb_NextVerse_Click(object sender, EventArgs e)
        {
            try
            {
                VerseNavigationUsed = true;

                BrowserExamineNextPrev(false); 
                
            }
            catch
            {
                throw new Exception();
            }
        }

        public void Tb_PriorVerse_Click(object sender, EventArgs e)
        {
            try
            {
                VerseNavigationUsed = true;
                BrowserExamineNextPrev(true);
            }
            catch
            {
                throw new Exception();
            }
        }

        private void Tb_PriorChapter_Click(object sender, EventArgs e)
        {
            frm.ctlVerse.LoadNextPrevChapter(true);
        }

        /// <summary>
        /// Adds the active verse to the bookmarks or refreshes it. User variable 0 works as a
        /// counter: it is reset when it equals ha.hk.a(), then incremented and formatted as the new
        /// stamp. Every row whose column 1 matches the verse receives the stamp in column 0, so
        /// re-adding a verse restamps it instead of adding a second row. A new row is appended only
        /// when nothing matched. The list is sorted before the label is shown and saved at the end.
        /// </summary>
        private void ShowitBKAdd()
        {
            bool added = false;
            ElreRen.TabBookMarks pk = frm.c_ihv.c_settings.tbBookMarks;
            if (pk.Pk.GetUserVariable(0) == ha.hk.a())
                pk.Pk.SetUserVariable(0,ha.hk.fd());
            string userVar = (Convert.ToInt32(
                pk.Pk.GetUserVariable(0)) + 1).ToString(ha.hk.fF());
            
            for (int x = 0; x < pk.Count; x++)
            {
                pk.Index = x;
                if (pk.GetString(1) == frm.Verse_Active)
                {
                    pk.Pk.SetUserVariable(0, userVar);
                    pk.SetString(0, userVar);
                    added = true;
                }
            }
            if (!added)
            {
                pk.Pk.Data_Add();
                pk.Pk.SetUserVariable(0, userVar);
                pk.SetString(0, userVar);
                pk.SetString(1, frm.Verse_Active);
            }
            frm.c_ihv.c_settings.BookMarkSort();

            frm.ctlVerse.lblAdded.Text = frm.c_ihv.GetBookVerseAbbrev(frm.Verse_Active) + ha.hk.ff();
            frm.ctlVerse.lblAdded.Visible = true;
            // Fifteen ticks at 1000 ms keep the added label visible for about fifteen seconds.
            TimerCount = 15;
            timer1.Enabled = true;
            frm.ctlVerse.BookMarkToggle();
            frm.c_ihv.c_settings.SaveBookMarks();

        }
        public void Cmd_BookMarkAdd_Click(object sender, EventArgs e)
        {
            //=== Check SubScription to add bookmark for Scale
            frm.c_Extras.HardExtraSub(ha.hk.fG(),
                   new Action(ShowitBKAdd));

        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            TimerCount -= 1;
            // Because the check is "< 1", the tick that brings the count from 1 to 0 hides the
            // label and stops the timer.
            if (TimerCount < 1)
            {
                timer1.Enabled = false;
                frm.ctlVerse.lblAdded.Visible = false;
            }
        }

        /// <summary>
        /// Clears the main form's controls, then toggles the parallel window: it is set up and
        /// shown when hidden, and hidden otherwise.
        /// </summary>
        private void ShowitHub()
        {
            frm.ClearControls();
            if (!frm.c_Controls.fmBibleHub.Visible)
            {
                frm.c_Controls.fmBibleHub.Setup(FrmBibleHub.BibleHubType.Parallel);
                // The form is never owned, so it does not minimize or close along with the main
                // window; shown after it, it opens over the main window.
                frm.c_Controls.fmBibleHub.Show();
            }
            else
                frm.c_Controls.fmBibleHub.Hide();
        }

        /// <summary>
        /// When the window is already open, clicking only re-runs Setup, without going through
        /// HardExtraSub. When it is closed, opening goes through HardExtraSub with ShowitHub as the
        /// action.
        /// </summary>
        private void Tb_BibleHub_Click(object sender, EventArgs e)
        {
            if (frm.c_Controls.fmBibleHub.Visible)
            {
                frm.c_Controls.fmBibleHub.Setup(FrmBibleHub.BibleHubType.Parallel);
            }
            else
                frm.c_Extras.HardExtraSub(ha.hk.FV(),
                        new Action(ShowitHub));
        }

        /// <summary>
        /// Switches to word mode, where the up button goes back to being the prior-word arrow; the
        /// image size follows IsScale.
        /// </summary>
        private void Tb_Examine_Click(object sender, EventArgs e)
        {
            Tb_Examine.Checked = true;
            Tb_Topics.Checked = false;
            Tb_NextWord.Enabled = true;
            if (frm.c_Controls.IsScale)
                Tb_PriorWord.Image = Properties.Resources.arrow_up_single42;
            else
                Tb_PriorWord.Image = Properties.Resources.arrow_up_single22;
            Tb_PriorWord.ToolTipText = ha.hk.fg();
            LoadExamineOccurances();
        }

        /// <summary>
        /// Switches to topic mode. The next-word button is disabled, and the up button becomes a
        /// search button that Tb_Up_Click routes to the topic search.
        /// </summary>
        private void ShowitTopic()
        {
            Tb_Topics.Checked = true;
            Tb_Examine.Checked = false;
            Tb_NextWord.Enabled = false;
            Tb_PriorWord.Enabled = true;
            if (frm.c_Controls.IsScale)
                Tb_PriorWord.Image = Properties.Resources.Find_48x48;
            else
                Tb_PriorWord.Image = Properties.Resources.Find_24x24;
            Tb_PriorWord.ToolTipText = ha.hk.fH();
            LoadExamineOccurances();
        }

        internal void Tb_Topics_Click(object sender, EventArgs e)
        {
            //=== Check SubScription to Load Topics
            frm.c_Extras.HardExtraSub(ha.hk.fh(),
                    new Action(ShowitTopic));
        }

        public void NativeKJV()
        {
            frm.Cursor = Cursors.WaitCursor;
            tbKJV.Text = ha.hk.fI();
            frm.c_ihv.isNativeKJV = true;
            tbKJV.ToolTipText = ha.hk.fi();
            frm.c_ihv.LoadKJVVersion();
            LoadExamineOccurances();
            frm.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Toggles the text version by comparing the button text with ha.hk.fJ(), the text the
        /// designer assigns. The first call therefore loads the KJV text, and the next call
        /// switches back to the BSB text. The wait cursor is shown while the version and panes
        /// reload.
        /// </summary>
        public void ShowNativeKJV()
        {
            if (tbKJV.Text == ha.hk.fJ())
                NativeKJV();
            else
            {
                frm.Cursor = Cursors.WaitCursor;
                tbKJV.Text = ha.hk.fJ();
                frm.c_ihv.isNativeKJV = false;
                tbKJV.ToolTipText = ha.hk.fj();
                frm.c_ihv.LoadBSBVersion();
                LoadExamineOccurances();
                frm.Cursor = Cursors.Arrow;
            }
        }
        private void TbKJV_Click(object sender, EventArgs e)
        {
            frm.c_Extras.HardExtraSub(ha.hk.Ea(),
                    new Action(ShowNativeKJV));
        }

        /// <summary>
        /// Steps to the next word. It adds one to the three-digit position in the saved index, for
        /// example position 12 becomes 13 in the same verse. If ValidateNextExamine rejects that
        /// position, the code moves to the next verse starting at its first word, unless the saved
        /// index equals ha.hk.fK(). Otherwise all panes move to the new word, and the highlight
        /// follows after a 5 ms pause.
        /// </summary>
        private void Tb_Down_Click(object sender, EventArgs e)
        {
            if (browser.LoadingStateExamineIndexSave != ha.hk.a())
            {
                string nextWordPos = browser.LoadingStateExamineIndexSave.Substring(0, 8) +
                    (Convert.ToInt32(browser.LoadingStateExamineIndexSave.Substring(8, 3)) + 1).ToString( ha.hk.Y());

                if (!frm.c_ihv.ValidateNextExamine(nextWordPos))
                {
                    if (browser.LoadingStateExamineIndexSave != ha.hk.fK())
                    {
                        VerseNavigationUsed = true;
                        WordPositionFirst = true;
                        BrowserExamineNextPrev(false); 
                    }
                }
                else
                {
                    browser.LoadingStateExamineIndex = nextWordPos;
                    browser.LoadingStateExamineIndexSave = browser.LoadingStateExamineIndex;
                    frm.ctlDefinition.LoadDef(nextWordPos.Substring(0, 8), nextWordPos.Substring(8, 3));
                    frm.ctlXref.LoadOccurances(nextWordPos.Substring(0, 8), nextWordPos.Substring(8, 3));
                    System.Threading.Thread.Sleep(5);
                    browser.HighlightSelection(ha.hk.Bx() + browser.LoadingStateExamineIndex);
                }
            }

        }

        private void ShowitSearchTopic()
        {
            frm.ClearControls();
            if (!frm.c_Controls.fmSearchTopics.Visible)
            {
                frm.c_Controls.fmSearchTopics.Setup();
                frm.c_Controls.fmSearchTopics.Show();
                frm.c_Controls.fmSearchTopics.txtTopic.Focus();
                
            }
            else
                frm.c_Controls.fmSearchTopics.Hide();
        }

        /// <summary>
        /// In topic mode this button opens the topic search through HardExtraSub. In word mode it
        /// steps back one word. At position 0 it moves to the prior verse with WordPositionLast set
        /// so that verse opens on its last word. A prior position that fails ValidateNextExamine
        /// leaves everything as it is.
        /// </summary>
        private void Tb_Up_Click(object sender, EventArgs e)
        {
            if (Tb_Topics.Checked)
            {
                frm.c_Extras.HardExtraSub("Search Topics is Available in Scale",
                    new Action(ShowitSearchTopic));
            }
            else
            {
                if (browser.LoadingStateExamineIndexSave != ha.hk.a())
                {
                    if (Convert.ToInt32(browser.LoadingStateExamineIndexSave.Substring(8, 3)) > 0)
                    {
                        string priorWordPos = browser.LoadingStateExamineIndexSave.Substring(0, 8) +
                        (Convert.ToInt32(browser.LoadingStateExamineIndexSave.Substring(8, 3)) - 1).ToString(ha.hk.Y());

                        if (frm.c_ihv.ValidateNextExamine(priorWordPos))
                        {
                            browser.LoadingStateExamineIndex = priorWordPos;
                            browser.LoadingStateExamineIndexSave = browser.LoadingStateExamineIndex;
                            frm.ctlDefinition.LoadDef(priorWordPos.Substring(0, 8), priorWordPos.Substring(8, 3));
                            frm.ctlXref.LoadOccurances(priorWordPos.Substring(0, 8), priorWordPos.Substring(8, 3));
                            System.Threading.Thread.Sleep(5);
                            browser.HighlightSelection(ha.hk.Bx() + browser.LoadingStateExamineIndex);
                        }
                    }
                    else
                    {
                        VerseNavigationUsed = true;
                        WordPositionLast = true;
                        BrowserExamineNextPrev(true); 
                    }
                }
            }

        }

        /// <summary>
        /// Book and chapter moves are delegated to the chapter pane, which is given the active
        /// verse as the starting point for book moves.
        /// </summary>
        private void Tb_NextBook_Click(object sender, EventArgs e)
        {
            try
            {
                frm.ctlVerse.LoadNextPrevBook(frm.Verse_Active, false);
            }
            catch
            {
                throw new Exception();
            }
        }

        private void Tb_PriorBook_Click(object sender, EventArgs e)
        {
            try
            {
                frm.ctlVerse.LoadNextPrevBook(frm.Verse_Active, true);
            }
            catch
            {
                throw new Exception();
            }
        }
    }

}
