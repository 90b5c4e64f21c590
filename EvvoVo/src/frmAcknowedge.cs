using System;
using System.IO;
using System.Windows.Forms;

namespace EvvoVo
{
    public partial class FrmAcknowedge : Form
    {
        private FrmMain frm;

        public FrmAcknowedge()
        {
            InitializeComponent();
            base.DoubleBuffered = true;
            UpdateStyles();
        }

        /// <summary>
        /// Must be called before the form is shown: the Shown handler dereferences frm and loads the
        /// page in the browser that this loads.
        /// </summary>
        public void SetFormPointer(FrmMain fm)
        {
            frm = fm;
            ctlBrowser.LoadBrowser(fm, false);
        }

        private void FrmAcknowedge_Shown(object sender, EventArgs e)
        {
            if (frm.c_Controls.IsScale)
            {
                splitContainer1.SplitterDistance = 40;
            }

            // Lets the form paint before the page is read and loaded.
            Application.DoEvents();
            // GetDirectoryName strips the trailing separator of BaseDirectory, naming the same
            // folder.
            string html = File.ReadAllText(Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "HTML_Help/acknowledgements/index.html"));
            ctlBrowser.LoadHtml(html);
            CancelButton = Cmd_Close.cmd_UserControl;
            base.Deactivate += delegate
            {
                Close();
            };
        }

        private void Cmd_Close_Click(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
