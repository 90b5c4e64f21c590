/*
 * Customizes tool strip painting of the standard professional renderer, whose parameterless base
 * constructor uses the default color table.
 */
using System.Windows.Forms;

namespace EvvoVo.OverrideControls
{
    public class ToolStripOverride : ToolStripProfessionalRenderer
    {
        public ToolStripOverride() { }

        /// <summary>
        /// Empty body skips the base border drawing.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderToolStripPanelBackground(ToolStripPanelRenderEventArgs e)
        {
            base.OnRenderToolStripPanelBackground(e);
        }
    }
}
