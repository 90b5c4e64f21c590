/*
 * Exercises link handling in the four browser panes by loading the address a click would produce,
 * then checking which verse, definition or list the program shows next. Click takes its href from
 * the HTML a pane currently holds, so each step depends on the page the previous step left in that
 * pane. ClickHref first writes a one-link page for hrefs that no page would contain. Each test
 * opens its own window through FrmMainTests.Open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace EvvoVo.Tests
{
    // A link click is Load(page address + href) on the browser of the pane showing the page.
    public class LinkTests
    {
        // Clicks the first link of the pane's page whose href starts with the code.
        static void Click(Ctl_browser_chrome pane, string code, string argument = "")
        {
            // The code and argument are joined into the pattern as given, and group 1 captures the
            // whole href up to its closing quote, so the argument only needs to be a prefix of it.
            var href = Regex.Match(pane.browser.Text, "href=\"(" + code + argument + "[^\"]*)\"").Groups[1].Value;
            // When nothing matches, the group value is empty; the test fails here instead of
            // loading the bare page address.
            Assert.NotEqual("", href);
            pane.browser.Load(pane.browser.Address + href);
        }

        // Clicks a link that no page writes.
        static void ClickHref(Ctl_browser_chrome pane, string href)
        {
            // A page holding only this link is loaded first, so the load below comes from a page
            // that contains the link, as a real click would.
            pane.LoadHtml("<a href=\"" + href + "\">");
            pane.browser.Load(pane.browser.Address + href);
        }

        [Fact]
        public void VerseLinksOfTheOccurrencesSearchResultsAndTopicsOpenTheirVerse()
        {
            using (var frm = FrmMainTests.Open())
            {
                frm.c_Store.SetActiveForTest(true);
                // Next Word fills the occurrences pane, and following its link for 00001001 makes
                // that verse active and shows it in the verse pane.
                frm.ctlExamine.Tb_NextWord.PerformClick();
                Click(frm.ctlXref.browser, ha.hk.BZ(), "00001001");
                Assert.Equal("00001001", frm.Verse_Active);
                Assert.Contains("On the seventh day God finished his work", frm.ctlVerse.browser.browser.Text);

                frm.TxtFind_Bible.Text = "born";
                frm.Cmd_Find_Bible.PerformClick();
                // Bible search hits are listed as links in the same pane. Following 39001001 also
                // fills the definition pane, here with G4226.
                Click(frm.ctlXref.browser, ha.hk.By(), "39001001");
                Assert.Equal("39001001", frm.Verse_Active);
                Assert.Contains("G4226", frm.ctlDefinition.browser.browser.Text);

                // The verse pane's own link, with argument 39001000, goes to that verse.
                Click(frm.ctlVerse.browser, ha.hk.Bw(), "39001000");
                Assert.Equal("39001000", frm.Verse_Active);

                // In Topics mode the definition pane carries verse links too.
                frm.ctlExamine.Tb_Topics.PerformClick();
                Click(frm.ctlDefinition.browser, ha.hk.Bz(), "40000000");
                Assert.Equal("40000000", frm.Verse_Active);
            }
        }

        [Fact]
        public void ArrowsOfTheVerseExamineAndDefinitionPagesMove()
        {
            using (var frm = FrmMainTests.Open())
            {
                // Starting from 00000000, one arrow goes to the next chapter, 00001000, and the
                // other goes back to 00000000.
                Click(frm.ctlVerse.browser, ha.hk.bg());
                Assert.Equal("00001000", frm.Verse_Active);
                Click(frm.ctlVerse.browser, ha.hk.bI());
                Assert.Equal("00000000", frm.Verse_Active);

                // On the first word of the first verse the Examine page writes no back link, so
                // that link only appears after a forward step.
                Assert.DoesNotContain("href=\"" + ha.hk.bi(), frm.ctlExamine.browser.browser.Text);
                Click(frm.ctlExamine.browser, ha.hk.bH());
                Assert.Equal("00000001", frm.Verse_Active);
                Click(frm.ctlExamine.browser, ha.hk.bi());
                Assert.Equal("00000000", frm.Verse_Active);

                // The definition of H7225 has its neighbours in the table on either side.
                Click(frm.ctlDefinition.browser, ha.hk.bL(), "H7205");
                Assert.Contains("Reuben", frm.ctlDefinition.browser.browser.Text);
                Click(frm.ctlDefinition.browser, ha.hk.bL(), "H7225");
                Assert.Contains("reshith", frm.ctlDefinition.browser.browser.Text);
                // Next and previous definition step from the one shown.
                frm.ctlDefinition.BrowserDefinitionNextPrev(false);
                // Passing false steps forward from H7225 to H7307 and passing true steps back, so
                // true means previous.
                Assert.Equal("H7307", frm.ctlDefinition.txtStrongsSearch.Text);
                frm.ctlDefinition.BrowserDefinitionNextPrev(true);
                Assert.Equal("H7225", frm.ctlDefinition.txtStrongsSearch.Text);
            }
        }

        [Fact]
        public void WordStrongsNumberAndTranslatedAsLinksOpenTheirDefinitionAndVerses()
        {
            using (var frm = FrmMainTests.Open())
            {
                frm.c_Store.SetActiveForTest(true);
                // Word link 00000000001 opens elohim in the definition pane and lists its three
                // occurrences.
                Click(frm.ctlExamine.browser, ha.hk.Bx(), "00000000001");
                Assert.Contains("elohim", frm.ctlDefinition.browser.browser.Text);
                Assert.Contains("3 records found", frm.ctlXref.browser.browser.Text);

                // The translated-as link for God's narrows the occurrence list to a single record.
                Click(frm.ctlDefinition.browser, ha.hk.bG(), "God's");
                Assert.Contains("1 records found", frm.ctlXref.browser.browser.Text);

                frm.TxtFind_Dict.Text = "house";
                frm.Cmd_Find_Dict.PerformClick();
                // The dictionary search writes its results into the Examine pane, and the G3624
                // link there opens oikos.
                Click(frm.ctlExamine.browser, ha.hk.BX(), "G3624");
                Assert.Contains("oikos", frm.ctlDefinition.browser.browser.Text);

                // The definition of H0802 names H376, which links to the definition of H0376.
                frm.ctlVerse.LoadChapterNavigate("01001001");
                // Word link 01001001001 belongs to the verse just loaded; its definition page is
                // where the H0376 link is taken from.
                Click(frm.ctlExamine.browser, ha.hk.Bx(), "01001001001");
                Click(frm.ctlDefinition.browser, ha.hk.bL(), "H0376");
                Assert.Contains("every man", frm.ctlDefinition.browser.browser.Text);
                // The next word is the one after the word clicked.
                frm.ctlExamine.Tb_NextWord.PerformClick();
                Assert.Equal("H3205", frm.ctlDefinition.txtStrongsSearch.Text);
            }
        }

        [Fact]
        public void TopicLinkOpensTheTopic()
        {
            using (var frm = FrmMainTests.Open())
            {
                frm.c_Store.SetActiveForTest(true);
                // Topic 00002, opened in Topics mode on 39000000, is recorded as the Examine
                // browser's topic index. It fills the definition pane with the topic's description
                // and the occurrences pane with its verses.
                frm.ctlVerse.LoadChapterNavigate("39000000");
                frm.ctlExamine.Tb_Topics.PerformClick();
                Click(frm.ctlExamine.browser, ha.hk.BY(), "00002");
                Assert.Equal("00002", frm.ctlExamine.browser.LoadingStateTopicIndex);
                Assert.Contains("The son of David and of Abraham", frm.ctlDefinition.browser.browser.Text);
                Assert.Contains("Now when Jesus was born in Bethlehem", frm.ctlXref.browser.browser.Text);
            }
        }

        [Fact]
        public void ExternalLinkGoesToNavigateExternalUrl()
        {
            using (var frm = FrmMainTests.Open())
            {
                // The link's argument is a script that marks its own run, so no browser opens.
                var script = Path.GetTempFileName();
                // touch creates a marker file named after the script plus .ran, and chmod makes
                // the script runnable.
                File.WriteAllText(script, "#!/bin/sh\ntouch \"$0.ran\"\n");
                Process.Start("chmod", "+x " + script).WaitForExit();
                ClickHref(frm.ctlDefinition.browser, ha.hk.bk() + script);
                // The marker is polled up to 100 times at 100 ms, so the launched process has
                // about ten seconds to run.
                for (int i = 0; i < 100 && !File.Exists(script + ".ran"); i++) Thread.Sleep(100);
                Assert.True(File.Exists(script + ".ran"));
                File.Delete(script); File.Delete(script + ".ran");
            }
        }

        [Fact]
        public void LinkWithAnUnknownCodeOnlyClosesTheOverlaysAndOneTooShortFails()
        {
            using (var frm = FrmMainTests.Open())
            {
                // An unknown four-character code hides the navigator and leaves the pane on the
                // local page address.
                frm.c_Controls.CtlNavigate.Visible = true;
                ClickHref(frm.ctlXref.browser, "zzz1");
                Assert.False(frm.c_Controls.CtlNavigate.Visible);
                Assert.Equal(C_GlobalVars.http_local_url, frm.ctlXref.browser.browser.Address);
                // A one-character href makes the load throw ArgumentOutOfRangeException back to
                // the caller.
                Assert.Throws<ArgumentOutOfRangeException>(() => ClickHref(frm.ctlXref.browser, "x"));
            }
        }
    }
}
