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
        public static FrmMain Open()
        {
            var frm = new FrmMain();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void WindowOpensWithItsPanesAndOverlaysWired()
        {
            using (var frm = Open())
            {
                Assert.Same(frm, frm.c_Controls.CtlNavigate.Parent);
                Assert.Same(frm, frm.c_Controls.CtlBookMarks.Parent);
                Assert.Same(frm, frm.c_Controls.CtlVerseHist.Parent);
                Assert.Same(frm, frm.CtlAdGetPremium.Parent);
                foreach (var browser in new[] { frm.ctlVerse.browser, frm.ctlXref.browser, frm.ctlExamine.browser, frm.ctlDefinition.browser })
                    Assert.IsType<RequestHandler>(browser.browser.RequestHandler);
                Assert.True(frm.c_ihv.Bg_Files_Loaded);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmWait);
            }
        }

        [Fact]
        public void NavigationSetsTheActiveVerseHomeAndTheHistory()
        {
            using (var frm = Open())
            {
                frm.ctlVerse.tb_Home.Enabled = false;
                frm.SetNavigation("01002003");
                frm.SetNavigation("01002003");
                frm.SetNavigation("04005006");
                Assert.Equal("04005006", frm.Verse_Active);
                Assert.True(frm.ctlVerse.tb_Home.Enabled);
                var hist = frm.c_ihv.c_settings.tbVerseHist;
                Assert.Equal(2, hist.Count);
                hist.Index = 0;
                Assert.Equal("01002003", hist.GetString(0));
            }
        }

        [Fact]
        public void FloatingFormOpensFromItsPaneButtonAndTogglesFromItsTray()
        {
            using (var frm = Open())
            {
                frm.c_Store.SetActiveForTest(true);
                frm.ctlDefinition.Cmd_GreekInspect.PerformClick();
                var insp = frm.c_Controls.fmGreekInsp;
                Assert.True(insp.Visible);
                Assert.Contains(frm.c_Controls.TrayGreekInspector, frm.PanControlTray.Controls.Cast<Control>());

                insp.Close();
                Assert.False(insp.Visible);
                Assert.False(insp.IsDisposed);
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
                frm.c_Extras.HardExtraSub("feature", () => runs++);
                Assert.True(frm.CtlAdGetPremium.Visible);
                Assert.Equal(0, runs);
                frm.CtlAdGetPremium.Cmd_Close.__ctl_Button_Click(null, EventArgs.Empty);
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
                frm.c_Extras.HardExtraSub("feature", () => runs++);
                Assert.Equal(1, runs);
                Assert.False(frm.CtlAdGetPremium.Visible);
            }
        }
    }
}
