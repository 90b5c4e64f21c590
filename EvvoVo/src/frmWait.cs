/*
 * Borderless wait dialog with layout only and no logic.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EvvoVo
{
    public partial class frmWait : Form
    {
        public frmWait()
        {
            InitializeComponent();
        }
    }
}
