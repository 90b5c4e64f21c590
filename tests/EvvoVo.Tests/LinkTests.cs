using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace EvvoVo.Tests
{
    // A link click is Load(page address + href) on the browser of the pane showing the page.
    public class LinkTests
    {
        static void Click(Ctl_browser_chrome pane, string href)
        {
            pane.LoadHtml("<a href=\"" + href + "\">");
            pane.browser.Load(pane.browser.Address + href);
        }

        [Fact]
        public void TopicLinkOpensTheTopic()
        {
            using (var frm = FrmMainTests.Open())
            {
                Click(frm.ctlExamine.browser, ha.hk.BY() + "1");
                Assert.Equal("1", frm.ctlExamine.browser.LoadingStateTopicIndex);
                Assert.Equal(frm.c_ihv.LoadTopicDefinition("1"), frm.ctlDefinition.browser.browser.Text);
            }
        }

        [Fact]
        public void VerseLinkOfATopicOpensTheVerse()
        {
            using (var frm = FrmMainTests.Open())
            {
                Click(frm.ctlDefinition.browser, ha.hk.Bz() + "01001001");
                Assert.Equal("01001001", frm.Verse_Active);
                Assert.True(frm.ctlXref.browser.NoReload);
            }
        }

        [Fact]
        public void ExternalLinkGoesToNavigateExternalUrl()
        {
            using (var frm = FrmMainTests.Open())
            {
                // The link's argument is a script that marks its own run, so no browser opens.
                var script = Path.GetTempFileName();
                File.WriteAllText(script, "#!/bin/sh\ntouch \"$0.ran\"\n");
                Process.Start("chmod", "+x " + script).WaitForExit();
                Click(frm.ctlDefinition.browser, ha.hk.bk() + script);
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
                frm.c_Controls.CtlNavigate.Visible = true;
                Click(frm.ctlXref.browser, "zzz1");
                Assert.False(frm.c_Controls.CtlNavigate.Visible);
                Assert.Equal(C_GlobalVars.http_local_url, frm.ctlXref.browser.browser.Address);
                Assert.Throws<Exception>(() => Click(frm.ctlXref.browser, "x"));
            }
        }
    }
}
