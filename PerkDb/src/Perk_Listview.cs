/*
 * Binds a Perk's in-memory records (DataHolder, a list of ArrayList rows) to a WinForms ListView.
 * It loads records into items, copies items back into records, finds, selects, updates and deletes
 * rows, and sorts when a column header is clicked. Every loaded item carries its record's position
 * in DataHolder as text in a trailing column, whose position is kept in IndexColumn, and lookups
 * use that column to map between list positions and record indexes. Most public members first call
 * CheckListViewSetup, which throws unless a view is attached, Perk._Setup.PerkClosed is true and
 * DeleteListView is false, and they hold a_PerkHandlingEvent true while they work. Loading stages
 * items in lvwItems and adds them with one AddRange, and the Kill byte and Setup.CancelRequest can
 * end a load early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace PerkDb
{
    /// <summary>   Perk row listview. </summary>

    public class Perk_LIstview
    {
        /// <summary>
        /// Comparer that is assigned to ListViewItemSorter. SortLvw toggles its SortColumn and
        /// Order. The MyListview setter creates it unless NoSorting is set, and SortLvw creates it
        /// when it is still null.
        /// </summary>
        internal _lvwColumnSorter lvwColumnSorter;
        /// <summary>
        /// The attached view, which nearly every member reads through MyListview. It is null until
        /// the setter runs, and CheckListViewSetup throws while it is.
        /// </summary>
        protected ListView a_lvwView;
        /// <summary>
        /// Set true on entry and false on exit by most members, so outside code can read
        /// PerkHandlingEvent to tell whether a change came from this class.
        /// </summary>
        protected bool a_PerkHandlingEvent = false;
        public C_PerkLVSetup Setup;
        /// <summary>
        /// Cursor into SelectedItems for GetSelectedIndexes, where -1 means start from the first
        /// selected item. CheckListViewSetup sets it back to 0 unless its second argument is false.
        /// </summary>
        int SelectionIndex = -1;
        /// <summary>
        /// Column that holds each item's DataHolder index. LvwLoad sets it to the last column
        /// whenever it starts from record 0.
        /// </summary>
        internal Int32 IndexColumn = 0;
        /// <summary>
        /// Width that LvwResize forces on the index column, and the width LvwLoad gives that column
        /// when it creates the headers.
        /// </summary>
        internal Int32 IndexWidth = 0;
        /// <summary>
        /// True while LvwLoad runs. A call that enters while it is true, for example from an event
        /// handler run by Application.DoEvents, sets AbortLoad and returns -1 instead of loading.
        /// </summary>
        bool IsLoading = false;
        /// <summary>
        /// Read at the top of each record in LvwLoad's main loop. When a nested call sets it, the
        /// running load stops taking records but still adds what it has already staged.
        /// </summary>
        bool AbortLoad = false;
        /// <summary>
        /// When true, LvwLoadSingleRow calls Application.DoEvents after each field, so the window
        /// keeps handling messages during a long load.
        /// </summary>
        bool ListviewDoEvents = false;

        /// <summary>
        /// One entry per record that LvwLoad processes: the list position of the record's item, or
        /// -1 while the record is skipped. LvwFind searches only while Perk._Index is below its
        /// count.
        /// </summary>
        internal ArrayList OriginalIndex;
        /// <summary>
        /// Members that map list rows to records throw while this is true. Every load, clear and
        /// sync sets it back to false.
        /// </summary>
        internal bool SortedPerkSet = false;
        /// <summary>
        /// Menu that EnableContext enables or disables depending on whether the view has items.
        /// </summary>
        ContextMenuStrip _ContextMenu = null;
        Perk Perk;
        bool _NoSorting = false;

        /// <summary>
        /// Another thread sets this to 1 to stop a load. It is read with Thread.VolatileRead so
        /// each loop sees the latest value; VolatileRead takes a ref, which a field allows and a
        /// property would not.
        /// </summary>
        public Byte Kill = 0;
        /// <summary>   Initializes a new instance of the <see cref="Perk_LIstview"/> class.</summary>
        ///
        /// <param name="Parent">   The parent perk.</param>

        internal Perk_LIstview(Perk Parent)
        {
            // No view is attached yet, so any member that calls CheckListViewSetup throws until
            // MyListview is assigned.
            Perk = Parent;
            Setup = new C_PerkLVSetup(Parent);
        }

        /// <summary>   Gets or sets the no sorting.</summary>
        ///
        /// <value> The no sorting.</value>

        public bool NoSorting
        {
            set
            {
                // The MyListview setter reads this, so it only takes effect when it is set before
                // the view is assigned.
                _NoSorting = value;
            }
            get
            {
                return _NoSorting;
            }
        }
        /// <summary>   Gets or sets the Listview.</summary>
        ///
        /// <value> The Listview object .</value>

        public ListView MyListview
        {
            set
            {
                // The previous view is kept so that its handlers can be detached from it rather
                // than from the new view.
                ListView oldView = a_lvwView;
                a_lvwView = value;
                // The new view is stored before this check. If the check throws (null value,
                // PerkClosed false or DeleteListView true), a_lvwView already holds the new value
                // and no handlers have been attached.
                CheckListViewSetup( HardCoded._ttvWCKbb_vb_.kOV_8c62woULY8vXvm());
                if (!_NoSorting)
                {
                    // Handlers are removed from the view being replaced before they are added.
                    // Delegate equality compares the target and the method, so the new delegate
                    // removes the old one and repeated assignment never doubles the events.
                    if ((this.lvwColumnSorter != null) & (oldView != null))
                        oldView.ColumnClick -= new System.Windows.Forms.ColumnClickEventHandler(this.lvwColumnSorter.LvwColumnClick);
                    // The resize handler belongs to Perk.ListView, the Perk's own Perk_LIstview
                    // object, and not necessarily to this instance.
                    if ((Perk.ListView != null) & (oldView != null))
                        oldView.ColumnWidthChanging -= new
                            System.Windows.Forms.ColumnWidthChangingEventHandler(Perk.ListView.LvwResize);
                    // A new sorter starts again from its initial column and order, so the sort
                    // state of the previous view is not carried over.
                    this.lvwColumnSorter = new _lvwColumnSorter(Perk);
                    a_lvwView.ColumnClick += new
                        System.Windows.Forms.ColumnClickEventHandler(this.lvwColumnSorter.LvwColumnClick);
                    // The sorter is given the view of Perk.ListView. That view is the one just
                    // assigned only when this instance is Perk.ListView.
                    this.lvwColumnSorter.m_Listview = Perk.ListView.MyListview;
                }

                // The resize handler is attached whether or not sorting is turned off, so column
                // width rules apply in both modes.
                a_lvwView.ColumnWidthChanging += new
                    System.Windows.Forms.ColumnWidthChangingEventHandler(Perk.ListView.LvwResize);
                // Position entries that belonged to the previous view are dropped.
                OriginalIndex = new ArrayList();
            }
            get
            {
                return a_lvwView;
            }
        }
        /// <summary>
        /// Sorts another view with this instance's sorter. The column and order are shared with the
        /// attached view, so a click on column 1 in either view sets the order that the next click
        /// on column 1 in the other view reverses.
        /// </summary>
        public void SortExternalListview(ListView lvw,System.Windows.Forms.ColumnClickEventArgs e)
        {
            SortLvw(lvw, e);
        }
        /// <summary>
        /// For example, with SortColumn 0, a click on column 2 sets column 2 ascending, a second
        /// click on column 2 makes it descending, and a third click makes it ascending again.
        /// </summary>
        internal void SortLvw(ListView lvw,System.Windows.Forms.ColumnClickEventArgs e)
            {
                // Creates the sorter here when the setter did not, for example when NoSorting was
                // set or when only external views are sorted.
                if (lvwColumnSorter == null)
                    this.lvwColumnSorter = new _lvwColumnSorter(Perk);

                lvw.ListViewItemSorter = this.lvwColumnSorter;

                if (e.Column == this.lvwColumnSorter.SortColumn)
                {
                    // Reverse the current sort direction for this column.
                    if (this.lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                    {
                        this.lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else
                    {
                        this.lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    this.lvwColumnSorter.SortColumn = e.Column;
                    this.lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }

                // Perform the sort with these new sort options.
                lvw.Sort();

            }


        /// <summary>
        /// Detaches the click handler when a sorter exists, and the resize handler, which the
        /// setter attaches in both modes.
        /// </summary>
        public void Dispose()
        {
            // Removes the click handler only when a sorter exists; the removal reads a_lvwView for
            // this.
            if (this.lvwColumnSorter != null)
            {
                a_lvwView.ColumnClick -= new
    System.Windows.Forms.ColumnClickEventHandler(this.lvwColumnSorter.LvwColumnClick);
            }
            // The delegate is built from the same Perk.ListView.LvwResize target that the setter
            // attached, so the removal matches that subscription.
            if (a_lvwView != null)
                a_lvwView.ColumnWidthChanging -= new
                System.Windows.Forms.ColumnWidthChangingEventHandler(Perk.ListView.LvwResize);
        }
        /// <summary>
        /// Read by LvwLoadSingleRow for each field it formats. A nested load started from a
        /// DoEvents call is turned back by IsLoading.
        /// </summary>
        public bool LoadDoEvents
        {
            set
            {
                ListviewDoEvents = value;
            }
            get
            {
                return ListviewDoEvents;
            }
        }
        public bool PerkHandlingEvent
        {
            // Assignments are ignored; the flag only changes inside this class.
            set{}
            get
            {
                return a_PerkHandlingEvent;
            }
        }
        public ContextMenuStrip ContextMenu
            {
                set
                {
                    a_PerkHandlingEvent = true;
                    // The reference is only replaced when it differs from the stored one.
                    if (_ContextMenu != value)
                    {
                        _ContextMenu = value;
                    }
                    a_PerkHandlingEvent = false;
                }
                get
                {
            // Each read returns the stored menu and sets its Enabled to false. EnableContext reads
            // the menu through this getter and then sets Enabled to the state it has chosen.
            ContextMenuStrip ret=null;
            a_PerkHandlingEvent = true;
            if (_ContextMenu != null)
                {
                ret = _ContextMenu;
                _ContextMenu.Enabled = false;
                    }
                    a_PerkHandlingEvent = false;
                    return ret;
                }
            }
            //Checked
            public bool CheckedGet(int listViewItemNumber)
            {
                a_PerkHandlingEvent = true;
                bool bRet = MyListview.Items[listViewItemNumber].Checked;
                a_PerkHandlingEvent = false;
                return bRet;
            }
            public void CheckedSet(int listViewItemNumber, bool IsChecked)
            {
                a_PerkHandlingEvent = true;
                MyListview.Items[listViewItemNumber].Checked = IsChecked;
                a_PerkHandlingEvent = false;
            }
            /// <summary>
            /// Full load with no key filter. Because fieldEnumKey is -1, LvwLoad ignores the key
            /// string whatever its value. DeleteListView is cleared before the check, so that test
            /// always passes here.
            /// </summary>
            public void Load()
            {
                Perk._Setup.DeleteListView = false;
                CheckListViewSetup( HardCoded._ttvWCKbb_vb_.X());
                a_PerkHandlingEvent = true;
                _ = LvwLoad(-1, HardCoded._ttvWCKbb_vb_.loj_b0sNGNS0EL());
                SortedPerkSet = false;
                a_PerkHandlingEvent = false;
            }
            /// <summary>
            /// Paged load. For example, Load(200, 100) adds records 200 to 299. Because startIndex
            /// is not 0, the existing items, columns, sorter and OriginalIndex are kept, so
            /// successive pages append to the view.
            /// </summary>
            public void Load(Int32 startIndex, Int32 maxRecords)
            {
                Perk._Setup.DeleteListView = false;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.X());
                a_PerkHandlingEvent = true;
                _ = LvwLoad(-1, HardCoded._ttvWCKbb_vb_.loj_b0sNGNS0EL(), startIndex, maxRecords);
                SortedPerkSet = false;
                a_PerkHandlingEvent = false;
            }
            /// <summary>
            /// Returns the list position of the first selected item, not its record index, or -1
            /// when nothing is selected. Passing false to the setup check keeps the
            /// GetSelectedIndexes cursor where it is.
            /// </summary>
            public Int32 GetSelectedPosition
            {
                get
                {
                    int iRet = -1;
                    CheckListViewSetup(HardCoded._ttvWCKbb_vb_.SFSMYIMAk2uvwP8(), false);
                    if (MyListview == null)
                        throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.kIwFrGSeUSU2KHC7TNVj5YXilF());
                    //----- get selected item -----
                    if (MyListview.SelectedItems.Count == 0)
                    {
                        return -1;
                    }
                    else
                    {
                        if (MyListview.SelectedItems.Count > 0)
                        {
                            iRet = MyListview.SelectedItems[0].Index;
                        }

                        return iRet;
                    }
                }
            }
            /// <summary>
            /// Each call returns the record index of one selected item. With three items selected
            /// and multiple selection, calls return items 0, 1 and 2, then -1, and the next call
            /// starts over. With Single_Selection the cursor resets after each call, so every call
            /// returns the first selected item. Any member that resets the cursor through
            /// CheckListViewSetup restarts the walk.
            /// </summary>
            public Int32 GetSelectedIndexes(Perk_Vars.EListview_Selection_Type selectionType )
            {

                int iRet = -1;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.SFSMYIMAk2uvwP8(), false);
                if (MyListview == null)
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.kIwFrGSeUSU2KHC7TNVj5YXilF());

                if (MyListview.SelectedItems.Count == 0)
                {
                    SelectionIndex = -1;
                    return -1;
                }
                else if (SelectionIndex > MyListview.SelectedItems.Count - 1)
                {
                    SelectionIndex = -1;
                    return iRet;
                }

                //----- get selected item -----
                if (SelectionIndex == -1)
                {
                    SelectionIndex = 0;
                }

                // The index column text is the record's position in DataHolder. A non-numeric text
                // makes Convert.ToInt32 throw.
                iRet = System.Convert.ToInt32(MyListview.SelectedItems[SelectionIndex].SubItems[IndexColumn].Text);
                SelectionIndex += 1;
                if (selectionType == Perk_Vars.EListview_Selection_Type.Single_Selection)
                {
                    SelectionIndex = -1;
                }

                return iRet;
            }
            //'---------------------------------------------------
            public void LoadUsingKey(int fieldEnumKey, string keyValue)
            {
                Perk._Setup.DeleteListView = false;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.sYUEl_UGmORJ());
                a_PerkHandlingEvent = true;
                _ = LvwLoad(fieldEnumKey, keyValue);
                SortedPerkSet = false;
                a_PerkHandlingEvent = false;
            }
            //'---------------------------------------------------
            public bool ClearListView(bool clearColumns)
            {
                Perk._Setup.DeleteListView = false;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.GaI70rDj());
                a_PerkHandlingEvent = true;
                Perk.DataHolder = new ArrayList();
                if (clearColumns)
                {
                    Perk.ListView.MyListview.Clear();
                }
                else
                {
                    Perk.ListView.MyListview.Items.Clear();
                }
                SortedPerkSet = false;
                a_PerkHandlingEvent = false;
                return true;
            }
            //'---------------------------------------------------
            public void ClearListViewOnly()
            {
                Perk._Setup.DeleteListView = false;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.MYNAUs_QAQg371mwG());
                a_PerkHandlingEvent = true;
                a_lvwView.Items.Clear();
                SortedPerkSet = false;
                a_PerkHandlingEvent = false;
            }
            /// <summary>
            /// Replaces DataHolder with text copied from the other view's items and returns the new
            /// record count. The trailing index column is copied too, so each record gains one
            /// extra entry.
            /// </summary>
            public int SyncFromListView(ListView externalListView)
            {
                int iRet = 0;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.R34e8FjWzdJ());
                a_PerkHandlingEvent = true;
                SortedPerkSet = false;
                iRet = LvwToPerk(externalListView);
                a_PerkHandlingEvent = false;
                return iRet;
            }
            //'---------------------------------------------------
            public int SyncFromListView()
            {
                int iRet = 0;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.R34e8FjWzdJ());
                a_PerkHandlingEvent = true;
                SortedPerkSet = false;
                iRet = LvwToPerk(a_lvwView);
                a_PerkHandlingEvent = false;
                return iRet;
            }
            //'---------------------------------------------------
            public void SyncToListView()
            {
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.splQub5uSkpuf1JihWi());
                a_PerkHandlingEvent = true;
                SortedPerkSet = false;
                Load();
                a_PerkHandlingEvent = false;
            }
            //'---------------------------------------------------
            public bool AddFromPerk()
            {
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.EAIDGOe2I9Rj());
                if (a_lvwView == null)
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.rP9zXlVlQWpOKkC());
                a_PerkHandlingEvent = true;

                if (lvwItems == null)
                {
                    lvwItems = new List<ListViewItem>();
                }
                if (LvwLoadSingleRow() == -1)
                {
                    return false;
                }
                // Appends the record index to OriginalIndex, whereas LvwLoad stores list positions
                // there.
                OriginalIndex.Add(Perk._Index);
                a_PerkHandlingEvent = false;
                return true;
            }
            /// <summary>
            /// Items staged by LvwLoad or AddFromPerk. It is null when nothing is staged, which
            /// AddFromPerkDisplay treats as nothing to add.
            /// </summary>
            List<ListViewItem> lvwItems = null;

            // '---------------------------------------------------
            public bool AddFromPerkDisplay()
            {
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.vgYdpn6OMsW7());
                if (a_lvwView == null)
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.pJWPLsmpZkM2SwwCA3a2Bc_());
                a_PerkHandlingEvent = true;
                if (lvwItems != null)
                {
                    // All staged items are added in one call. The list is then reset, so the next
                    // AddFromPerk starts a new batch.
                    MyListview.Items.AddRange(lvwItems.ToArray());
                }
                lvwItems = null;
                a_PerkHandlingEvent = false;
                return true;
            }
            //'---------------------------------------------------
            public bool DeleteItemAtIndex()
            {
                bool bRet = false;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.yow_mfSVmHluv9Q3hg8BdcuJ());
                a_PerkHandlingEvent = true;
                if (!(Perk._Index < 0))
                {
                    bool bFound = false;
                    ListViewItem found = null;
                    int start = 0;
                    int find = Perk._Index;
                    while (!bFound)
                    {
                        // FindItemWithText matches items whose text or any subitem begins with the
                        // string. For example, searching "1" can stop on an item whose index is
                        // 12, or on a field that starts with 1. Each hit is therefore checked
                        // against the index column, and the search resumes at the next row.
                        found = MyListview.FindItemWithText(find.ToString(), true, start);

                        if (found == null)
                        {
                            bFound = false;
                            break;
                        }

                        if (find == Convert.ToInt32(found.SubItems[IndexColumn].Text))
                        {
                            bFound = true;
                            break;
                        }

                        // Stops at the end of the list. A row reached this way may be a prefix hit
                        // that was never confirmed, so only a confirmed row is removed.
                        start = found.Index + 1;
                        if (start >= MyListview.Items.Count)
                            break;
                    }


                    if (bFound)
                    {
                        MyListview.Items.Remove(found);
                        bRet = true;
                    }
                }


                a_PerkHandlingEvent = false;
                return bRet;
            }

            //'---------------------------------------------------
            public bool UpdateItemAtIndex()
            {
                bool bRet = false;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.EJrRVz_Uon4Ej(), false);
                a_PerkHandlingEvent = true;
                if (!(Perk._Index < 0))
                {
                    bool bFound = false;
                    ListViewItem found = null;
                    int start = 0;
                    int find = Perk._Index;
                    while (!bFound)
                    {
                        found = MyListview.FindItemWithText(find.ToString(), true, start);

                        if (found == null)
                        {
                            bFound = false;
                            break;
                        }

                        if (find == Convert.ToInt32(found.SubItems[IndexColumn].Text))
                        {
                            bFound = true;
                            break;
                        }

                        start = found.Index + 1;
                        if (start >= MyListview.Items.Count)
                            break;
                    }


                    if (bFound)
                    {
                        for (int i = 0; i <= Perk.DataRow.Count - 1; i++)
                        {
                            // Values are written as plain ToString text. The format strings that
                            // LvwLoadSingleRow applies are not used here.
                            found.SubItems[i].Text = Perk.DataRow[i].ToString();
                        }

                        bRet = true;
                    }
                }

                a_PerkHandlingEvent = false;
                return bRet;
            }
            //  '---------------------------------------------------
            public int FindIndex(int fieldENum, string searchString, bool ignoreCase)
            {
            int iRet = 0;
            CheckListViewSetup(HardCoded._ttvWCKbb_vb_.GZXj38aCX8gtv71Zf2pmw18());
                if (fieldENum == -1)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.mIqvIGxwhiMS2BXM1L78NYz8n());
                }
                if (fieldENum > (Perk._Setup.FieldMap.DbFields.Count - 1))
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.RJtJwaFNnVc2PBC9RJOQG8z7I() + fieldENum.ToString() + HardCoded._ttvWCKbb_vb_.ODCFNswZ9() + Perk._Setup.FieldMap.DbFields.Count.ToString());
                }

                a_PerkHandlingEvent = true;
                iRet = LvwFind(a_lvwView, fieldENum, searchString, false, ignoreCase);
                a_PerkHandlingEvent = false;
                return iRet;
            }

            /// <summary>
            /// Same as the overload above, but searches the given view and always takes the
            /// case-insensitive second pass.
            /// </summary>
            public int FindIndex(ListView externalListView, int fieldENum, string searchString)
            {
                int iRet = 0;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.GZXj38aCX8gtv71Zf2pmw18());
                if (fieldENum == -1)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.mIqvIGxwhiMS2BXM1L78NYz8n());
                }
                if (fieldENum > (Perk._Setup.FieldMap.DbFields.Count - 1))
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.RJtJwaFNnVc2PBC9RJOQG8z7I() + fieldENum.ToString() + HardCoded._ttvWCKbb_vb_.ODCFNswZ9() + Perk._Setup.FieldMap.DbFields.Count.ToString());
                }

                a_PerkHandlingEvent = true;
                iRet = LvwFind(externalListView, fieldENum, searchString, false, true);
                a_PerkHandlingEvent = false;
                return iRet;
            }
            //  '---------------------------------------------------
            public int FindListViewIndex(int fieldENum, string searchString, bool ignoreCase)
            {
                int iRet = 0;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.aruZ8JoypNw0g6ZQ());
                if (fieldENum == -1)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.mIqvIGxwhiMS2BXM1L78NYz8n());
                }

                if (fieldENum > (Perk._Setup.FieldMap.DbFields.Count - 1))
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.xZ01JMj6hpFmFDhqTUdFdegI() + fieldENum.ToString() + HardCoded._ttvWCKbb_vb_.ODCFNswZ9() + Perk._Setup.FieldMap.DbFields.Count.ToString());
                }

                a_PerkHandlingEvent = true;
                iRet = LvwFind(a_lvwView, fieldENum, searchString, true, ignoreCase);
                a_PerkHandlingEvent = false;
                return iRet;
            }

            /// <summary>
            /// Searches the given view, always case-insensitive, and returns a list position.
            /// </summary>
            public int FindListViewIndex(ListView externalListView, int fieldENum, string searchString)
            {
                int iRet = 0;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.aruZ8JoypNw0g6ZQ());
                if (fieldENum == -1)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.mIqvIGxwhiMS2BXM1L78NYz8n());
                }

                if (fieldENum > (Perk._Setup.FieldMap.DbFields.Count - 1))
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.xZ01JMj6hpFmFDhqTUdFdegI() + fieldENum.ToString() + HardCoded._ttvWCKbb_vb_.ODCFNswZ9() + Perk._Setup.FieldMap.DbFields.Count.ToString());
                }

                a_PerkHandlingEvent = true;
                iRet = LvwFind(externalListView, fieldENum, searchString, true, true);
                a_PerkHandlingEvent = false;
                return iRet;
            }
            //  '---------------------------------------------------
            public string GetSelectedField(int fieldENum)
            {
                string sRet = HardCoded._ttvWCKbb_vb_.loj_b0sNGNS0EL();
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.fWdksRHDa9BmVHyvmZTN());
                if (fieldENum == -1)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.mIqvIGxwhiMS2BXM1L78NYz8n());
                }

                if (fieldENum > (Perk._Setup.FieldMap.DbFields.Count - 1))
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.ehJCxIZabaTQPGc7_dkr6muFU() + fieldENum.ToString() + HardCoded._ttvWCKbb_vb_.ODCFNswZ9() + Perk._Setup.FieldMap.DbFields.Count.ToString());
                }

                a_PerkHandlingEvent = true;
                sRet = LvwSelData(a_lvwView, fieldENum);
                a_PerkHandlingEvent = false;
                return sRet;
            }
            //  '---------------------------------------------------
            public void ClearSelection()
            {
                a_PerkHandlingEvent = true;
                if (MyListview == null)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.ufBQZYALmHrKAPwvNAWPKHZMut72SE());
                }

                MyListview.SelectedItems.Clear();
                a_PerkHandlingEvent = false;
            }
            //  '---------------------------------------------------
            public ListViewItem SetSelectionAtIndex(Perk_Vars.EListview_Selection_Type selectionType)
            {
                ListViewItem retListItem = null;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.QHlrmo7W3x7Gnl9icg());
                if (Perk._Index > (Perk.Count - 1))
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.p9MSLwoo1WGpn81QPHFybn_());
                }

                if (selectionType == Perk_Vars.EListview_Selection_Type.Single_Selection)
                {
                    ClearSelection();
                }

                if (SortedPerkSet)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.KqPcR15ZUO9q_2ykRUaJGg());
                }

                a_PerkHandlingEvent = true;
                if (Perk.ListView.MyListview.Items.Count > 0)
                {
                    // returnListView is true, so iList is a list position that can index Items
                    // directly.
                    int iList = LvwFind(Perk.ListView.MyListview, Perk._Setup.FieldMap.DbFields.Count, Perk._Index.ToString(), true, true);
                    if (iList > -1)
                    {
                        MyListview.Items[iList].Selected = true;
                        if (MyListview.SelectedItems.Count > 0)
                        {
                            // Scrolls the view so that the first selected item is visible.
                            MyListview.SelectedItems[0].EnsureVisible();
                            retListItem = MyListview.Items[iList];
                        }
                    }
                }

                a_PerkHandlingEvent = false;
                return retListItem;
            }
            //  '---------------------------------------------------
            public Int32 SetSelectionAtListViewIndex(Int32 listViewIndex)
            {
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.xsQ45oWxHUxPWrJWk7TY());
                if (SortedPerkSet)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.a_oNhDIXBNotK66Iro());
                }

                if ((listViewIndex < 0) | (listViewIndex > (Count - 1)))
                {
                    return -1;
                }

                a_PerkHandlingEvent = true;
                MyListview.Items[listViewIndex].Selected = true;
                GetIndex(listViewIndex);
                a_PerkHandlingEvent = false;
                return Perk.Index;
            }
            //  '---------------------------------------------------
            public ListViewItem GetItemAtIndexSyncronized
            {
                get
                {
                    ListViewItem item;
                    CheckListViewSetup(HardCoded._ttvWCKbb_vb_.JSpRQ5P_twebFHduSoUErZC4d());
                    if (SortedPerkSet)
                    {
                        throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.y9aI_poER330vMPVkpACtEKe());
                    }

                    a_PerkHandlingEvent = true;
                    item = MyListview.Items[Perk._Index];
                    a_PerkHandlingEvent = false;
                    return item;
                }
            }
            //  '---------------------------------------------------
            public ListViewItem GetItemAtIndex
            {
                get
                {
                    ListViewItem item = null;
                    CheckListViewSetup(HardCoded._ttvWCKbb_vb_.ZqppLoGplipmQsfueNffrrDV1Nog());
                    if (SortedPerkSet)
                    {
                        throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.DlIWhXIW_LGdKpg_s_g40J3IwhF7Zg());
                    }

                    a_PerkHandlingEvent = true;
                    int iList = LvwFind(MyListview, IndexColumn, Perk._Index.ToString(), true, true);
                    if (iList > -1)
                    {
                        item = MyListview.Items[iList];
                    }

                    a_PerkHandlingEvent = false;
                    return item;
                }
            }
            //'---------------------------------------------------
            public Int32 GetIndex(Int32 listViewRow)
            {
                int iRet = -1;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.RKJbXQ0tbZr7cQvuZerEa2oT());
                if (SortedPerkSet)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.bwPHmCBPaq1hEJLKhO8fOvvyzZj_QA());
                }

                if ((listViewRow < 0) | (listViewRow > (Count - 1)))
                {
                    return -1;
                }

                iRet = Convert.ToInt32(MyListview.Items[listViewRow].SubItems[IndexColumn].Text);
                Perk._Index = iRet;
                Perk.DataRow = (ArrayList)Perk.DataHolder[Perk._Index];
                return iRet;
            }
            //'---------------------------------------------------
            public bool CheckExists()
            {
                bool bRet = false;
                CheckListViewSetup(HardCoded._ttvWCKbb_vb_.wYqeiDXuDzAXKkW2nwrvMgFtYw());
                if (SortedPerkSet)
                {
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.K8baLTh8k3agFHu7jGPBafkMG8zQRs6Ts97_g());
                }

                a_PerkHandlingEvent = true;
                if (LvwFind(MyListview, IndexColumn, Perk._Index.ToString(), false, true) > -1)
                {
                    bRet = true;
                }

                a_PerkHandlingEvent = false;
                return bRet;
            }

            /// <summary>   Gets the number of rows in the Listview</summary>
            ///
            /// <value> The number of Listiview rows.</value>

            public int Count
            {
                get
                {
                    CheckListViewSetup(HardCoded._ttvWCKbb_vb_.kQYVoxRLJ5ots_o7r22S9MEzXw());
                    return MyListview.Items.Count;
                }
            }

            #region Internal Routines
            /// <summary>
            /// Cancelling a width change keeps the column at its width. The index column is always
            /// held at IndexWidth, and when ForbidResize is set every other column is held at its
            /// configured lvwSize entry.
            /// </summary>
            internal void LvwResize(object sender,
     System.Windows.Forms.ColumnWidthChangingEventArgs e)
            {
                a_PerkHandlingEvent = true;
                if (e.ColumnIndex == IndexColumn)
                {
                    e.NewWidth = IndexWidth;
                    e.Cancel = true;
                }
                else if (Setup.ForbidResize == true)
                {
                    e.NewWidth = Convert.ToInt32(Perk._Setup.FieldMaps.lvwSize[e.ColumnIndex]);
                    e.Cancel = true;
                }

                a_PerkHandlingEvent = false;
            }

        //'---------------------------------------------------
        internal Int32 LvwFind(ListView lvw, Int32 fieldENum, string searchString, bool returnListView, bool ignoreCase)
            {
                int iRet = -1;
                try
                {
                    if (Perk._Index < 0)
                    {
                        // Return -1
                    }
                    else
                    {
                        bool bFound = false;
                        ListViewItem found = null;
                        int start = 0;
                        if ((Perk._Index < OriginalIndex.Count) & (lvw.Items.Count > 0))
                        {
                            while (!bFound)
                            {
                                // The first pass uses the prefix search, then requires exact,
                                // case-sensitive equality in field fieldENum before it accepts a
                                // hit.
                                found = lvw.FindItemWithText(searchString, true, start);
                                if (found == null)
                                {
                                    break;
                                }

                                if (searchString == found.SubItems[fieldENum].Text)
                                {
                                    bFound = true;
                                    break;
                                }

                                start = found.Index + 1;
                                if (start >= lvw.Items.Count)
                                    break;
                            }

                            // When no exact match is found and ignoreCase is true, a second pass
                            // compares upper-cased text across every row.
                            if ((bFound == false) & ignoreCase)
                            {
                                // For example, searching "abc" finds a row showing "ABC" in the
                                // prefix search, but the exact comparison rejects it. This pass
                                // then matches it by comparing upper-cased text from the first row
                                // on.
                                for (int i = 0; i <= lvw.Items.Count - 1; i++)
                                {
                                    if (lvw.Items[i].SubItems[fieldENum].Text.ToUpper() ==
                                        searchString.ToUpper())
                                    {
                                        found = lvw.Items[i];
                                        bFound = true;
                                        break;
                                    }

                                }

                            }

                            if (bFound)
                            {
                                // With returnListView false the record index is read from the
                                // index column; with true the item's list position is returned.
                                if (!returnListView)
                                {
                                    iRet = Convert.ToInt32(found.SubItems[IndexColumn].Text);
                                }
                                else
                                {
                                    iRet = found.Index;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }

                return iRet;
            }

            //'---------------------------------------------------
            internal string LvwSelData(ListView lvw, Int32 fieldENum)
            {
                System.Windows.Forms.ListView.SelectedListViewItemCollection itemCollection;
                System.Windows.Forms.ListViewItem curItem;
                itemCollection = lvw.SelectedItems;
                // Exactly one item has to be selected for a field value to be returned.
                if (itemCollection.Count != 1)
                {
                    return HardCoded._ttvWCKbb_vb_.loj_b0sNGNS0EL();
                }

                curItem = itemCollection[0];
                return curItem.SubItems[fieldENum].Text;
            }

        //'---------------------------------------------------
        internal int LvwToPerk(ListView lvw)

        {
                Perk.DataHolder = new ArrayList();
                ListViewItem found = null;
                // make sure the item data gets loaded & listview items are in perk & the same sequence
                for (int i = 0; i <= lvw.Items.Count - 1; i++)
                {
                    ArrayList dataRow = new ArrayList();
                    found = lvw.Items[i];
                    for (int j = 0; j <= found.SubItems.Count - 1; j++)
                    {
                        dataRow.Add(found.SubItems[j].Text);
                    }

                    Perk.DataHolder.Add(dataRow);
                }

                Perk._Count = Perk.DataHolder.Count;
                return Perk.DataHolder.Count;
            }

            //'---------------------------------------------------
            internal Int32 LvwLoad(Int32 fieldEnumKey = -1, string keyString = "", Int32 startIndex = 0, Int32 maxCount = 0)
            {
                int iRet = 0;
                // A cancel request pending on entry is consumed here, so only a request made
                // during the load stops it at the 500-record checks.
                if (Setup.CancelRequest)
                {
                    Setup.CancelRequest = false;
                    iRet = -1;
                    EnableContext();
                }
                Setup.CancelRequest = false;
                // make sure the listview gets all the columns defined.
                ListView lvw = MyListview;

                // Starting from record 0 removes the sorter, so items keep record order as they
                // are added, and restarts OriginalIndex.
                if (startIndex == 0)
                {
                    lvw.ListViewItemSorter = null;
                    OriginalIndex = new ArrayList();
                }

                try
                {
                    // Kill is checked before IsLoading is set, so a killed load never starts.
                    if (System.Threading.Thread.VolatileRead(ref Kill) == 1)
                    {
                        AbortLoad = true;
                        EnableContext();
                        IsLoading = false;
                        return -1;
                    }
                    // A nested call turns back here and sets AbortLoad. It also sets IsLoading
                    // false, so the outer load ends at its next record.
                    if (IsLoading)
                    {
                        AbortLoad = true;
                        EnableContext();
                        IsLoading = false;
                        return -1;
                    }
                    IsLoading = true;
                    // An abort left by an earlier load, such as one the kill flag ended, is not
                    // this load's.
                    AbortLoad = false;
                    // Details view is needed for the columns and subitems to be shown.
                    lvw.View = System.Windows.Forms.View.Details;
                    if (startIndex == 0)
                    {
                        //        '----- clear ListView -----
                        if (lvw.Items.Count > 0)
                        {
                            try
                            {
                                lvw.Items.Clear();
                            }
                            catch
                            {
                            }
                            finally
                            {
                            }
                        }
                        //        ' set lvw columns headers if not already set up
                        if (lvw.Columns.Count == 0)
                        {
                            // One header per field with a non-empty name, taking the alias when
                            // one is set and the width from lvwSize. Fields with an empty name get
                            // no column, so later columns shift left.
                            for (int i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
                            {
                                string columnName = Perk._Setup.FieldMap.DbFields[i].ToString();
                                if (System.Threading.Thread.VolatileRead(ref Kill) == 1)
                                {
                                    AbortLoad = true;
                                    EnableContext();
                                    IsLoading = false;
                                    return -1;
                                }

                                // The width is read before the name check, so every field, named
                                // or not, needs an lvwSize entry that converts to an integer.
                                int columnWidth = Convert.ToInt32(Perk._Setup.FieldMaps.lvwSize[i]);
                                if (string.IsNullOrEmpty(columnName) == false)
                                {
                                    _TypedListViewColumnHeader oneColumn;
                                    // lvwAlias
                                    if (string.IsNullOrEmpty(Perk._Setup.FieldMaps.lvwAlias[i].ToString()) == false)
                                    {
                                        oneColumn = new _TypedListViewColumnHeader
                                        {
                                            Text = Perk._Setup.FieldMaps.lvwAlias[i].ToString()
                                        };
                                    }
                                    else
                                    {
                                        oneColumn = new _TypedListViewColumnHeader
                                        {
                                            Text = columnName
                                        };
                                    }
                                    oneColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                                    oneColumn.Width = columnWidth;
                                    _ = lvw.Columns.Add(oneColumn);
                                }

                            }
                            // The index column is added after all field columns, so it is always
                            // the last header this method creates.
                            _TypedListViewColumnHeader index = new _TypedListViewColumnHeader();

                            {
                                index.Text = HardCoded._ttvWCKbb_vb_.OGVafSrpEEaakFybm9nohxE();
                                index.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                                index.Width = Perk.ListView.IndexWidth;
                                _ = lvw.Columns.Add(index);
                            }
                        }
                        // Set even when columns already existed, so a view that arrived with
                        // columns must have the index column last.
                        IndexColumn = lvw.Columns.Count - 1;
                    }
                    //  '----- load data -----
                    // max rec to add
                    int iCount = Perk.DataHolder.Count;
                    int iEnd = iCount;
                    // For example, MaxRecords 100 over 500 records processes 100 records. No cap
                    // applies when MaxRecords is 0 or not below the record count.
                    if ((Perk.ListView.Setup.MaxRecords > 0) & (Perk.ListView.Setup.MaxRecords < Perk.DataHolder.Count))
                    {
                        iCount = Perk.ListView.Setup.MaxRecords;
                        iEnd = iCount;
                    }

                    // Counts, within the first iCount records, those whose SkipFieldIsBlank field
                    // is not blank. The scan makes each record current in turn, so Perk._Index and
                    // DataRow are left on the last record it checked.
                    if (Perk.ListView.Setup.SkipFieldIsBlank != -1)
                    {
                        int iTotal = 0;
                        for (int i = 0; i <= iCount - 1; i++)

                        {
                            if (System.Threading.Thread.VolatileRead(ref Kill) == 1)
                            {
                                AbortLoad = true;
                                EnableContext();
                                IsLoading = false;
                                return -1;
                            }
                            Perk._Index = i;
                            Perk.DataRow = (ArrayList)Perk.DataHolder[i];
                            //select the data we are looking for)
                            if (!string.IsNullOrEmpty(Perk.GetString(Perk.ListView.Setup.SkipFieldIsBlank)))
                            {
                                iTotal += 1;
                            }
                        }

                        iCount = iTotal;
                    }

                    // Index of the first record that passes the filters. It becomes Perk._Index at
                    // the end, or stays -1 when every record was skipped.
                    int firstShown = -1;

                    int iFirst = 0;
                    // For example, startIndex 200, maxCount 100 and 250 records give iProcess 250,
                    // so records 200 to 249 are processed.
                    int iProcess = iEnd;
                    // Paging overrides the cap. The end is startIndex + maxCount, or the last
                    // record when the page runs past it.
                    if (maxCount > 0)
                        iProcess = Math.Min(startIndex + maxCount, Perk.DataHolder.Count);
                    // build an array of listview items
                    lvwItems = new List<ListViewItem>();
                    for (int i = startIndex; i <= iProcess - 1; i++)
                    {
                        // Set by a nested call; the loop stops, and what is already staged is
                        // still added after the loop.
                        if (AbortLoad)
                        {
                            AbortLoad = false;
                            break;
                        }
                        if (System.Threading.Thread.VolatileRead(ref Kill) == 1)
                        {
                            AbortLoad = true;
                            EnableContext();
                            IsLoading = false;
                            return -1;
                        }
                        // The record is made current because GetString and LvwLoadSingleRow both
                        // read Perk._Index and Perk.DataRow.
                        Perk._Index = i;
                        Perk.DataRow = (ArrayList)Perk.DataHolder[i];
                        // Placeholder for this record, overwritten below when the record is shown.
                        // With startIndex 0, the entry at position i belongs to record i.
                        OriginalIndex.Add(-1);
                        bool skipRec = false;
                        //if row empty, skip reccord)
                        if (Perk.ListView.Setup.SkipFieldIsBlank != -1)
                        {
                            if (string.IsNullOrEmpty(Perk.GetString(Perk.ListView.Setup.SkipFieldIsBlank)))
                            {
                                skipRec = true;
                            }
                        }

                        // The key filter needs both a field number other than -1 and a non-empty
                        // key. For example, key "A" with field 2 hides records whose field 2 is
                        // "a" or "B".
                        if (!(fieldEnumKey == -1) & !string.IsNullOrEmpty(keyString))
                        { //select the data we are looking for)
                            if (Perk.GetString(fieldEnumKey) != keyString)
                                skipRec = true;
                        }

                        if (skipRec == false)
                        {

                            if (firstShown == -1)
                            {
                                firstShown = Perk._Index;
                            }
                            // A record with no values produces no item.
                            if (Perk.DataRow.Count > 0)
                            {
                                if (System.Threading.Thread.VolatileRead(ref Kill) == 1)
                                {
                                    AbortLoad = true;
                                    EnableContext();
                                    IsLoading = false;
                                    return -1;
                                }
                                // On a failed row the load returns at once, and the items staged
                                // so far are not added to the view.
                                if (LvwLoadSingleRow() == -1)
                                {
                                    EnableContext();
                                    Perk._Index = firstShown;
                                    EnableContext();
                                    IsLoading = false;
                                    return -1;
                                }
                            }
                            // Rows are staged and added after the loop, so the row is counted
                            // among the staged ones.
                            OriginalIndex[i] = (MyListview.Items.Count + lvwItems.Count - 1);
                        }
                        if (i == 40)
                        {
                            lvw.Refresh();
                        }

                        // At records 0, 500, 1000 and so on, a cancel request clears every item in
                        // the view, including earlier pages, and drops the staged ones.
                        if (i % 500 == 0)
                        {
                            if (Setup.CancelRequest)
                            {
                                Setup.CancelRequest = false;
                                lvw.Items.Clear();
                                EnableContext();
                                IsLoading = false;
                                return -1;
                            }
                        }
                    }
                    // A kill that arrives after the last record still prevents any staged item
                    // from reaching the view.
                    if (System.Threading.Thread.VolatileRead(ref Kill) == 1)
                    {
                        AbortLoad = true;
                        EnableContext();
                        IsLoading = false;
                        return -1;
                    }
                    // All staged items are added in a single call rather than one Add per record.
                    MyListview.Items.AddRange(lvwItems.ToArray());

                    lvwItems = null;
                    Perk._Index = firstShown;
                    // iFirst is never changed from 0, so a completed load returns 0.
                    iRet = iFirst;
                    EnableContext();
                    IsLoading = false;
                }
                catch
                {
                    // The load is over: a later one may start, and the caller sees the error.
                    IsLoading = false;
                    throw;
                }

                return iRet;
            }
            /// <summary>
            /// Enables the menu only when the view has items. It goes through the ContextMenu
            /// getter, which disables the menu first; the assignment then sets the final state.
            /// </summary>
            private void EnableContext()
            {
                if (_ContextMenu != null)
                {
                    if (a_lvwView.Items.Count == 0)
                    {
                        ContextMenu.Enabled = false;
                    }
                    else
                    {
                        ContextMenu.Enabled = true;
                    }
                }
            }
            //    '---------------------------------------------------
            internal Int32 LvwLoadSingleRow()
            {
                int iRet = -1;
                System.Windows.Forms.ListViewItem lvwItem = null;
                bool hasData = false;
                try
                {
                    for (int j = 0; j <= Perk.DataRow.Count - 1; j++)
                    {
                        string curRecStr;

                        curRecStr = Perk.DataRow[j].ToString();
                        // A field is formatted only when its format string is non-empty. The type
                        // comes from FieldLVWOverrideType, or from DataType when the override is
                        // NotDefined. Text that does not parse as that type is shown unchanged.
                        if (!string.IsNullOrEmpty(Perk._Setup.FieldMaps.FieldLVWStringFormat[j].ToString()))
                        {
                            Perk_Vars.EDataType dataType = (Perk_Vars.EDataType)Perk._Setup.FieldMaps.FieldLVWOverrideType[j];
                            if (dataType == Perk_Vars.EDataType.NotDefined)
                            {
                                dataType = (Perk_Vars.EDataType)Perk._Setup.FieldMaps.DataType[j];
                            }
                            switch (dataType)
                            {
                                case Perk_Vars.EDataType.Currency:
                                case Perk_Vars.EDataType.Decimal_:
                                case Perk_Vars.EDataType.Double_:
                                    {
                                        double dbl = 0.0;
                                        if (double.TryParse(curRecStr, out dbl))
                                        {
                                            // For example, the format "N2" turns "1234.5" into
                                            // "1,234.50" under an English culture, because
                                            // ToString uses the current culture.
                                            curRecStr = dbl.ToString(Perk._Setup.FieldMaps.FieldLVWStringFormat[j].ToString());
                                        }

                                        break;
                                    }
                                case Perk_Vars.EDataType.Boolean_:
                                    {
                                        bool boolVal = false;
                                        if (Boolean.TryParse(curRecStr, out boolVal))
                                        {
                                            // The format string is not used for booleans; parsing
                                            // only normalises the text, so "true" is shown as
                                            // "True".
                                            curRecStr = boolVal.ToString();
                                        }

                                        break;
                                    }
                                case Perk_Vars.EDataType.Tiny:
                                    {
                                        byte byteValue = 0;
                                        // byte.TryParse fails for negative values and values above
                                        // 255, so such text is shown as stored.
                                        if (byte.TryParse(curRecStr, out byteValue))
                                        {
                                            curRecStr = byteValue.ToString(Perk._Setup.FieldMaps.FieldLVWStringFormat[j].ToString());
                                        }

                                        break;
                                    }
                                case Perk_Vars.EDataType.Single_:
                                    {
                                        Single singleValue = 0.0F;
                                        if (Single.TryParse(curRecStr, out singleValue))
                                        {
                                            curRecStr = singleValue.ToString(Perk._Setup.FieldMaps.FieldLVWStringFormat[j].ToString());
                                        }

                                        break;
                                    }
                                case Perk_Vars.EDataType.SmallInt:
                                    {
                                        System.Int16 signedInt = 0;
                                        // Values outside -32768 to 32767 fail Int16.TryParse and
                                        // are shown as stored.
                                        if (Int16.TryParse(curRecStr, out signedInt))
                                        {
                                            curRecStr = signedInt.ToString(Perk._Setup.FieldMaps.FieldLVWStringFormat[j].ToString());
                                        }

                                        break;
                                    }
                                case Perk_Vars.EDataType.Numeric:
                                    {
                                        long signedInt = 0;
                                        if (long.TryParse(curRecStr, out signedInt))
                                        {
                                            curRecStr = signedInt.ToString(Perk._Setup.FieldMaps.FieldLVWStringFormat[j].ToString());
                                        }

                                        break;
                                    }
                                case Perk_Vars.EDataType.DateTime:
                                case Perk_Vars.EDataType.DateOnly:
                                case Perk_Vars.EDataType.TimeOnly:
                                    {
                                        // Empty dates stay empty; non-empty text that parses as a
                                        // date is shown with the field's format string.
                                        if (!string.IsNullOrEmpty(curRecStr))
                                        {
                                            System.DateTime dateTime;
                                            if (DateTime.TryParse(curRecStr, out dateTime))
                                            {
                                                curRecStr = dateTime.ToString(Perk._Setup.FieldMaps.FieldLVWStringFormat[j].ToString());
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                        // The first value creates the item. An empty value anywhere is replaced by
                        // the same HardCoded string, so every field keeps its column position.
                        if (hasData == false)
                        {
                            if (!string.IsNullOrEmpty(curRecStr))
                            {
                                lvwItem = new ListViewItem(curRecStr);
                            }
                            else
                            {
                                lvwItem = new ListViewItem(HardCoded._ttvWCKbb_vb_.loj_b0sNGNS0EL());
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(curRecStr))
                            {
                                lvwItem.SubItems.Add(curRecStr);
                            }
                            else
                            {
                                lvwItem.SubItems.Add(HardCoded._ttvWCKbb_vb_.loj_b0sNGNS0EL());
                            }
                        }

                        if (System.Threading.Thread.VolatileRead(ref Kill) == 1)
                        {
                            IsLoading = false;
                            return iRet;
                        }
                        if (LoadDoEvents)
                        {
                            // Lets queued window messages run between fields, which keeps the UI
                            // responsive but can start a nested load that IsLoading then turns
                            // back.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        hasData = true;
                    }
                    // When DataRow is empty, lvwItem is still null, so this line throws and the
                    // catch returns -1; LvwLoad avoids this by checking the count first.
                    lvwItem.SubItems.Add(Perk._Index.ToString());

                    if (System.Threading.Thread.VolatileRead(ref Kill) == 1)
                    {
                        IsLoading = false;
                        return iRet;
                    }
                    lvwItems.Add(lvwItem);
                    iRet = 0;

                    // A kill seen here returns 0, because the item has already been staged.
                    if (System.Threading.Thread.VolatileRead(ref Kill) == 1)
                    {
                        IsLoading = false;
                        return iRet;
                    }
                }
                catch
                {
                }

                return iRet;
            }
            #endregion

            /// <summary>
            /// The three checks run in order: an attached view, PerkClosed true, and DeleteListView
            /// false. SubRoutine becomes part of each exception message, so callers pass a string
            /// that identifies them. By default the GetSelectedIndexes cursor is reset to 0.
            /// </summary>
            internal void CheckListViewSetup(string SubRoutine, bool ResetSelectionIndex = true)
            {
                if (MyListview == null)
                    throw new InvalidOperationException(SubRoutine + HardCoded._ttvWCKbb_vb_.pQuvjEeiUSg2KHUkZP09t41f_RIqUIFM());
                if (!Perk._Setup.PerkClosed)
                    throw new InvalidOperationException(HardCoded._ttvWCKbb_vb_.yj_JJ8cg07jiv0T8mSGT6js_I2Y0RQ() + SubRoutine);
                if (Perk._Setup.DeleteListView)
                    throw new InvalidOperationException(SubRoutine + HardCoded._ttvWCKbb_vb_.OIn2nI0Q());
                if (ResetSelectionIndex)
                    SelectionIndex = 0;

            }
    }
}
