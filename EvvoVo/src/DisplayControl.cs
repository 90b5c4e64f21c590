/*
 * Suspends and resumes painting of a control by sending WM_SETREDRAW; RedrawOn also calls Refresh
 * so that changes made while painting was off get drawn.
 */
using System.Windows.Forms;

namespace EvvoVo
{
    class DisplayControl
    {
        private const int WM_SETREDRAW = 11;
        public static void RedrawOn(Control parent)
        {
            WinApi.SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
            parent.Refresh();
        }
        public static void RedrawOff(Control parent)
        {
            WinApi.SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }

     
    }
}
