/*
 * Opens the real main window the way the program starts it, then checks its panes, saved settings,
 * bookmarks, layout, navigator, trial key, floating forms and premium gate, often across a close
 * and a reopen. Every test class in the project uses Open as its entry point. Each fresh call
 * points XDG_CONFIG_HOME at a new temporary folder, and a call with fresh false reuses whatever
 * folder the variable still names, so a test can close one window and see what it saved in the
 * next. Tests run one at a time because they share that process-wide variable,
 * Application.OpenForms and the current user's registry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvvoVo.Tests
{
    // Runs under Xvfb: the main window is created and shown as Program does it.
    public class FrmMainTests
    {
        // A fresh writable folder for each test; a restart (fresh: false) keeps the saved files.
        public static FrmMain Open(bool fresh = true)
        {
            // The variable is process-wide, so with fresh false the folder set by the last fresh
            // Open in this process is the one reused.
            if (fresh)
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString()));
            // The window is built before its Bible store is replaced, so the store can take its
            // writable path from the window's own globals.
            var frm = new FrmMain();
            // The test host is not the program: the Bible that ships beside the program is beside the tests.
            frm.c_ihv = new ElreRen.BibleStore(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + ha.hk.eQ(), frm.c_Globals.Path_Name_Writable);
            // Show followed by one DoEvents runs the load handlers and any pending messages before
            // the test looks at the window.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void WindowOpensWithItsPanesAndOverlaysWired()
        {
            using (var frm = Open())
            {
                // The navigator, bookmark, history and premium overlays are parented directly to
                // the main window, not nested inside a pane.
                Assert.Same(frm, frm.c_Controls.CtlNavigate.Parent);
                Assert.Same(frm, frm.c_Controls.CtlBookMarks.Parent);
                Assert.Same(frm, frm.c_Controls.CtlVerseHist.Parent);
                Assert.Same(frm, frm.CtlAdGetPremium.Parent);
                // Each of the four panes wraps an inner browser, and every one must carry a
                // RequestHandler.
                foreach (var browser in new[] { frm.ctlVerse.browser, frm.ctlXref.browser, frm.ctlExamine.browser, frm.ctlDefinition.browser })
                    Assert.IsType<RequestHandler>(browser.browser.RequestHandler);
                // By the time Open returns, the background file load has finished and no wait form
                // is still open.
                Assert.True(frm.c_ihv.Bg_Files_Loaded);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmWait);
            }
        }

        [Fact]
        public void VisitedVersesAreListedWithTheirTextAfterARestartAndOpenFromTheList()
        {
            using (var frm = Open())
            {
                // Home is disabled first, so the assert below shows that navigating is what
                // enables it.
                frm.ctlVerse.tb_Home.Enabled = false;
                // The same verse is loaded twice and then another. After the restart the history
                // holds each key once, newest first, with the startup verse 00000000 last.
                frm.ctlVerse.LoadChapterNavigate("00001001");
                frm.ctlVerse.LoadChapterNavigate("00001001");
                frm.ctlVerse.LoadChapterNavigate("39001000");
                Assert.True(frm.ctlVerse.tb_Home.Enabled);
                frm.Close();
            }
            using (var frm = Open(false))
            {
                frm.c_Store.SetActiveForTest(true);
                frm.ctlVerse.Tb_History.PerformClick();
                var rows = frm.c_Controls.CtlVerseHist.lvwHist.Lvw.Items;
                // The Tag of each history row is its verse key, in the order listed.
                Assert.Equal(new[] { "39001000", "00001001", "00000000" }, rows.Cast<ListViewItem>().Select(i => i.Tag));
                // The second column of a history row carries the verse's text, read from the Bible
                // store.
                Assert.StartsWith("On the seventh day God finished his work", rows[1].SubItems[1].Text);
                // Row 0 is unselected so that only row 1 is selected when the double-click reads
                // the selection, which makes 00001001 the active verse.
                rows[0].Selected = false;
                rows[1].Selected = true;
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(frm.c_Controls.CtlVerseHist.lvwHist.Lvw, new object[] { EventArgs.Empty });
                Assert.Equal("00001001", frm.Verse_Active);
            }
        }

        [Fact]
        public void FontSizeFromTheCrossReferenceButtonsIsShownAndKeptWithTheOtherSettings()
        {
            using (var frm = Open())
            {
                // Three increases and one decrease make a net two steps up, which ends at 14pt in
                // the verse pane, even though the buttons sit on the cross-reference pane.
                frm.ctlXref.cmd_FontIncrease.PerformClick();
                frm.ctlXref.cmd_FontIncrease.PerformClick();
                frm.ctlXref.cmd_FontDecrease.PerformClick();
                frm.ctlXref.cmd_FontIncrease.PerformClick();
                Assert.Contains("font-size:14pt", frm.ctlVerse.browser.browser.Text);
                // An unrelated setting is changed on the same settings object, so the restart
                // checks that both values are saved together.
                frm.c_ihv.c_settings.Ignore_Common = bool.TrueString;
                frm.Close();
            }
            using (var frm = Open(false))
            {
                Assert.Contains("font-size:14pt", frm.ctlVerse.browser.browser.Text);
                Assert.Equal(14, frm.c_ihv.c_settings.Font_Size);
                Assert.Equal(bool.TrueString, frm.c_ihv.c_settings.Ignore_Common);
            }
        }

        [Fact]
        public void BookmarksAndQuickSlotsComeBackAfterARestartAndTheShutdownRenumbering()
        {
            using (var frm = Open())
            {
                frm.c_Store.SetActiveForTest(true);
                // 32 bookmarks, the last two Genesis 1:2 and 1:1: the shutdown keeps the newest 30,
                // renumbered 1 to 30.
                for (int v = 31; v >= 0; v--)
                {
                    // v counts down from 31 to 0, so "00000" + "031" gives 00000031 first, and the
                    // last two keys added are 00000001 and 00000000.
                    frm.SetNavigation("00000" + v.ToString("000"));
                    frm.ctlVerse.Cmd_BookMarkAdd.PerformClick();
                }
                frm.Close();
            }
            using (var frm = Open(false))
            {
                frm.c_Store.SetActiveForTest(true);
                var tb = frm.c_ihv.c_settings.tbBookMarks;
                // The fourth quick-slot button is available after the restart.
                Assert.True(frm.ctlVerse.CmdBook4.Available);
                // Field 0 is the five-digit number and field 1 the verse key. The kept bookmarks
                // are keys 29 down to 0: 00000029 is renumbered 00001 and 00000000, the last
                // added, becomes 00030, while 00000031 and 00000030 are dropped.
                Assert.Equal(30, tb.Count);
                tb.Index = 0;
                Assert.Equal(new[] { "00001", "00000029" }, new[] { tb.GetString(0), tb.GetString(1) });
                tb.Index = 29;
                Assert.Equal(new[] { "00030", "00000000" }, new[] { tb.GetString(0), tb.GetString(1) });

                frm.ctlVerse.CmdBookSel.PerformClick();
                var rows = frm.c_Controls.CtlBookMarks.lvwBM.Lvw.Items;
                Assert.Equal(30, rows.Count);
                // Row 0 shows the text of 00000000, the bookmark numbered 00030, so the list shows
                // the newest first.
                Assert.Equal("In the beginning, God created the heavens and the earth.", rows[0].SubItems[1].Text);
                frm.ClearControls();
                frm.ctlVerse.CmdBook1.PerformClick();
                // After the overlays are cleared, quick slot 1 goes to 00000001.
                Assert.Equal("00000001", frm.Verse_Active);
                frm.ctlVerse.Cmd_BookMarkAdd.PerformClick();
                tb.Index = tb.Count - 1;
                // A bookmark added after the renumbering is numbered 00031, one past the highest
                // kept number 00030.
                Assert.Equal(new[] { "00031", "00000001" }, new[] { tb.GetString(0), tb.GetString(1) });
            }
        }

        [Fact]
        public void WindowSplittersAndFloatingFormLayoutComeBackAfterARestart()
        {
            using (var frm = Open())
            {
                // The window bounds, the Examine splitter and the Bible hub form's bounds and pin
                // are all set before Close, and the second window must show them unchanged.
                frm.Bounds = new System.Drawing.Rectangle(10, 20, 900, 700);
                frm.spExamine.SplitterDistance = 300;
                frm.c_Controls.fmBibleHub.Show();
                frm.c_Controls.fmBibleHub.Bounds = new System.Drawing.Rectangle(30, 40, 500, 400);
                frm.c_Controls.fmBibleHub.chkPin.Checked = true;
                frm.Close();
            }
            using (var frm = Open(false))
            {
                Assert.Equal(new System.Drawing.Rectangle(10, 20, 900, 700), frm.Bounds);
                Assert.Equal(300, frm.spExamine.SplitterDistance);
                // The hub is set up as the Parallel kind before its restored bounds and pin are
                // compared.
                frm.c_Controls.fmBibleHub.Setup(FrmBibleHub.BibleHubType.Parallel);
                Assert.Equal(new System.Drawing.Rectangle(30, 40, 500, 400), frm.c_Controls.fmBibleHub.Bounds);
                Assert.True(frm.c_Controls.fmBibleHub.chkPin.Checked);
            }
        }

        [Fact]
        public void NavigatorListsTheBooksAndABookOffersItsChapters()
        {
            using (var frm = Open())
            {
                var nav = frm.c_Controls.CtlNavigate;
                var lists = new[] { nav.Lvw_OT1, nav.Lvw_OT2, nav.Lvw_OT3, nav.Lvw_NT1, nav.Lvw_NT2 };
                // The five lists split the 66 books as 13 + 13 + 13 + 13 + 14.
                Assert.Equal(new[] { 13, 13, 13, 13, 14 }, lists.Select(l => l.Lvw.Items.Count));
                // Item 13 of the last list is book index 65. Selecting it fills the chapter list
                // with that book's Max_Chapters and the verse list with the verse count for key
                // 65000000, its chapter 0.
                nav.Lvw_NT2.Lvw.Items[13].Selected = true;
                Assert.Equal(frm.c_ihv.TheBooks[65].Max_Chapters, nav.Lvw_Chapter.Lvw.Items.Count);
                Assert.Equal(frm.c_ihv.GetMaxVerses("65000000"), nav.Lvw_Verse.Lvw.Items.Count);
            }
        }

        [Fact]
        public void TrialDaysLeftAreCountedFromTheStoredExpiry()
        {
            using (var frm = Open())
            {
                // The subkey named by ha.hk.z() is deleted before and after the test, so the trial
                // starts unset and no key is left behind. The false argument lets a missing key
                // pass without an exception.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(EvvoVo.ha.hk.z(), false);
                try
                {
                    // Setting the key stores an expiry; checking it straight away succeeds, and
                    // the days left read as the string "30".
                    frm.c_Extras.FreeTrialSetKey();
                    Assert.True(frm.c_Extras.FreeTrialCheckKey());
                    Assert.Equal("30", frm.c_Extras.NumDaysFree);
                }
                finally
                {
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(EvvoVo.ha.hk.z(), false);
                }
            }
        }

        [Fact]
        public void FloatingFormOpensFromItsPaneButtonAndTogglesFromItsTray()
        {
            using (var frm = Open())
            {
                frm.c_Store.SetActiveForTest(true);
                // The definition pane's button opens the Greek inspector and puts its restore
                // button into the main window's tray panel.
                frm.ctlDefinition.Cmd_GreekInspect.PerformClick();
                var insp = frm.c_Controls.fmGreekInsp;
                Assert.True(insp.Visible);
                Assert.Contains(frm.c_Controls.TrayGreekInspector, frm.PanControlTray.Controls.Cast<Control>());

                // Closing hides the inspector instead of disposing it, so the same instance can be
                // shown again.
                insp.Close();
                Assert.False(insp.Visible);
                Assert.False(insp.IsDisposed);
                // The tray handler toggles the form: one call shows the hidden form and the next
                // hides it.
                frm.c_Controls.TrayGreekInspectorRestore(null, EventArgs.Empty);
                Assert.True(insp.Visible);
                frm.c_Controls.TrayGreekInspectorRestore(null, EventArgs.Empty);
                Assert.False(insp.Visible);
            }
        }

        [Fact]
        public void PremiumFeatureShowsTheNagFirstAndRunsWhenItIsClosed()
        {
            using (var frm = Open())
            {
                int runs = 0;
                // Without a store licence, HardExtraSub shows the premium ad and holds back the
                // action. The action runs exactly once, when the ad's close button is clicked.
                frm.c_Extras.HardExtraSub("feature", () => runs++);
                Assert.True(frm.CtlAdGetPremium.Visible);
                Assert.Equal(0, runs);
                frm.CtlAdGetPremium.Cmd_Close.Cmd_UserControl_Click(null, EventArgs.Empty);
                Assert.False(frm.CtlAdGetPremium.Visible);
                Assert.Equal(1, runs);
            }
        }

        [Fact]
        public void StoreLicenceGivesThePremiumFeatureAtOnce()
        {
            using (var frm = Open())
            {
                frm.c_Store.SetActiveForTest(true);
                int runs = 0;
                // With the licence active, the action runs during the HardExtraSub call and the ad
                // never appears.
                frm.c_Extras.HardExtraSub("feature", () => runs++);
                Assert.Equal(1, runs);
                Assert.False(frm.CtlAdGetPremium.Visible);
            }
        }
    }
}
