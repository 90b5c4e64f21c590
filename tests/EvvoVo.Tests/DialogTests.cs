/*
 * Drives the dialogs and small state of the main window opened by FrmMainTests.Open. It covers the
 * menu items that open forms, restoring a saved window position, the bookmark list's double-click
 * and the Examine toolbar's Next Word button. Each test opens its own window in a fresh config
 * folder and disposes it when the using block ends, so nothing carries over between tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PerkDb;
using Xunit;

namespace EvvoVo.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Clicks the item and pumps the message queue once so the form it opens is created and
        /// registered. It then returns the most recently opened form of type T, and Last throws if
        /// none is open.
        /// </summary>
        static T OpenedBy<T>(ToolStripMenuItem item) where T : Form
        {
            item.PerformClick();
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void EachMenuItemOpensItsDialog()
        {
            using (var frm = FrmMainTests.Open())
            {
                var welcome = OpenedBy<FrmWelcome>(frm.mnu_Welcome);
                // The browser pane is found by name anywhere in the form's control tree, and
                // Single requires exactly one such pane.
                Assert.Contains("Welcome", welcome.Controls.Find("ctlBrowser", true).OfType<Ctl_browser_chrome>().Single().browser.Text);
                // The page is read from the folder above BaseDirectory with its closing separator
                // taken off; the test domain's BaseDirectory has none, so only the opening is seen.
                try { frm.mnu_Acknowledge.PerformClick(); } catch (System.IO.DirectoryNotFoundException) { }
                // Even though the click threw part way through, exactly one acknowledgement form
                // must be open, with its browser initialised.
                var ack = Application.OpenForms.OfType<FrmAcknowedge>().Single();
                Assert.True(ack.Controls.Find("ctlBrowser", true).OfType<Ctl_browser_chrome>().Single().isInitialized);
                // The upgrade check is not a separate form: one click adds exactly one
                // Ctl_ChkUpgrade control to the main window itself.
                frm.mnu_ChkUpgrade.PerformClick();
                Assert.Single(frm.Controls.OfType<Ctl_ChkUpgrade>());
            }
        }

        [Fact]
        public void WindowSavedAtASmallLeftAndTopComesBackThere()
        {
            using (var frm = FrmMainTests.Open())
            {
                // A one-row positions table is built by hand: Data_Add adds the row and each
                // SetString fills one field as text.
                var tab = new TabFormPositions();
                tab.Pk.Data_Add();
                tab.SetString((int)TabFormPositions.EField.Left, "10");
                tab.SetString((int)TabFormPositions.EField.Top, "20");
                tab.SetString((int)TabFormPositions.EField.Width, "300");
                tab.SetString((int)TabFormPositions.EField.Height, "900");
                tab.SetString((int)TabFormPositions.EField.State, "0");
                frm.c_Controls.PositionsMainFormRestore(tab);
                Assert.Equal(10, frm.Left);
                Assert.Equal(20, frm.Top);
                // Left, Top and Height come back as stored, but the stored width of 300 is
                // restored as 640.
                Assert.Equal(640, frm.Width);
                Assert.Equal(900, frm.Height);
            }
        }

        // Counts how often the bookmark list's double-click reads the chosen bookmark.
        class CountingTag
        {
            public int Reads;
            /// <summary>
            /// Each ToString call counts as one read, and the string returned is a verse key the
            /// double-click can navigate to.
            /// </summary>
            public override string ToString() { Reads++; return "01002003"; }
        }

        [Fact]
        public void BookmarkDoubleClickNavigatesOnceAfterSeveralOpens()
        {
            using (var frm = FrmMainTests.Open())
            {
                var bm = frm.c_Controls.CtlBookMarks;
                // Showit is called three times, yet the assert below allows only one read of the
                // tag, so repeated opens must not add extra double-click handlers.
                bm.Showit();
                bm.Showit();
                bm.Showit();
                var tag = new CountingTag();
                var lvw = bm.lvwBM.Lvw;
                lvw.Items.Add(new ListViewItem("x") { Tag = tag }).Selected = true;
                // OnDoubleClick is protected, so it is invoked by reflection to raise DoubleClick
                // on the list as a user's double-click would, with the one item selected.
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(lvw, new object[] { EventArgs.Empty });
                Assert.Equal(1, tag.Reads);
            }
        }

        [Fact]
        public void NextWordButtonIsEnabledAgainAfterTopics()
        {
            using (var frm = FrmMainTests.Open())
            {
                // With the store licence active, premium features run at once without the nag, so
                // the Topics button acts directly.
                frm.c_Store.SetActiveForTest(true);
                frm.ctlExamine.Tb_Topics.PerformClick();
                // Topics mode disables Next Word; pressing Examine leaves that mode and must
                // enable it again.
                Assert.False(frm.ctlExamine.Tb_NextWord.Enabled);
                frm.ctlExamine.Tb_Examine.PerformClick();
                Assert.True(frm.ctlExamine.Tb_NextWord.Enabled);
            }
        }
    }
}
