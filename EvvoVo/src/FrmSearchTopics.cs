/*
 * A floating topic-search window. Setup fills the book list once from the store. Search loads the
 * rows of the chosen book into tbTopics, which draws them in lvwTopics. A double-click opens the
 * chosen row through the examine pane. Its size, position and pin state live in the settings
 * through the overridden base properties.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElreRen;
using PerkDb;

namespace EvvoVo
{
    /// <summary>
    /// Floating form that searches the topic names of one topic book and opens a chosen topic as a
    /// topic link does. It hides rather than closes, and its tray entry brings it back.
    /// </summary>
    public class FrmSearchTopics : FrmTrayForm
    {
        /// <summary>
        /// Holds the result rows. It is bound to lvwTopics in the constructor, after
        /// InitializeComponent has created the list.
        /// </summary>
        private readonly TabTopicLvw tbTopics = new TabTopicLvw();

        public FrmSearchTopics(FrmMain fm) : base(fm)
        {
            InitializeComponent();
            tbTopics.ListView.MyListview = lvwTopics;
        }

        public void Setup()
        {
            // RestoreLayout comes from FrmTrayForm.
            RestoreLayout();
            // The topic tables are loaded after this form is created, so the books are read here.
            if (cboBooks.Items.Count == 0)
            {
                foreach (string book in frm.c_ihv.GetTopicBooks())
                    cboBooks.Items.Add(book);
                // With no topic books, nothing is selected, and Search then passes an empty book
                // key.
                if (cboBooks.Items.Count > 0)
                    cboBooks.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the list with the topics that start with (or, checked, contain) the typed text in
        /// the selected book. An entry of GetTopicBooks is the book's key, a separator and its
        /// name; the key is passed as SelTag.
        /// </summary>
        private void Search()
        {
            // The old rows are cleared first, so a search that finds nothing leaves the list
            // empty.
            tbTopics.Pk.Data_Clear(false);
            // Only the leading letters and digits are kept, so "T1-Topics" gives "T1".
            string book = new string(cboBooks.Text.TakeWhile(char.IsLetterOrDigit).ToArray());
            frm.c_ihv.GetTopicsLvw(tbTopics, txtTopic.Text, book, chkContains.Checked);
            tbTopics.ListView.Load();
        }

        private void TxtTopic_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Search();
                // Only a plain Enter matches, since KeyData includes modifiers. Suppressing the
                // key stops the text box from beeping.
                e.SuppressKeyPress = true;
            }
        }

        private void CmdSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void LvwTopics_DoubleClick(object sender, EventArgs e)
        {
            int i = tbTopics.ListView.GetSelectedIndexes(Perk_Vars.EListview_Selection_Type.Single_Selection);
            // The result is -1 when no row is selected, and the double-click is then ignored.
            if (i < 0) return;
            tbTopics.Index = i;
            // The current row is set first so GetString reads the row that was clicked.
            frm.ctlExamine.BrowserTopicClick(tbTopics.GetString((int)TabTopicLvw.EField.Index));
        }

        protected override string SavedRect
        {
            get { return frm.c_ihv.c_settings.SearchTopicsRect; }
            set { frm.c_ihv.c_settings.SearchTopicsRect = value; }
        }

        protected override string SavedPinned
        {
            get { return frm.c_ihv.c_settings.SearchTopicsPinned; }
            set { frm.c_ihv.c_settings.SearchTopicsPinned = value; }
        }

        protected override Control TrayEntry { get { return frm.c_Controls.TraySearchTopics; } }

        protected override void SetupTray()
        {
            frm.c_Controls.SetupTraySearchTopics(Text);
        }

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txtTopic = new System.Windows.Forms.TextBox();
            this.cboBooks = new System.Windows.Forms.ComboBox();
            this.chkContains = new System.Windows.Forms.CheckBox();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.chkPin = new System.Windows.Forms.CheckBox();
            this.lvwTopics = new System.Windows.Forms.ListView();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtTopic);
            this.pnlTop.Controls.Add(this.cboBooks);
            this.pnlTop.Controls.Add(this.chkContains);
            this.pnlTop.Controls.Add(this.cmdSearch);
            this.pnlTop.Controls.Add(this.chkPin);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(560, 30);
            this.pnlTop.TabIndex = 0;
            // 
            // txtTopic
            // 
            this.txtTopic.Location = new System.Drawing.Point(4, 5);
            this.txtTopic.Name = "txtTopic";
            this.txtTopic.Size = new System.Drawing.Size(150, 20);
            this.txtTopic.TabIndex = 0;
            this.txtTopic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtTopic_KeyDown);
            // 
            // cboBooks
            // 
            this.cboBooks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBooks.Location = new System.Drawing.Point(160, 5);
            this.cboBooks.Name = "cboBooks";
            this.cboBooks.Size = new System.Drawing.Size(160, 21);
            this.cboBooks.TabIndex = 1;
            // 
            // chkContains
            // 
            this.chkContains.Location = new System.Drawing.Point(326, 5);
            this.chkContains.Name = "chkContains";
            this.chkContains.Size = new System.Drawing.Size(75, 20);
            this.chkContains.TabIndex = 2;
            this.chkContains.Text = "Contains";
            // 
            // cmdSearch
            // 
            this.cmdSearch.Location = new System.Drawing.Point(405, 4);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(65, 22);
            this.cmdSearch.TabIndex = 3;
            this.cmdSearch.Text = "Search";
            this.cmdSearch.Click += new System.EventHandler(this.CmdSearch_Click);
            // 
            // chkPin
            // 
            this.chkPin.Location = new System.Drawing.Point(476, 5);
            this.chkPin.Name = "chkPin";
            this.chkPin.Size = new System.Drawing.Size(80, 20);
            this.chkPin.TabIndex = 4;
            this.chkPin.Text = "Pin on top";
            this.chkPin.CheckedChanged += new System.EventHandler(this.ChkPin_CheckedChanged);
            // 
            // lvwTopics
            // 
            this.lvwTopics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwTopics.FullRowSelect = true;
            this.lvwTopics.HideSelection = false;
            this.lvwTopics.Location = new System.Drawing.Point(0, 30);
            this.lvwTopics.MultiSelect = false;
            this.lvwTopics.Name = "lvwTopics";
            this.lvwTopics.Size = new System.Drawing.Size(560, 370);
            this.lvwTopics.TabIndex = 1;
            this.lvwTopics.View = System.Windows.Forms.View.Details;
            this.lvwTopics.DoubleClick += new System.EventHandler(this.LvwTopics_DoubleClick);
            // 
            // FrmSearchTopics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.lvwTopics);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmSearchTopics";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Topics";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrayForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.TrayForm_VisibleChanged);
            this.Move += new System.EventHandler(this.TrayForm_Moved);
            this.Resize += new System.EventHandler(this.TrayForm_Moved);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        internal System.Windows.Forms.TextBox txtTopic;
        internal System.Windows.Forms.ComboBox cboBooks;
        internal System.Windows.Forms.CheckBox chkContains;
        internal System.Windows.Forms.Button cmdSearch;
        internal System.Windows.Forms.ListView lvwTopics;
    }
}
