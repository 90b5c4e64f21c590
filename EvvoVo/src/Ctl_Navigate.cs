/*
 * Implements a pop-up passage picker: five book lists, a chapter list and a verse list. Picking a
 * book refills the chapter and verse lists, and picking a chapter refills the verse list. Each
 * verse selection previews that chapter in the main form's browser by writing frm.Verse_Active.
 * When the control is shown it copies frm.Verse_Active into the Nav fields and preselects the
 * matching book, chapter and verse, with NavInit set to mute the selection handlers. When it is
 * hidden after a cancel, the saved passage is put back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ha;

namespace EvvoVo {
    public partial class Ctl_Navigate : UserControl
    {
        /// <summary>
        /// Owning form; it supplies the active verse key, the browser, the book data and the Accept
        /// and Cancel button slots.
        /// </summary>
        internal FrmMain frm;
        /// <summary>
        /// The book lists in display order, so they can be scanned together for matching or
        /// clearing.
        /// </summary>
        private List<Ctl_listview> lvwbooks;
        /// <summary>
        /// Current picker position; chapter and verse are zero-based and compared against each
        /// list's loop index and item Tag.
        /// </summary>
        private int NavBook;
        private int NavChap;
        private int NavVerse;
        /// <summary>
        /// While true, the selection handlers ignore events raised by programmatic selection and
        /// list reloads.
        /// </summary>
        bool NavInit;
        /// <summary>
        /// Set by Cancel or by toggling Display; on hide it makes VisibleChanged restore
        /// VerseActiveSave instead of committing.
        /// </summary>
        internal bool Cancelled;
        /// <summary>
        /// The active verse key captured on show, so a cancel can undo the changes made by
        /// previews.
        /// </summary>
        private string VerseActiveSave;

        public Ctl_Navigate(FrmMain fm)
        {
            InitializeComponent();
            frm = fm;

            Lvw_Chapter.Lvw.View = View.Details;
            Lvw_Chapter.Lvw.Font = new Font(hk.i(), 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            Lvw_Verse.Lvw.Font = new Font(hk.i(), 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            cmd_Go.Text_Color = Color.White;

            // Order matters only for scanning; each list's item Tag carries its book number.
            lvwbooks = new List<Ctl_listview>() { Lvw_OT1, Lvw_OT2, Lvw_OT3, Lvw_NT1, Lvw_NT2 };

            Lvw_Verse.Lvw.ItemSelectionChanged += Lvw_Verse_ItemSelectionChanged;
            Lvw_Chapter.Lvw.ItemSelectionChanged += Lvw_Chapter_ItemSelectionChanged;

            Lvw_OT1.Lvw.ItemSelectionChanged += LvwBook_ItemSelectionChanged;
            Lvw_OT2.Lvw.ItemSelectionChanged += LvwBook_ItemSelectionChanged;
            Lvw_OT3.Lvw.ItemSelectionChanged += LvwBook_ItemSelectionChanged;
            Lvw_NT1.Lvw.ItemSelectionChanged += LvwBook_ItemSelectionChanged;
            Lvw_NT2.Lvw.ItemSelectionChanged += LvwBook_ItemSelectionChanged;

            Lvw_Verse.Lvw.DoubleClick += Lvw_DoubleClick;
            Lvw_Chapter.Lvw.DoubleClick += Lvw_DoubleClick;
            Lvw_OT1.Lvw.DoubleClick += Lvw_DoubleClick;
            Lvw_OT2.Lvw.DoubleClick += Lvw_DoubleClick;
            Lvw_OT3.Lvw.DoubleClick += Lvw_DoubleClick;
            Lvw_NT1.Lvw.DoubleClick += Lvw_DoubleClick;
            Lvw_NT2.Lvw.DoubleClick += Lvw_DoubleClick;
        }

        /// <summary>
        /// Toggles the panel: hides it as a cancel if it is open, otherwise clears the form's other
        /// pop-ups, positions this one and shows it.
        /// </summary>
        public void Display()
        {
            // A second call toggles the panel closed without committing anything: as Cancel, it
            // restores the passage that was open before any preview.
            if (Visible)
            {
                Cancelled = true;
                Visible = false;
                frm.ctlVerse.browser.Focus();
                SendToBack();
                return;
            }

            frm.ClearControls();

            // Anchors 24 px above the examine control. If the panel would overrun the form, it is
            // shrunk to leave 70 px: with form height 600 and Y 200, height 405 becomes 330.
            Location = ControlExtensions.FormRelativeLocation(frm.ctlExamine, frm);
            Location = new Point(Location.X, Location.Y - 24);
            if(Height > frm.Height - Location.Y) { 
                Height = frm.Height - Location.Y -70;
                frm.c_Controls.LoadCtlNavigate();
            }

            Show();
        }

        private void Lvw_DoubleClick(object sender, EventArgs e) {
            SetActiveVerse();
        }

        /// <summary>
        /// Commits the Nav fields as the active verse unless cancelled; in that case it keeps the
        /// restored frm.Verse_Active and reloads it, because the browser still shows the last
        /// preview.
        /// </summary>
        private void SetActiveVerse() {
            try{
                if (Cancelled == false) {
                    frm.Verse_Active = NavBook.ToString(hk.v()) + NavChap.ToString(hk.Y()) + NavVerse.ToString(hk.Y());
                }

                frm.ctlVerse.browser.LoadingStateChapterIndex = frm.Verse_Active;
                frm.Home_Verse_Navigated = frm.Verse_Active;

                if (Cancelled) { 
                    frm.ctlVerse.LoadChapter(frm.Verse_Active);
                }

                frm.ctlExamine.LoadExamineOccurances();
                frm.Cmd_Navigate.Text_Button = frm.c_ihv.GetBookVerseFull(frm.Home_Verse_Navigated);
                    // When Visible is already false (the cancel path), this assignment does not
                    // raise VisibleChanged again.
                    Visible = false;
            } catch (Exception) {
                throw;
            }
        }
        /// <summary>
        /// Each real verse pick loads a live preview; the picker stays open until Go, a
        /// double-click or a cancel.
        /// </summary>
        private void Lvw_Verse_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            if (NavInit == false && e.IsSelected == true) {
                NavVerse = Convert.ToInt32(e.Item.Tag);
                ChapterPreview();

            }
        }

        private void LvwBook_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            try {
                if (NavInit == false && e.IsSelected == true) {
                    // Muted so that clearing the other book lists, reselecting this item and the
                    // chapter selection made in LoadChapterLvw do not fire handlers.
                    NavInit = true;

                    foreach (Ctl_listview lvw in lvwbooks) {
                        lvw.Lvw.SelectedItems.Clear();
                    }

                    e.Item.Selected = true;

                    NavBook = Convert.ToInt32(e.Item.Tag);
                    NavChap = 0;
                    NavVerse = 0;

                    DisplayControl.RedrawOff(Lvw_Chapter);
                    DisplayControl.RedrawOff(Lvw_Verse);

                    LoadChapterLvw();

                    // Released before LoadVerseLvw on purpose: its selection of verse 0 then fires
                    // Lvw_Verse_ItemSelectionChanged, which previews the new book's first chapter.
                    NavInit = false;

                    LoadVerseLvw();

                    DisplayControl.RedrawOn(Lvw_Chapter);
                    DisplayControl.RedrawOn(Lvw_Verse);
                }
            } catch (Exception) {

                throw;
            }

        }

        /// <summary>
        /// Builds the same key as SetActiveVerse and makes it the form's active verse at once,
        /// which is why VerseActiveSave is needed to undo it.
        /// </summary>
        private void ChapterPreview() {
            try {

                string vers = NavBook.ToString(hk.v()) + NavChap.ToString(hk.Y()) + NavVerse.ToString(hk.Y());

                frm.ctlVerse.browser.LoadingStateChapterIndex = vers;
                frm.Verse_Active = vers;

                frm.ctlVerse.LoadChapter(vers);
                
            } catch (Exception) {
                throw;
            }
        }
        /// <summary>
        /// Errors here are swallowed. NavInit is not set, so the verse 0 selection in LoadVerseLvw
        /// triggers a preview of the chosen chapter.
        /// </summary>
        private void Lvw_Chapter_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            try {
                if (NavInit == false && e.IsSelected == true) {

                    DisplayControl.RedrawOff(Lvw_Verse);

                    NavChap = Convert.ToInt32(e.Item.Tag);
                    NavVerse = 0;

                    LoadVerseLvw();
                    DisplayControl.RedrawOn(Lvw_Verse);
                }
            } catch (Exception) {
            }

        }

        private void Ctl_navigate_VisibleChanged(object sender, EventArgs e) {
            try {
                if (Visible) {

                    NavInit = true;
                    // While the picker is open, Enter and Esc map to Go and Cancel; both are
                    // cleared again on hide.
                    frm.CancelButton = cmd_Cancel.cmd_UserControl;
                    frm.AcceptButton = cmd_Go.cmd_UserControl;

                    Lvw_Verse.Focus();
                    VerseActiveSave = frm.Verse_Active;

                    // Parsing assumes the key layout: book in characters 0-1, chapter in 2-4,
                    // verse in 5-7. A shorter key throws and is caught below.
                    NavBook = Convert.ToInt32(frm.Verse_Active.Substring(0, 2));
                    NavChap = Convert.ToInt32(frm.Verse_Active.Substring(2, 3));
                    NavVerse = Convert.ToInt32(frm.Verse_Active.Substring(5, 3));

                    foreach (Ctl_listview lvw in lvwbooks) {
                        foreach (ListViewItem lvwitm in lvw.Lvw.Items) {
                            lvwitm.Selected = false;

                            // Only the book whose Tag equals NavBook is selected; its chapter and
                            // verse lists are then built around the parsed positions.
                            if (Convert.ToInt32(lvwitm.Tag.ToString()) == NavBook) {
                                lvwitm.Selected = true;

                                DisplayControl.RedrawOff(Lvw_Chapter);
                                DisplayControl.RedrawOff(Lvw_Verse);

                                LoadChapterLvw();
                                LoadVerseLvw();

                                DisplayControl.RedrawOn(Lvw_Chapter);
                                DisplayControl.RedrawOn(Lvw_Verse);
                            }
                        }
                    }

                    BringToFront();

                } else {
                    // Restore path: puts the saved key back, then SetActiveVerse reloads it
                    // without overwriting it from the Nav fields.
                    if (Cancelled==true) {
                        frm.Verse_Active = VerseActiveSave;

                        SetActiveVerse();
                    }
                    Cancelled = false;

                    frm.ctlVerse.browser.Focus();
                    frm.CancelButton = null;
                    frm.AcceptButton = null;

                    SendToBack();
                }

            } catch (Exception) {
                // Any failure while showing or hiding is ignored, but the finally block still
                // clears NavInit so the handlers work afterwards.
                return;
            } finally {
                NavInit = false;
            }

        }

        /// <summary>
        /// Fills one row per chapter of NavBook, with Tag holding the zero-based index, and selects
        /// the row at NavChap.
        /// </summary>
        private void LoadChapterLvw() {

            Lvw_Chapter.ClearItems();
            int MidSelectedItem = 0;

            for (int i = 0; i < frm.c_ihv.TheBooks[NavBook].Max_Chapters; i++) {
                Lvw_Chapter.AddItem((i + 1) + hk.bx(), i.ToString());

                if (i == NavChap) {
                    Lvw_Chapter.Lvw.Items[Lvw_Chapter.Lvw.Items.Count - 1].Selected = true;

                    MidSelectedItem = Convert.ToInt32(Lvw_Chapter.Lvw.Items[Lvw_Chapter.Lvw.Items.Count - 1].Text);

                    Lvw_Chapter.Lvw.Items[Lvw_Chapter.Lvw.Items.Count - 1].EnsureVisible();
                }
            }

            // For lists longer than 20, scrolls so the selection sits about 15 rows down. If the
            // selected text parses to 30, item 15 becomes TopItem; values of 15 or less keep the
            // EnsureVisible position.
            if (Lvw_Chapter.Lvw.Items.Count > 20) {

                if (MidSelectedItem > 15) {
                    Lvw_Chapter.Lvw.TopItem = Lvw_Chapter.Lvw.Items[MidSelectedItem - 15];
                }

            }
        }

        private void LoadVerseLvw() {
            try {
                Lvw_Verse.ClearItems();

                // The count depends on NavBook and NavChap, so callers must set those before
                // reloading the verse list.
                int MaxVerses = GetVerseCount();
                int MidSelectedItem = 0;

                for (int i = 0; i < MaxVerses; i++) {
                    Lvw_Verse.AddItem((i + 1) + hk.bx(), i.ToString());

                    if (i == NavVerse) {
                        Lvw_Verse.Lvw.Items[Lvw_Verse.Lvw.Items.Count - 1].Selected = true;

                        MidSelectedItem = Convert.ToInt32(Lvw_Verse.Lvw.Items[Lvw_Verse.Lvw.Items.Count - 1].Text);

                        Lvw_Verse.Lvw.Items[Lvw_Verse.Lvw.Items.Count - 1].EnsureVisible();
                    }
                }

                if (Lvw_Verse.Lvw.Items.Count > 20) {

                    if (MidSelectedItem > 15) {
                        Lvw_Verse.Lvw.TopItem = Lvw_Verse.Lvw.Items[MidSelectedItem - 15];
                    }

                }
            } catch (Exception) {
                throw;
            }

        }


        private int GetVerseCount() {
            return frm.c_ihv.GetMaxVerses(NavBook.ToString(hk.v()) + NavChap.ToString(hk.Y()) + NavVerse.ToString(hk.Y()));
        }

        /// <summary>
        /// Only flags and hides; VisibleChanged then restores the saved passage.
        /// </summary>
        private void Cmd_Cancel_Click(object sender, EventArgs e) {
            Cancelled = true;
            Visible = false;
        }

        private void Cmd_Go_Click(object sender, EventArgs e) {
            SetActiveVerse();
        }
    }
}
