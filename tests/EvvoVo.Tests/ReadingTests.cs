/*
 * Walks the reading features of the shipped Bible through the main window's own buttons, lists and
 * text boxes. It covers the startup and restart position, chapter, book and verse stepping, the
 * navigator, word-by-word examining, Strong's lookup, occurrence lists, the find boxes and topics.
 * The four readers return each pane's current HTML, which every assertion searches for known text
 * or Strong's numbers. Press and the reflected handlers raise protected or private events as user
 * input would. Verse keys are two digits for the book and three each for chapter and verse, all
 * counted from zero, so 00000000 is Genesis 1:1.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EvvoVo.Tests
{
    // The reading jobs on the Bible that ships, driven through the main window's own controls.
    public class ReadingTests
    {
        /// <summary>
        /// Each reader returns the HTML text that a pane's inner browser currently holds.
        /// </summary>
        static string Verse(FrmMain frm) { return frm.ctlVerse.browser.browser.Text; }
        static string Examine(FrmMain frm) { return frm.ctlExamine.browser.browser.Text; }
        static string Definition(FrmMain frm) { return frm.ctlDefinition.browser.browser.Text; }
        static string Occurrences(FrmMain frm) { return frm.ctlXref.browser.browser.Text; }

        static void Press(Control box, Keys key)
        {
            // OnKeyDown is protected, so it is invoked by reflection with the key, as if the key
            // were pressed in the box.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void StartShowsGenesisOneThenTheVerseSavedAtClose()
        {
            using (var frm = FrmMainTests.Open())
            {
                // A fresh folder has no saved verse, so startup shows 00000000, the first chapter
                // of Genesis.
                Assert.Equal("00000000", frm.Verse_Active);
                Assert.Contains("In the beginning, God created the heavens and the earth.", Verse(frm));
                Assert.Contains("The earth was formless and empty.", Verse(frm));
                frm.ctlVerse.LoadChapterNavigate("39001001");
                frm.Close();
            }
            using (var frm = FrmMainTests.Open(false))
            {
                // The verse active at Close is the one shown by the next window opened on the same
                // folder.
                Assert.Equal("39001001", frm.Verse_Active);
                Assert.Contains("Now when Jesus was born in Bethlehem", Verse(frm));
            }
        }

        [Fact]
        public void ChapterBookAndVerseButtonsMoveAcrossTheTestamentsAndHomeReturns()
        {
            using (var frm = FrmMainTests.Open())
            {
                // Next Chapter moves Genesis 1 on to Genesis 2, and Next Book goes to chapter 0,
                // verse 0 of book 01.
                frm.ctlVerse.Tb_NextChapter.PerformClick();
                Assert.Contains("The heavens, the earth, and all their vast array were finished.", Verse(frm));
                frm.ctlExamine.Tb_NextBook.PerformClick();
                Assert.Equal("01000000", frm.Verse_Active);
                frm.ctlVerse.LoadChapterNavigate("01001001");
                // 01001001 is the last verse shipped before Matthew, so Next Verse crosses to
                // 39000000 and the definition pane follows with that verse's first word.
                frm.ctlExamine.Tb_NextVerse.PerformClick();
                Assert.Equal("39000000", frm.Verse_Active);
                Assert.Contains("The book of the genealogy of Jesus Christ", Verse(frm));
                Assert.Contains("G0976", Definition(frm));
                frm.ctlExamine.Tb_PriorVerse.PerformClick();
                Assert.Equal("01001001", frm.Verse_Active);
                frm.ctlExamine.Tb_PriorBook.PerformClick();
                Assert.Equal("00000000", frm.Verse_Active);
                // Prior Book leads back to 00000000, and Prior Chapter there stays put because
                // nothing comes before it.
                frm.ctlVerse.Tb_PriorChapter.PerformClick();
                Assert.Equal("00000000", frm.Verse_Active);

                // Home goes back to the word last looked up, after a verse of its occurrences.
                frm.ctlVerse.LoadChapterNavigate("39001000");
                // The eleven-digit word key's first eight digits, 40000000, become the active
                // verse. Home then returns to 39001000 and is disabled once it has been used.
                frm.ctlXref.BrowserOccuranceClick("40000000002");
                Assert.Equal("40000000", frm.Verse_Active);
                frm.ctlVerse.tb_Home.PerformClick();
                Assert.Equal("39001000", frm.Verse_Active);
                Assert.False(frm.ctlVerse.tb_Home.Enabled);
            }
        }

        [Fact]
        public void NavigatorGoesToTheChosenVerseAndCancelOrEscRestores()
        {
            using (var frm = FrmMainTests.Open())
            {
                var nav = frm.c_Controls.CtlNavigate;
                nav.Display();
                // Selecting a book previews it in the verse pane at once, and Matthew's first
                // chapter offers two verses here.
                nav.Lvw_NT1.Lvw.Items[0].Selected = true;
                Assert.Contains("The book of the genealogy of Jesus Christ", Verse(frm));
                Assert.Equal(2, nav.Lvw_Verse.Lvw.Items.Count);
                nav.Lvw_Chapter.Lvw.Items[1].Selected = true;
                nav.Lvw_Verse.Lvw.Items[1].Selected = true;
                // With chapter index 1 and verse index 1 chosen, the form's Accept button closes
                // the navigator on 39001001.
                frm.AcceptButton.PerformClick();
                Assert.False(nav.Visible);
                Assert.Equal("39001001", frm.Verse_Active);
                Assert.Contains("G4226", Definition(frm));

                nav.Display();
                nav.Lvw_OT1.Lvw.Items[1].Selected = true;
                Assert.Contains("Now these are the names of the sons of Israel", Verse(frm));
                // Cancel restores the verse that was active before the navigator opened, undoing
                // the preview of book 01.
                nav.cmd_Cancel.cmd_UserControl.PerformClick();
                Assert.Equal("39001001", frm.Verse_Active);
                Assert.Contains("Now when Jesus was born in Bethlehem", Verse(frm));

                nav.Display();
                nav.Lvw_NT1.Lvw.Items[1].Selected = true;
                // The form's CancelButton, which Esc triggers, restores the previous verse in the
                // same way.
                frm.CancelButton.PerformClick();
                Assert.Equal("39001001", frm.Verse_Active);

                // A book with no verses shipped offers its chapters but no verse.
                nav.Display();
                nav.Lvw_NT1.Lvw.Items[2].Selected = true;
                Assert.Equal(24, nav.Lvw_Chapter.Lvw.Items.Count);
                Assert.Empty(nav.Lvw_Verse.Lvw.Items);
            }
        }

        [Fact]
        public void ExamineStepsWordByWordIntoTheNextVerseAndBackAndSwitchesToTheKjvWords()
        {
            using (var frm = FrmMainTests.Open())
            {
                frm.c_Store.SetActiveForTest(true);
                Assert.Contains("H7225", Definition(frm));
                // The first verse's words are stepped one at a time: four steps reach H0776 and a
                // fifth moves into verse 00000001.
                for (int i = 0; i < 4; i++) frm.ctlExamine.Tb_NextWord.PerformClick();
                Assert.Contains("H0776", Definition(frm));
                frm.ctlExamine.Tb_NextWord.PerformClick();
                Assert.Equal("00000001", frm.Verse_Active);
                // Prior Word from the new verse's first word returns to the last word of 00000000.
                frm.ctlExamine.Tb_PriorWord.PerformClick();
                Assert.Equal("00000000", frm.Verse_Active);
                Assert.Contains("H0776", Definition(frm));
                // Back from the New Testament's first word to the last word of the last Old-Testament verse.
                frm.ctlVerse.LoadChapterNavigate("39000000");
                frm.ctlExamine.Tb_PriorWord.PerformClick();
                Assert.Equal("01001001", frm.Verse_Active);
                Assert.Contains("H3391", Definition(frm));

                frm.ctlVerse.LoadChapterNavigate("00000000");
                Assert.Contains("the heavens", Examine(frm));
                // tbKJV toggles the Examine words to the King James wording, with a notice in the
                // definition pane, and a second click switches back.
                frm.ctlExamine.tbKJV.PerformClick();
                Assert.Contains("the heaven</b>", Examine(frm));
                Assert.Contains("King James Version", Definition(frm));
                frm.ctlExamine.tbKJV.PerformClick();
                Assert.Contains("the heavens</b>", Examine(frm));
            }
        }

        [Fact]
        public void StrongsNumberBoxShowsTheDefinitionOrTheCodesMessageAndBackReturns()
        {
            using (var frm = FrmMainTests.Open())
            {
                string message = null;
                // A message box is modal, but this timer still ticks on the same message loop. It
                // closes any form whose type name contains MessageBox and keeps its caption, so
                // message stays null when no box appeared.
                var closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        message = f.Text;
                        f.Close();
                    }
                };
                closer.Start();
                var box = frm.ctlDefinition.txtStrongsSearch;
                // The lower-case g2424 is accepted without a message and shows Iesous with three
                // occurrences.
                box.Text = "g2424";
                Press(box, Keys.Return);
                Assert.Null(message);
                Assert.Contains("Iesous", Definition(frm));
                Assert.Contains("3 records found", Occurrences(frm));

                // An unknown number raises the message box and leaves the previous definition on
                // screen.
                box.Text = "G9999";
                Press(box, Keys.Return);
                closer.Stop();
                Assert.NotNull(message);
                Assert.Contains("Iesous", Definition(frm));

                Assert.True(frm.ctlDefinition.Cmd_back.Enabled);
                // One Back press returns to H7225, so the failed G9999 lookup added no entry, and
                // Back is then disabled.
                frm.ctlDefinition.Cmd_back.PerformClick();
                Assert.Contains("H7225", Definition(frm));
                Assert.False(frm.ctlDefinition.Cmd_back.Enabled);
            }
        }

        [Fact]
        public void OccurrencesOfTheWordsNumberListEveryVerseAndShowAllLiftsTheLimitOnce()
        {
            using (var frm = FrmMainTests.Open())
            {
                frm.ctlExamine.Tb_NextWord.PerformClick();
                Assert.Contains("H0430", Definition(frm));
                Assert.Contains("3 records found", Occurrences(frm));
                // cmd_ShowAll_Click is private, so it is invoked by reflection. With only three
                // occurrences the count stays the same, and isXrefMaxOverride is false again
                // afterwards, so the lifted limit applies to that one listing only.
                typeof(CtlXref).GetMethod("cmd_ShowAll_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm.ctlXref, new object[] { null, EventArgs.Empty });
                Assert.Contains("3 records found", Occurrences(frm));
                Assert.False(frm.c_ihv.isXrefMaxOverride);
            }
        }

        [Fact]
        public void FindStripsSearchTheBibleAndTheDictionary()
        {
            using (var frm = FrmMainTests.Open())
            {
                frm.c_Store.SetActiveForTest(true);
                frm.ctlVerse.LoadChapterNavigate("00000001");
                frm.TxtFind_Bible.Text = "born";
                frm.Cmd_Find_Bible.PerformClick();
                // Hits are written as links whose href is the search code followed by the verse
                // key. A double space between words still finds 00000000, and a word with no hits
                // leaves no link at all.
                Assert.Contains(ha.hk.By() + "39001000", Occurrences(frm));
                Assert.Contains(ha.hk.By() + "39001001", Occurrences(frm));
                frm.TxtFind_Bible.Text = "God  created";
                frm.Cmd_Find_Bible.PerformClick();
                Assert.Contains(ha.hk.By() + "00000000", Occurrences(frm));
                frm.TxtFind_Bible.Text = "zebra";
                frm.Cmd_Find_Bible.PerformClick();
                Assert.DoesNotContain("<a ", Occurrences(frm));
                // The search walked every verse; the previous verse is still the one before the active verse.
                frm.ctlExamine.Tb_PriorVerse.PerformClick();
                Assert.Equal("00000000", frm.Verse_Active);

                frm.TxtFind_Dict.Text = "house";
                frm.Cmd_Find_Dict.PerformClick();
                // The dictionary search lists the matching Strong's numbers from both testaments
                // in the Examine pane.
                Assert.Contains("G0965", Examine(frm));
                Assert.Contains("H1004", Examine(frm));
                frm.TxtFind_Dict.Text = "zebra";
                frm.Cmd_Find_Dict.PerformClick();
                Assert.DoesNotContain("<a ", Examine(frm));
            }
        }

        [Fact]
        public void TopicsModeAndTheSearchTopicsFormListTheTopicsAndShowTheirVerses()
        {
            using (var frm = FrmMainTests.Open())
            {
                frm.c_Store.SetActiveForTest(true);
                // Topics mode fills three panes at once: the topic list in Examine, the topic's
                // description in Definition and its verses in Occurrences.
                frm.ctlExamine.Tb_Topics.PerformClick();
                Assert.Contains("Creation", Examine(frm));
                Assert.Contains("God made the heavens and the earth", Definition(frm));
                Assert.Contains("On the seventh day God finished his work", Occurrences(frm));

                // In Topics mode, Prior Word opens the Search Topics form instead of moving to a
                // word.
                frm.ctlExamine.Tb_PriorWord.PerformClick();
                var search = frm.c_Controls.fmSearchTopics;
                Assert.True(search.Visible);
                search.txtTopic.Text = "Jesus";
                search.cmdSearch.PerformClick();
                Assert.Equal("Jesus Christ", search.lvwTopics.Items.Cast<ListViewItem>().Single().Text);
                search.lvwTopics.Items[0].Selected = true;
                // The list's double-click handler is private, so it is invoked by reflection. It
                // shows the selected topic in the definition and occurrence panes.
                typeof(FrmSearchTopics).GetMethod("LvwTopics_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, new object[] { null, EventArgs.Empty });
                Assert.Contains("The son of David and of Abraham", Definition(frm));
                Assert.Contains("The book of the genealogy of Jesus Christ", Occurrences(frm));
            }
        }
    }
}
