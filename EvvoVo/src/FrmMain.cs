/*
 * Builds the main window and the objects it shares with every pane, then starts a background
 * activation check once the form has loaded. The constructor first creates the globals, extras,
 * activation, licence and BibleStore objects. It then runs InitializeComponent, because the panes
 * it creates are null before that call. Only after that does it create the control helper, add the
 * hidden ad overlays and give each pane a pointer back to this form. Load restores the window
 * layout, runs startup and then starts the worker. Closing saves the positions and then the
 * settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElreRen;

namespace EvvoVo
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Built from the two global paths. Its settings and current verse are written by
        /// SetNavigation and the font buttons, and saved on closing.
        /// </summary>
        public BibleStore c_ihv;
        internal C_GlobalVars c_Globals;
        internal Cls_Extras c_Extras;
        internal Cls_Activate c_Activate;
        internal Cls_Controls c_Controls;
        internal StoreLicense c_Store;
        internal loc_labels loc_labels = new loc_labels();
        private readonly C_Startup c_Startup;
        /// <summary>
        /// Its handlers are hooked in the constructor, but it only starts in FrmMain_Load.
        /// CheckActivation therefore runs on a pool thread, and the completed handler is raised
        /// back on the UI thread that started it.
        /// </summary>
        private readonly BackgroundWorker bgActivation = new BackgroundWorker();

        /// <summary>
        /// Null until SetNavigation runs; while it is null, ReloadChapter does nothing.
        /// </summary>
        public string Verse_Active;
        public string Home_Verse_Navigated;
        public bool Verse_NavigationActive;
        public bool bDisplay_Ad;
        public bool ads_disabled;

        public Ctl_AdUpgradeExtras CtlAdUpgradeExtras;
        public Ctl_AdFreeTrial CtlAdFreeTrial;
        public Ctl_GetPremium CtlAdGetPremium;

        public FrmMain()
        {
            c_Globals = new C_GlobalVars();
            c_Extras = new Cls_Extras(this);
            c_Activate = new Cls_Activate(this);
            c_Store = new StoreLicense();
            c_ihv = new BibleStore(c_Globals.Path_Name, c_Globals.Path_Name_Writable);
            c_Startup = new C_Startup(this);

            InitializeComponent();

            c_Controls = new Cls_Controls(this);
            // Each overlay is made a child of this form but starts hidden; ClearControls hides all
            // three again.
            CtlAdUpgradeExtras = new Ctl_AdUpgradeExtras(this) { Visible = false, Parent = this };
            CtlAdFreeTrial = new Ctl_AdFreeTrial(this) { Visible = false, Parent = this };
            CtlAdGetPremium = new Ctl_GetPremium(this) { Visible = false, Parent = this };
            c_Controls.SetupControls();
            ctlVerse.Init_Control(this);
            ctlXref.SetFormPointer(this);
            ctlExamine.SetFormPointer(this);
            ctlDefinition.SetFormPointer(this);
            ctlVerse.browser.LoadBrowser(this, false);
            ctlXref.browser.LoadBrowser(this, false);
            ctlExamine.browser.LoadBrowser(this, false);
            ctlDefinition.browser.LoadBrowser(this, false);

            // The worker is only started in FrmMain_Load, after Startup.Initialize has returned.
            bgActivation.DoWork += c_Extras.CheckActivation;
            bgActivation.RunWorkerCompleted += c_Extras.CheckActivation_Completed;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Icon_Override is stored as text and compared case-sensitively with bool.TrueString,
            // so only the exact string "True" turns the override on.
            c_Controls.PositionsShownGet(this, c_ihv.c_settings.Icon_Override == bool.TrueString);
            c_Startup.Initialize();
            bgActivation.RunWorkerAsync();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close attempt, because e.Cancel is never checked. Positions are
            // saved before the settings are written.
            c_Controls.PositionsSave(this);
            c_Controls.TabFormPositions_Save();
            c_ihv.c_settings.SaveSettingsShutdown();
        }

        /// <summary>Hides the overlays and ads that sit over the panes.</summary>
        public void ClearControls()
        {
            c_Controls.CtlVerseHist.Visible = false;
            c_Controls.CtlBookMarks.Visible = false;
            c_Controls.CtlNavigate.Visible = false;
            CtlAdGetPremium.Visible = false;
            CtlAdFreeTrial.Visible = false;
            CtlAdUpgradeExtras.Visible = false;
        }

        /// <summary>
        /// Makes the verse the active one: it goes into the verse history, and Home is offered to
        /// return to the word last looked up.
        /// </summary>
        public void SetNavigation(string Verseindex)
        {
            // A link of the occurrences list carries the word position after the verse key.
            Verseindex = Verseindex.Substring(0, 8);
            // The key was cut to its first 8 characters above, so a link such as "400050030012"
            // becomes "40005003". A string shorter than 8 characters makes Substring throw
            // ArgumentOutOfRangeException.
            Verse_Active = Verseindex;
            c_ihv.CurrVerse = Verseindex;
            c_ihv.c_settings.Verse_Active = Verseindex;
            // The same key is now held by the form, the store's current verse and the persisted
            // setting; it is then added to the history.
            c_ihv.AddVerseHist(Verseindex);
            Verse_NavigationActive = true;
            ctlVerse.tb_Home.Enabled = true;
        }

        /// <summary>Identifies this machine in the activation request.</summary>
        public string GetEncryptKey()
        {
            // The value changes if the machine is renamed.
            return Environment.MachineName;
        }

        public void NavigateExternalUrl(string url)
        {
            // Exceptions from starting the URL are not caught here.
            System.Diagnostics.Process.Start(url);
        }

        public void Cmd_Find_Click(object sender, EventArgs e)
        {
            // The raw text goes to the cross-reference pane, including empty text.
            ctlXref.Process_Find(TxtFind_Bible.Text);
        }

        public void Cmd_Find_Dict_Click(object sender, EventArgs e)
        {
            ctlDefinition.Process_FindDefinition(TxtFind_Dict.Text);
        }

        public void CmdFontIncrease_Click()
        {
            // No limit is applied here; the new size only shows once a chapter has been loaded.
            c_ihv.c_settings.Font_Size += 1;
            ReloadChapter();
        }

        public void CmdFontDecrease_Click()
        {
            c_ihv.c_settings.Font_Size -= 1;
            ReloadChapter();
        }

        /// <summary>Shows the active chapter again, in the current font size.</summary>
        private void ReloadChapter()
        {
            // Before any navigation, the changed font size is stored but no chapter is reloaded.
            if (Verse_Active == null) return;
            ctlVerse.LastChapterLoaded = ha.hk.a();
            ctlVerse.LoadChapterNavigate(Verse_Active);
        }

        private void Mnu_About_Click(object sender, EventArgs e)
        {
            // Shown modeless and owned by the main form, so it stays above it; every click opens a
            // new window.
            new frmAbout(this).Show(this);
        }

        private void Mnu_Welcome_Click(object sender, EventArgs e)
        {
            new FrmWelcome(this).Show(this);
        }

        private void Mnu_Acknowledge_Click(object sender, EventArgs e)
        {
            var ack = new FrmAcknowedge();
            ack.SetFormPointer(this);
            ack.Show(this);
        }

        private void Mnu_ChkUpgrade_Click(object sender, EventArgs e)
        {
            // Setting Parent adds a new control to the form on each click, and BringToFront raises
            // it above the split panes.
            var upgrade = new Ctl_ChkUpgrade(this, C_GlobalVars.app_version) { Parent = this };
            upgrade.BringToFront();
        }

        private void Cmd_Navigate_Click(object sender, EventArgs e)
        {
            c_Controls.CtlNavigate.Display();
        }

        private void CmdClearFindBibleText_Click(object sender, EventArgs e)
        {
            // Only the box is cleared; results already shown stay.
            TxtFind_Bible.Text = string.Empty;
        }

        private void CmdClearFindDictText_Click(object sender, EventArgs e)
        {
            TxtFind_Dict.Text = string.Empty;
        }

        private void TbWWW_Click(object sender, EventArgs e)
        {
            NavigateExternalUrl(c_Globals.http_info_elreren);
        }

        private void Tb_FacebookPage_Click(object sender, EventArgs e)
        {
            NavigateExternalUrl(c_Globals.webpage_facebook);
        }
    }
}
