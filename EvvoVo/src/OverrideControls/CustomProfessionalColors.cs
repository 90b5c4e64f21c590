/*
 * Replaces a few colors of the standard professional color table, leaving every other color at its
 * inherited value.
 */
using System.Windows.Forms;
using System.Drawing;

namespace EvvoVo.OverrideControls
{
    public class CustomProfessionalColors : ProfessionalColorTable
    {
        public override Color ToolStripGradientBegin { get { return Color.BlueViolet; } }
        public override Color ToolStripGradientMiddle { get { return Color.CadetBlue; } }
        public override Color ToolStripGradientEnd { get { return Color.CornflowerBlue; } }
        /// <summary>
        /// Menu strips get a two-stop gradient, with no middle color.
        /// </summary>
        public override Color MenuStripGradientBegin { get { return Color.Salmon; } }
        public override Color MenuStripGradientEnd { get { return Color.OrangeRed; } }
    }
}
