using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvvoVo
{
    internal static class Global
    {
        internal static readonly string EmptyString = String.Empty;
        /// <summary>Font of the inverted list rows, the same font Ctl_listview takes from hk.i().</summary>
        internal static readonly string FontInversion = ha.hk.i();
    }

    internal static class WinApi
    {
        [DllImport("user32.dll")]
        internal static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);
    }

    internal static class ControlExtensions
    {
        /// <summary>The control's top-left corner in the form's client coordinates.</summary>
        internal static Point FormRelativeLocation(this Control ctl, Form frm)
        {
            return ModGraphics.Get_FormRelativePoint(ctl, frm);
        }
    }

    /// <summary>Messages of the upgrade download (Ctl_ChkUpgrade).</summary>
    public class loc_labels
    {
        public string STRING_CHECK_DOWNLOAD_START = "Downloading the new version...";
        public string STRING_CHECK_DOWNLOAD_FAILURE = "The download failed. Please try again later.";
        public string STRING_CHECK_DOWNLOAD_SUCCESS = "The download is complete.";
        public string STRING_CHECK_DOWNLOAD_INSTALLMSGBOX = "Close the program and install the new version now?";
        public string STRING_CHECK_DOWNLOAD_INSTALL = "Install";
    }

    /// <summary>Design-time support named by Ctl_ImageButton; nothing of it runs in the program.</summary>
    internal class ButtonDesigner : System.Windows.Forms.Design.ControlDesigner
    {
    }
}
