/*
 * Opens the main form, clicks its About menu item and checks that the one About box now open shows
 * "Evaluation" in its lbl_Extras label.
 */
using System.Linq;
using System.Windows.Forms;
using EvvoVo.Tests;
using Xunit;

namespace EvvoVo.About.Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutMenuOpensTheBoxAndItSaysEvaluationWithNoActivationStored()
        {
            using (var frm = FrmMainTests.Open())
            {
                frm.mnu_About.PerformClick();
                // Single fails unless exactly one About box is open.
                var about = Application.OpenForms.OfType<frmAbout>().Single();
                Assert.Contains("Evaluation", about.Controls.Find("lbl_Extras", true).Single().Text);
            }
        }
    }
}
