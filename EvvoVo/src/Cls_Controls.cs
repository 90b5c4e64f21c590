/*
 * Lays out the main form: builds its helper controls and side forms, fills the navigation book
 * lists, keeps a row of tray buttons for three side forms, and saves and restores window and
 * splitter positions through a TabFormPositions table stored in a file. SetupControls must run
 * before the tray handlers, which dereference the forms it creates. On load, PositionsShownGet
 * reads that file or falls back to screen-based sizes, then swaps in larger fonts and images when
 * display scaling is detected. On close, PositionsSave rebuilds the table by walking the control
 * tree and TabFormPositions_Save writes it; row 0 holds the main form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvvoVo {
	/// <summary>Class contains variables and functions relating to the display and positioning of data controls in ElreRen.
	/// <para>Function SetupControls() inializes instance objects related to these controls.</para>
	/// </summary>
	internal class Cls_Controls {
		#region Global_vars_declare
		private readonly FrmMain frm;

		/// <summary>
		/// Created by SetupControls; until it runs these are null, and the tray toggle handlers
		/// dereference the three forms.
		/// </summary>
		internal Ctl_VerseHist CtlVerseHist;
		internal Ctl_Bookmarks CtlBookMarks;
		internal Ctl_Navigate CtlNavigate;
		internal FrmGreekInspector fmGreekInsp;
		internal FrmSearchTopics fmSearchTopics;
		internal FrmBibleHub fmBibleHub;

		/// <summary>
		/// One-shot timer: each tick clears the main form's TopMost and stops itself, so TopMost
		/// drops 1200 ms after the timer is started.
		/// </summary>
		private readonly Timer Tmr_onTop;

		/// <summary>
		/// Replaced by both PositionsShownGet and PositionsSave; TabFormPositions_Save writes
		/// whichever instance is held at the time.
		/// </summary>
		internal TabFormPositions TabFormPositions;
		/// <summary>
		/// Running counter stored in the FieldIndex of splitter-panel and list-column rows; nothing
		/// resets it, so it keeps rising across repeated saves in one session.
		/// </summary>
		private int ctlPositionsIndex;
		/// <summary>
		/// When true, PositionsSave does nothing and TabFormPositions_Save writes a new table with
		/// no rows added in place of the saved positions.
		/// </summary>
		internal bool PositionsNoSave;
		/// <summary>
		/// Names tested by PositionsRestoreShownRecurse: a control whose parent name is a key here
		/// is not restored; only the keys matter, not the values.
		/// </summary>
		internal Hashtable SkipRestore;
		/// <summary>
		/// Guards SetupTrayBibleHub only; the other two tray setups have no such flag.
		/// </summary>
		internal bool SetupWasRun;

		internal Control TrayGreekInspector;
		internal Control TraySearchTopics;
		internal Control TrayBibleHub;
		public bool IsScale;
		/// <summary>
		/// Left offsets of the three tray slots: each entry is 140 wide, so 145 apart leaves a
		/// 5-pixel gap. Slots are handed out in the order tray kinds first ask for one.
		/// </summary>
		private readonly int[] trayPosButtonLeft = { 0, 145, 290 };
		/// <summary>
		/// -1 means this tray kind has no slot yet; trayPosPointer starts at -1 so the first claim
		/// increments it to index 0 (left 0), the second to 145, the third to 290. A kind keeps its
		/// slot after its entry is removed, so reopening puts it back in the same place.
		/// </summary>
		private int trayPosBibleHub = -1;
		private int trayPosSearchTopics = -1;
		private int trayPosGreekInsp = -1;
		private int trayPosPointer = -1;
		#endregion

		internal Cls_Controls(FrmMain fm) {
			frm = fm;

			Tmr_onTop = new Timer {
				Interval = 1200
			};
			Tmr_onTop.Tick += Tmr_onTop_Tick;

			// Seeded with eight name keys, all mapped to the same value;
			// PositionsRestoreShownRecurse later adds parent-plus-control keys for the controls it
			// skips.
			SkipRestore = new Hashtable {
				{ ha.hk.P(), ha.hk.a() },
				{ ha.hk.p(), ha.hk.a() },
				{ ha.hk.Q(), ha.hk.a() },
				{ ha.hk.q(), ha.hk.a() },
				{ ha.hk.R(), ha.hk.a() },
				{ ha.hk.r(), ha.hk.a() },
				{ ha.hk.S(), ha.hk.a() },
				{ ha.hk.s(), ha.hk.a() }
			};
		}

		private void Tmr_onTop_Tick(object sender, EventArgs e) {
			frm.TopMost = false;
			Tmr_onTop.Stop();
			Tmr_onTop.Enabled = false;
		}

		/// <summary>
		/// Runs only once per instance: SetupWasRun is set here and nothing in this class clears
		/// it, so later calls return at once, even after ClearTrayBibleHub has removed the entry.
		/// </summary>
		internal void SetupTrayBibleHub(string BtnText) {
			if (SetupWasRun) return;

			SetupWasRun = true;
			frm.PanControlTray.Visible = true;
			// Drops any entry already named for this tray so a repeat setup leaves a single entry;
			// the removal passes the stored field, not the loop variable.
			foreach (Control cntrl in frm.PanControlTray.Controls) {
				if (cntrl.Name == ha.hk.T())
					frm.PanControlTray.Controls.Remove(frm.c_Controls.TrayBibleHub);
			}

			// Claims a slot only the first time; see trayPosPointer.
			if (trayPosBibleHub == -1) {
				trayPosPointer++;
				trayPosBibleHub = trayPosButtonLeft[trayPosPointer];
			}

			// A plain Control used as a 140x25 container holding the wide restore button and the
			// small close button.
			TrayBibleHub = new Control {
				Size = new Size(140, 25),
				Top = 4,
				Left = trayPosBibleHub,
				Name = ha.hk.T()
			};

			var BtnTray = new Button {
				TextAlign = ContentAlignment.MiddleLeft,
				Text = BtnText,
				Size = new Size(135, 22)
			};
			BtnTray.Click += TrayBibleHubRestore;

			// The close button sits at left 115, over the last 20 pixels of the 135-wide restore
			// button.
			var BtnTrayClose = new Button {
				Text = ha.hk.t(),
				Size = new Size(22, 22),
				Left = 115
			};
			BtnTrayClose.Click += TrayBibleHubRemove;

			// Added before the restore button so it has the lower child index and is drawn in
			// front where the two overlap; reversing these two lines would put the restore button
			// on top of it.
			TrayBibleHub.Controls.Add(BtnTrayClose);
			TrayBibleHub.Controls.Add(BtnTray);

			frm.PanControlTray.Controls.Add(TrayBibleHub);
		}

		/// <summary>
		/// Hides rather than closes, so the form object survives and the tray buttons can show it
		/// again by toggling Visible.
		/// </summary>
		internal void CloseTrayForm(Form CurrForm) {
			CurrForm.Hide();
		}

		/// <summary>
		/// Same build as SetupTrayBibleHub without the run-once flag, so each call replaces the
		/// existing entry with a fresh one at this kind's slot.
		/// </summary>
		internal void SetupTrayGreekInspector(string BtnText) {
			frm.PanControlTray.Visible = true;
			foreach (Control cntrl in frm.PanControlTray.Controls) {
				if (cntrl.Name == ha.hk.U())
					frm.PanControlTray.Controls.Remove(frm.c_Controls.TrayGreekInspector);
			}

			if (trayPosGreekInsp == -1) {
				trayPosPointer++;
				trayPosGreekInsp = trayPosButtonLeft[trayPosPointer];
			}

			TrayGreekInspector = new Control {
				Size = new Size(140, 25),
				Top = 4,
				Left = trayPosGreekInsp,
				Name = ha.hk.U()
			};

			var BtnTray = new Button {
				TextAlign = ContentAlignment.MiddleLeft,
				Text = BtnText,
				Size = new Size(135, 22)
			};
			BtnTray.Click += TrayGreekInspectorRestore;

			var BtnTrayClose = new Button {
				Text = ha.hk.t(),
				Size = new Size(22, 22),
				Left = 115
			};
			BtnTrayClose.Click += TrayGreekInspectorRemove;

			TrayGreekInspector.Controls.Add(BtnTrayClose);
			TrayGreekInspector.Controls.Add(BtnTray);

			frm.PanControlTray.Controls.Add(TrayGreekInspector);
		}

		/// <summary>
		/// Flips visibility; fmGreekInsp must already have been created by SetupControls.
		/// </summary>
		internal void TrayGreekInspectorRestore(object sender, EventArgs e) {
			fmGreekInsp.Visible = !fmGreekInsp.Visible;
		}

		/// <summary>
		/// Hides the whole tray panel once its last entry is gone; the Setup methods make it
		/// visible again.
		/// </summary>
		internal void ClearTrayGreekInspector() {
			frm.PanControlTray.Controls.Remove(frm.c_Controls.TrayGreekInspector);
			if (frm.PanControlTray.Controls.Count == 0)
				frm.PanControlTray.Visible = false;
		}

		internal void ClearTrayBibleHub() {
			frm.PanControlTray.Controls.Remove(frm.c_Controls.TrayBibleHub);
			if (frm.PanControlTray.Controls.Count == 0)
				frm.PanControlTray.Visible = false;
		}

		private void TrayGreekInspectorRemove(object sender, EventArgs e) {
			ClearTrayGreekInspector();
		}

		private void TrayBibleHubRemove(object sender, EventArgs e) {
			ClearTrayBibleHub();
		}

		/// <summary>
		/// Show/Hide form of the same toggle the other two restore handlers do through Visible.
		/// </summary>
		private void TrayBibleHubRestore(object sender, EventArgs e) {
			if (fmBibleHub.Visible) {
				fmBibleHub.Hide();
			} else {
				fmBibleHub.Show();
			}
		}

		/// <summary>
		/// Same build as SetupTrayGreekInspector, for the search-topics form.
		/// </summary>
		internal void SetupTraySearchTopics(string BtnText) {
			frm.PanControlTray.Visible = true;
			foreach (Control cntrl in frm.PanControlTray.Controls) {
				if (cntrl.Name == ha.hk.u())
					frm.PanControlTray.Controls.Remove(frm.c_Controls.TraySearchTopics);
			}

			if (trayPosSearchTopics == -1) {
				trayPosPointer++;
				trayPosSearchTopics = trayPosButtonLeft[trayPosPointer];
			}
			TraySearchTopics = new Control {
				Size = new Size(140, 25),
				Top = 4,
				Left = trayPosSearchTopics,
				Name = ha.hk.u()
			};

			var BtnTray = new Button {
				TextAlign = ContentAlignment.MiddleLeft,
				Text = BtnText,
				Size = new Size(135, 22)
			};
			BtnTray.Click += TraySearchTopicsRestore;

			var BtnTrayClose = new Button {
				Text = ha.hk.t(),
				Size = new Size(22, 22),
				Left = 115
			};
			BtnTrayClose.Click += TraySearchTopicsRemove;

			TraySearchTopics.Controls.Add(BtnTrayClose);
			TraySearchTopics.Controls.Add(BtnTray);

			frm.PanControlTray.Controls.Add(TraySearchTopics);
		}

		internal void TraySearchTopicsRestore(object sender, EventArgs e) {
			fmSearchTopics.Visible = !fmSearchTopics.Visible;
		}

		private void TraySearchTopicsRemove(object sender, EventArgs e) {
			ClearTraySearchTopics();
		}

		internal void ClearTraySearchTopics() {
			frm.PanControlTray.Controls.Remove(frm.c_Controls.TraySearchTopics);
			if (frm.PanControlTray.Controls.Count == 0)
				frm.PanControlTray.Visible = false;
		}

		/// <summary>Code for AFTER InitializeComponent(), Form_Load in ElreRen.
		/// <para>C# needs re-initialize OR it gets overwritten by InitializeComponent()</para></summary>
		internal void SetupControls() {
			// Each helper control starts hidden and parented to the main form; the three forms are
			// given the main form and also start hidden.
			CtlVerseHist = new Ctl_VerseHist(frm) {
				Visible = false,
				Parent = frm
			};
			CtlBookMarks = new Ctl_Bookmarks(frm) {
				Visible = false,
				Parent = frm
			};
			CtlNavigate = new Ctl_Navigate(frm) {
				Visible = false,
				Parent = frm
			};
			fmGreekInsp = new FrmGreekInspector(frm) {
				Visible = false
			};
			fmSearchTopics = new FrmSearchTopics(frm) {
				Visible = false
			};
			fmBibleHub = new FrmBibleHub(frm) {
				Visible = false
			};

			// CtlNavigate goes to the back of the z-order so sibling controls draw over it, and it
			// must exist before LoadCtlNavigate fills its lists.
			CtlNavigate.SendToBack();
			LoadCtlNavigate();
		}

		/// <summary>Parse the OT and NT books into the listviews</summary>
		internal void LoadCtlNavigate() {
			// Lists are cleared first so a repeated call does not duplicate items.
			CtlNavigate.Lvw_OT1.Lvw.Items.Clear();
			CtlNavigate.Lvw_OT2.Lvw.Items.Clear();
			CtlNavigate.Lvw_OT3.Lvw.Items.Clear();
			CtlNavigate.Lvw_NT1.Lvw.Items.Clear();
			CtlNavigate.Lvw_NT2.Lvw.Items.Clear();
			// Book indexes are split 13/13/13 across the three OT lists (0-38) and 13/14 across
			// the two NT lists (39-65), 66 in all, so TheBooks needs at least 66 entries. Each
			// item shows the abbreviation with a fixed suffix and carries the formatted index as
			// its second value.
			for (var b = 0; b < 13; b++) {
				CtlNavigate.Lvw_OT1.AddItem(frm.c_ihv.TheBooks[b].Book_Abbrev + ha.hk.V(), b.ToString(ha.hk.v()));
			}
			for (var b = 13; b < 26; b++) {
				CtlNavigate.Lvw_OT2.AddItem(frm.c_ihv.TheBooks[b].Book_Abbrev + ha.hk.V(), b.ToString(ha.hk.v()));
			}
			for (var b = 26; b < 39; b++) {
				CtlNavigate.Lvw_OT3.AddItem(frm.c_ihv.TheBooks[b].Book_Abbrev + ha.hk.V(), b.ToString(ha.hk.v()));
			}
			for (var b = 39; b < 52; b++) {
				CtlNavigate.Lvw_NT1.AddItem(frm.c_ihv.TheBooks[b].Book_Abbrev + ha.hk.V(), b.ToString(ha.hk.v()));
			}
			for (var b = 52; b < 66; b++) {
				CtlNavigate.Lvw_NT2.AddItem(frm.c_ihv.TheBooks[b].Book_Abbrev + ha.hk.V(), b.ToString(ha.hk.v()));
			}
			CtlNavigate.Lvw_OT1.Invalidate();
			CtlNavigate.Lvw_OT2.Invalidate();
		}

		/// <summary>Retrieve the saved Position file, if it exists. Otherwise, set default values.
		/// <para> override_Icon is a poor man's Scaling.MinimumSize change. Upon close of form, when the proper Icon is displayed, the override is turned off...and the Position file is written (to have the override removed). The next open, write the current window sizes.</para>
		/// Finally, if the scaling is more than 100%, reset the size, font and images to allow the icons to be visible.
		/// </summary>
		public void PositionsShownGet(Form fm, bool override_Icon) {
			// Any exception in this method ends it silently, leaving the later steps, such as
			// scaling and the Navigate button placement, undone.
			try {
				TabFormPositions = new TabFormPositions();
				// Same path that PositionsSave and TabFormPositions_Save write to.
				string LocalFile = frm.c_Globals.Path_Name_Writable + ha.hk.W() + frm.c_Globals.Filename_View;
				bool NewLocalFile = false;
				// Defaults are used when the file is missing or reads back with no rows.
				if (!System.IO.File.Exists(LocalFile)) {
					NewLocalFile = true;
				} else {
					TabFormPositions.Pk.Db_FileName = LocalFile;
					TabFormPositions.Pk.Db_Read(false);
					if (TabFormPositions.Count == 0)
						NewLocalFile = true;
				}

				// reset the sizes
				if (NewLocalFile) {
					// set default values
					int scr_wsize = Screen.PrimaryScreen.Bounds.Width;
					int scr_hsize = Screen.PrimaryScreen.Bounds.Height;
					// Width: if the form plus a 20-pixel margin is wider than the screen it
					// shrinks to screen minus 20; otherwise on screens wider than 1400 it becomes
					// 75% of the screen. Example: a 1000-wide form on a 1920 screen gets 1440; on
					// a 1366 screen it stays 1000. Height follows the same rule with 1076 as the
					// threshold.
					if (frm.Width + 20 > scr_wsize) {
						frm.Width = scr_wsize - 20;
					} else if (scr_wsize > 1400) {
						frm.Width = Convert.ToInt32(Convert.ToDouble(scr_wsize) * .75);
					}

					if (frm.Height + 20 > scr_hsize) {
						frm.Height = scr_hsize - 20;
					} else if (scr_hsize > 1076) {
						frm.Height = Convert.ToInt32(Convert.ToDouble(scr_hsize) * .75);
					}

					// Splitters follow from the new width: for 1440, spExamine gets 504 (35%),
					// sp_chapter gets (1440 - 504) x 0.5 = 468, and so_chaptr gets 45% of
					// sp_chapter's height.
					frm.spExamine.SplitterDistance = Convert.ToInt32(Convert.ToDouble(frm.Width) * .35);
					frm.sp_chapter.SplitterDistance = Convert.ToInt32(Convert.ToDouble(frm.Width - frm.spExamine.SplitterDistance) * .5);
					frm.so_chaptr.SplitterDistance = Convert.ToInt32(Convert.ToDouble(frm.sp_chapter.Height) * .45);
					if (scr_hsize <= 1080) {
						frm.ctlXref.ctlOccurances_Panel.SplitterDistance = 25;
						frm.ctlVerse.ctlChapter_Panel.SplitterDistance = 25;
						frm.ctlDefinition.sp_definition.SplitterDistance = 25;
						frm.ctlExamine.ctlExamine_panel.SplitterDistance = 25;
					}
				} else {
					// retrieve the Positions file
					PositionsMainFormRestore(TabFormPositions);
					// Row 0 is the main form, restored just above, so the loop starts at 1; each
					// later row's ControlName is looked up by walking the whole control tree of
					// fm, so the cost grows with rows times controls.
					for (int i = 1; i <= (TabFormPositions.Count - 1); i++) {
						TabFormPositions.Index = i;
						TabFormPositions.GetString((int)TabFormPositions.EField.ControlName);
						PositionsRestoreShownRecurse(TabFormPositions.GetString((int)TabFormPositions.EField.ControlName), fm.Controls, TabFormPositions);
					}
				}

				// when display scaling>100%, the Icon size gets large and should be reset
				// for any screen narrower than 1920, scaling is set to 100.
				float ws = GetWindowsScaling();
				if (Screen.PrimaryScreen.Bounds.Width < 1920) ws = 100f;
				// override_Icon inverts the result: 100 becomes 110, which takes the scaled
				// branch, and any other value becomes 100. Example: a 1600-wide screen gives 100,
				// then 110 with the override.
				if (override_Icon) {
					if (ws == 100) {
						ws = 110;
					} else {
						ws = 100;
					}
				}
				// Any value above 100 takes the scaled branch: IsScale is set, fonts grow to 12 or
				// 14, and buttons get larger image resources, with ImageScaling turned off on the
				// find buttons so their images draw at their own size.
				if (ws > 100) {
					IsScale = true;
					// resize this group...
					frm.spMain.SplitterDistance = 64;
					frm.mnu_Main.Font = new Font(frm.mnu_Main.Font.FontFamily, 12);
					frm.ctl_dropshadow_synonym.Size = new Size(550, frm.ctl_dropshadow_synonym.Height);
					frm.ct_dropshadow_find.Size = new Size(650, frm.ct_dropshadow_find.Height);
					frm.tslblSearchDict.Font = new Font(frm.mnu_Main.Font.FontFamily, 12);
					// resize this group...
					frm.cmdClearFindDictText.Image = Properties.Resources.clear_42;
					frm.TxtFind_Dict.Font = new Font(frm.TxtFind_Dict.Font.FontFamily, 12);
					// resize this group...
					frm.cmdClearFindDictText.Size = new Size(44, 44);
					frm.cmdClearFindDictText.ImageScaling = ToolStripItemImageScaling.None;
					frm.Cmd_Find_Dict.ImageScaling = ToolStripItemImageScaling.None;
					// resize this group...
					frm.TxtFind_Bible.Font = new Font(frm.TxtFind_Dict.Font.FontFamily, 12);
					frm.tslbl_biblesearch.Font = new Font(frm.tslbl_biblesearch.Font.FontFamily, 12);
					frm.ct_dropshadow_find.Font = new Font(frm.ct_dropshadow_find.Font.FontFamily, 12);
					// resize this group...
					frm.Cmd_Find_Bible.Size = new Size(44, 44);
					frm.Cmd_Find_Bible.ImageScaling = ToolStripItemImageScaling.None;
					frm.cmdClearFindBibleText.Size = new Size(44, 44);
					frm.cmdClearFindBibleText.ImageScaling = ToolStripItemImageScaling.None;
					frm.cmdClearFindBibleText.Image = Properties.Resources.clear_42;
					// resize these controls when Scale > 100%
					frm.ctlExamine.ctlExamine_panel.SplitterDistance = 55;
					frm.ctlVerse.ctlChapter_Panel.SplitterDistance = 55;
					frm.ctlXref.ctlOccurances_Panel.SplitterDistance = 55;
					frm.ctlDefinition.sp_definition.SplitterDistance = 55;

					// resize this group...
					frm.ctlDefinition.Cmd_Biblehub.Image = Properties.Resources.biblehub42;
					frm.ctlDefinition.Cmd_GreekInspect.Image = Properties.Resources.Greek_Inspector42;
					frm.ctlDefinition.Cmd_back.Image = Properties.Resources.arrow_left_single42;
					frm.ctlDefinition.txtStrongsSearch.Width = 130;
					frm.ctlDefinition.txtStrongsSearch.Font = new Font(frm.ctlDefinition.txtStrongsSearch.Font.FontFamily, 14);
					// resize this group...
					frm.TbWWW.Image = Properties.Resources.www48;
					frm.Tb_FacebookPage.Image = Properties.Resources.facebook42;
					// resize this group...
					frm.ctlVerse.Tb_History.Image = Properties.Resources.history42;
					frm.ctlVerse.Tb_PriorChapter.Image = Properties.Resources.arrow_left_double42;
					frm.ctlVerse.tb_PriorVerse.Image = Properties.Resources.arrow_left_single42;
					frm.ctlVerse.tb_Home.Image = Properties.Resources.home_new42;
					frm.ctlVerse.tb_NextVerse.Image = Properties.Resources.arrow_right_single42;
					frm.ctlVerse.Tb_NextChapter.Image = Properties.Resources.arrow_right_double42;
					frm.ctlVerse.Cmd_BookMarkAdd.Image = Properties.Resources.tiny_bookmark42;
					frm.ctlVerse.CmdBookSel.Image = Properties.Resources.bookmark_list42;
					frm.ctlVerse.CmdBook0.Image = Properties.Resources.bookmark1_42;
					frm.ctlVerse.CmdBook1.Image = Properties.Resources.bookmark2_42;
					frm.ctlVerse.CmdBook2.Image = Properties.Resources.bookmark3_42;
					frm.ctlVerse.CmdBook3.Image = Properties.Resources.bookmark4_42;
					frm.ctlVerse.CmdBook4.Image = Properties.Resources.bookmark5_42;
					// resize this group...
					frm.ctlXref.cmd_FontDecrease.Image = Properties.Resources.FontDecrease42;
					frm.ctlXref.cmd_FontIncrease.Image = Properties.Resources.FontIncrease42;
					frm.ctlXref.lblOccurances.Font = new Font(frm.ctlXref.lblOccurances.Font.FontFamily, 12);
					// resize this group...
					frm.ctlExamine.lblProgress.Font = new Font(frm.ctlExamine.lblProgress.Font.FontFamily, 12);
					frm.ctlExamine.tbKJV.Font = new Font(frm.ctlExamine.tbKJV.Font.FontFamily, 12);
					frm.ctlExamine.tb_BibleHub.Image = Properties.Resources.biblehub42;
					frm.ctlExamine.Tb_PriorBook.Image = Properties.Resources.next_book42;
					frm.ctlExamine.Tb_NextBook.Image = Properties.Resources.next_book42;
					frm.ctlExamine.Tb_NextChapter.Image = Properties.Resources.arrow_right_double42;
					frm.ctlExamine.Tb_NextVerse.Image = Properties.Resources.arrow_right_single42;
					frm.ctlExamine.Tb_NextWord.Image = Properties.Resources.arrow_down_single42;
					frm.ctlExamine.Tb_PriorWord.Image = Properties.Resources.arrow_up_single42;
					frm.ctlExamine.Tb_PriorVerse.Image = Properties.Resources.arrow_left_single42;
					frm.ctlExamine.Tb_PriorChapter.Image = Properties.Resources.arrow_left_double42;
					frm.ctlExamine.Tb_Topics.Image = Properties.Resources.topics42;
					frm.ctlExamine.Tb_Examine.Image = Properties.Resources.examine42;
                } else {
                    // resize these controls when Scale = 100%
                    frm.ctlExamine.ctlExamine_panel.SplitterDistance = 30;
					frm.ctlVerse.ctlChapter_Panel.SplitterDistance = 30;
                    frm.ctlXref.ctlOccurances_Panel.SplitterDistance = 30;
                    frm.ctlDefinition.sp_definition.SplitterDistance = 30;
                }

				// align the Navigate icon to the left of the Synonyms control
				frm.Cmd_Navigate.Location = new Point(frm.ctl_dropshadow_synonym.Width + 20, frm.Cmd_Navigate.Location.Y);
			} catch { }
		}

		public static int GetWindowsScaling() {
			// Ratio of the screen width WinForms reports to the width WPF's SystemParameters
			// reports, as a percentage truncated to int; for example 1920 and 1280 give 150, and
			// equal widths give 100.
			return (int)(100 * Screen.PrimaryScreen.Bounds.Width / System.Windows.SystemParameters.PrimaryScreenWidth);
		}

		/// <summary>Uses the Positions file to set MainForm size and location</summary>
		public void PositionsMainFormRestore(TabFormPositions TabFormPositions) {
			try {
				// Row 0 holds the main form, as written first by PositionsSave.
				TabFormPositions.Index = 0;
				// Left and Top are restored as stored; Width and Height each have a floor of 640.
				// Example: a stored Width of 100 restores as 640. A non-numeric field throws and
				// skips the remaining steps.
				int ws = Convert.ToInt32(TabFormPositions.GetString((int)TabFormPositions.EField.Left));
                frm.Left = ws;
				ws = Convert.ToInt32(TabFormPositions.GetString((int)TabFormPositions.EField.Top));
                frm.Top = ws;
				ws = Convert.ToInt32(TabFormPositions.GetString((int)TabFormPositions.EField.Width));
                if (ws > 640) {
                    frm.Width = ws;
                } else {
                    frm.Width = 640;
                }
				ws = Convert.ToInt32(TabFormPositions.GetString((int)TabFormPositions.EField.Height));
                if (ws > 640) {
                    frm.Height = ws;
                } else {
                    frm.Height = 640;
                }
				// Only Maximized is applied; any other stored state leaves WindowState as it is.
				// The value is the FormWindowState integer that PositionsSave stored.
				ws = Convert.ToInt32(TabFormPositions.GetString((int)TabFormPositions.EField.State));
				if (ws == (int)FormWindowState.Maximized) {
					frm.WindowState = FormWindowState.Maximized;
				}
			} catch { }
		}

		/// <summary>Maintains the shape and placement of controls in the ElreRen User Interface</summary>
		private void PositionsRestoreShownRecurse(string ControlName, Control.ControlCollection cnt, TabFormPositions TbFormPositions) {
			try {
				// Compares every control at this level against one stored row name and recurses
				// into the children whether or not it matched, since a name can sit anywhere in
				// the tree.
				for (int i = 0; i <= cnt.Count - 1; i++) {
					SplitContainer sp;
					var ctl = cnt[i];
					// Parent name plus control name, the same key PositionsSaveRecurse writes for
					// non-list controls.
					var key = ctl.Parent.Name + ctl.Name;
					bool SkipThis = false;
					// Controls under a listed parent, or whose names carry the fixed prefix, are
					// skipped and their key is added to SkipRestore.
					if (SkipRestore.Contains(ctl.Parent.Name) || (ctl.Name.StartsWith(ha.hk.w()))) {
						SkipRestore[key] = key;  // save the name of this control for use when saving
						SkipThis = true;
					}
					if (key == ControlName & !SkipThis) {
						if (ctl is SplitContainer) {
							// Non-numeric text throws and is caught by this level's outer handler,
							// which ends the walk of this level while the calling level carries
							// on.
							int ws = Convert.ToInt32(TbFormPositions.GetString((int)TabFormPositions.EField.SplitterDistance));
							sp = (SplitContainer)ctl;
							// A distance not above Panel1MinSize is ignored. Example: with a
							// minimum of 25, a stored 25 is skipped and 26 is applied.
							if (ws > sp.Panel1MinSize) {
								try {
									// Keys containing this marker keep their current distance. The
									// assignment has its own catch because SplitterDistance throws
									// when the value does not fit the container, and one such
									// value should not stop the walk.
									if (!key.Contains(ha.hk.X())) {
										sp.SplitterDistance = ws;
									}
								} catch (Exception) { }
							}
						}
					}

					if (ctl.Controls.Count > 0)
						PositionsRestoreShownRecurse(ControlName, ctl.Controls, TbFormPositions);
				}
			} catch (Exception) { }
		}

		public void TabFormPositions_Save() {
			// Writes the table built by the latest PositionsSave, or the one read by
			// PositionsShownGet if no save ran; TabFormPositions must not be null here.
			if (!PositionsNoSave) {
				TabFormPositions.Pk.Db_Write();
			} else {
				// With saving disabled, a new table with no rows added is written over the
				// positions file; a file that reads back with no rows sends PositionsShownGet to
				// its screen defaults.
				TabFormPositions = new TabFormPositions();
				string LocalFile = frm.c_Globals.Path_Name_Writable + ha.hk.W() + frm.c_Globals.Filename_View;
				TabFormPositions.Pk.Db_FileName = LocalFile;
				TabFormPositions.Pk.Db_Write();
			}
		}

		public void PositionsSave(Form Parent) {
			try {
				// Starts a new table each time, so the rows read at startup are discarded rather
				// than merged.
				if (!PositionsNoSave) {
					TabFormPositions = new TabFormPositions();
					string LocalFile = frm.c_Globals.Path_Name_Writable + ha.hk.W() + frm.c_Globals.Filename_View;
					TabFormPositions.Pk.Db_FileName = LocalFile;
					TabFormPositions.Pk.Data_Add();

					// Row 0: the form's own name, bounds and window state as an integer, read back
					// by PositionsMainFormRestore.
					TabFormPositions.SetString((int)TabFormPositions.EField.ControlName, Parent.Name);
					TabFormPositions.SetString((int)TabFormPositions.EField.Top, Parent.Top.ToString());
					TabFormPositions.SetString((int)TabFormPositions.EField.Left, Parent.Left.ToString());
					TabFormPositions.SetString((int)TabFormPositions.EField.Bottom, Parent.Bottom.ToString());
					TabFormPositions.SetString((int)TabFormPositions.EField.Height, Parent.Height.ToString());
					TabFormPositions.SetString((int)TabFormPositions.EField.Width, Parent.Width.ToString());
					TabFormPositions.SetString((int)TabFormPositions.EField.State, Convert.ToInt32(Parent.WindowState).ToString());
					// The child walk starts from the main form's controls, not from Parent's, with
					// a fixed name passed as the first ControlName.
					PositionsSaveRecurse(ha.hk.x(), frm.Controls, TabFormPositions);
				}
			} catch (Exception) { }
		}

		/// <summary>
		/// ControlName is the name of the control whose children are being walked; it is used only
		/// in list view row names. Each recursion level has its own catch, so an exception ends the
		/// current level but the caller moves on to its next control.
		/// </summary>
		private void PositionsSaveRecurse(string ControlName, Control.ControlCollection cnt, TabFormPositions TbFormPositions) {
			try {
				for (int i = 0; i <= cnt.Count - 1; i++) {
					var ctl = cnt[i];
					// Unnamed controls get no row, but their children are still walked.
					if (!string.IsNullOrEmpty(ctl.Name)) {
						TbFormPositions.Pk.Data_Add();
						TbFormPositions.SetString((int)TabFormPositions.EField.ControlName, ctl.Parent.Name + ctl.Name);
						TbFormPositions.SetString((int)TabFormPositions.EField.Width, ctl.Width.ToString());
						TbFormPositions.SetString((int)TabFormPositions.EField.Height, ctl.Height.ToString());
						TbFormPositions.SetString((int)TabFormPositions.EField.Top, ctl.Top.ToString());
						TbFormPositions.SetString((int)TabFormPositions.EField.Left, ctl.Left.ToString());
						TbFormPositions.SetString((int)TabFormPositions.EField.Bottom, ctl.Bottom.ToString());
						TbFormPositions.SetString((int)TabFormPositions.EField.X, ctl.Location.X.ToString());
						TbFormPositions.SetString((int)TabFormPositions.EField.Y, ctl.Location.Y.ToString());
						// A SplitContainer's row also gets its SplitterDistance, then two more
						// rows follow for Panel1 and Panel2, named with fixed suffixes and
						// numbered from ctlPositionsIndex.
						SplitContainer sp = ctl as SplitContainer;
						if (sp != null) {
							TbFormPositions.SetString((int)TabFormPositions.EField.SplitterDistance, sp.SplitterDistance.ToString());

							TabFormPositions.GetString((int)TabFormPositions.EField.ControlName);
							// store SplitterPanel1
							TbFormPositions.Pk.Data_Add();
							TbFormPositions.SetString((int)TabFormPositions.EField.ControlName, ctl.Parent.Name + ctl.Name + ha.hk.y());
							TbFormPositions.SetString((int)TabFormPositions.EField.FieldIndex, ctlPositionsIndex.ToString(ha.hk.Y()));
							ctlPositionsIndex++;
							TbFormPositions.SetString((int)TabFormPositions.EField.Height, sp.Panel1.Height.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Width, sp.Panel1.Width.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Top, sp.Panel1.Top.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Left, sp.Panel1.Left.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Bottom, sp.Panel1.Bottom.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.X, sp.Panel1.Location.X.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Y, sp.Panel1.Location.Y.ToString());

							// store SplitterPanel2
							TbFormPositions.Pk.Data_Add();
							TbFormPositions.SetString((int)TabFormPositions.EField.ControlName, ctl.Parent.Name + ctl.Name + ha.hk.Z());
							TbFormPositions.SetString((int)TabFormPositions.EField.FieldIndex, ctlPositionsIndex.ToString(ha.hk.Y()));
							ctlPositionsIndex++;
							TbFormPositions.SetString((int)TabFormPositions.EField.Height, sp.Panel2.Height.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Width, sp.Panel2.Width.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Top, sp.Panel2.Top.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Left, sp.Panel2.Left.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Bottom, sp.Panel2.Bottom.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.X, sp.Panel2.Location.X.ToString());
							TbFormPositions.SetString((int)TabFormPositions.EField.Y, sp.Panel2.Location.Y.ToString());
						} else {
							// see if this is a list view...store each column width
							ListView lv = ctl as ListView;
							// A ListView's row is renamed to parent name plus control name plus
							// the parent's ControlName, then each column gets one more row named
							// with its index appended, holding its width and a FieldIndex.
							if (lv != null) {
								TbFormPositions.SetString((int)TabFormPositions.EField.ControlName, ctl.Parent.Name + ctl.Name + ControlName);
								for (int ii = 0; ii <= lv.Columns.Count - 1; ii++) {
									// One call per column, so a list with no columns adds no
									// column rows.
									TbFormPositions.Pk.Data_CopyAndAdd();
									TbFormPositions.SetString((int)TabFormPositions.EField.ControlName, ctl.Parent.Name + ctl.Name + ControlName + ii.ToString(ha.hk.v()));
									TbFormPositions.SetString((int)TabFormPositions.EField.FieldIndex, ctlPositionsIndex.ToString(ha.hk.Y()));
									ctlPositionsIndex++;
									TbFormPositions.SetString((int)TabFormPositions.EField.ColWidth, lv.Columns[ii].Width.ToString());
								}
							}
						}
					}

					// Recurses for every control, named or not, passing its name down as the next
					// ControlName.
					PositionsSaveRecurse(ctl.Name, ctl.Controls, TbFormPositions);
				}
			} catch (Exception) { }
		}
	}
}
