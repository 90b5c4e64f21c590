/*
 * Enables visual styles and runs FrmMain as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace EvvoVo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmMain());
        }
    }
}
