/*
 * Lists the shadow placements: none, or one of four corners.
 */
using CefSharp.WinForms;
using CefSharp;
using Microsoft.VisualBasic.FileIO;
using SortOrder = System.Windows.Forms.SortOrder;
using System.Drawing.Text;

namespace EvvoVo
{
    public enum ShadowDirections
    {
        /// <summary>
        /// Default value of the enum, since it is zero.
        /// </summary>
        NONE,
        TOP_RIGHT,
        BOTTOM_RIGHT,
        BOTTOM_LEFT,
        TOP_LEFT
    }
}
