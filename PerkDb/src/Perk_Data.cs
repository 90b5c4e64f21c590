/*
 * Edits the rows of a parent Perk table: appending blank or copied rows, inserting before the
 * current row, marking deletions, compacting, snapshotting one row, copying values between tables
 * by field name, and clearing. Row width comes from the field list built at setup. Most methods
 * read or move the parent's cursor (_Index and DataRow) and refresh its cached _Count. Deletion
 * only puts null in a row's slot, so Count keeps counting it until Dta_ReIndex drops such slots.
 */
using System;
using System.Collections;

namespace PerkDb
{
    class Perk_Data
    {
        Perk Perk;

        internal ArrayList InternalNewDH;
        internal ArrayList InternalNewDpd;

        /// <summary>
        /// StoredIndex is a position, so an insert or compaction between save and restore sends the
        /// saved values to whatever row then sits there.
        /// </summary>
        internal ArrayList StoredIndexedData;
        internal int StoredIndex = 0;

        internal Perk_Data(Perk Parent)
        {
            this.Perk = Parent;
        }

        public void Dta_Add()
        {
            // The new row gets one empty string per field. Assigning Index through the property,
            // rather than _Index, also points DataRow at the new last row, so the caller can fill
            // it at once.
            Perk.DFields = new ArrayList();
            for (var i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
            {
                Perk.DFields.Add("");
            }
            Perk.DataHolder.Add(Perk.DFields);
            Perk._Count = Perk.DataHolder.Count;
            Perk.Index = Perk.DataHolder.Count - 1;

            Perk._Lookup.IsDirty = true;

        }

        public void Dta_DeleteAtIndex()
        {
            // The slot is nulled rather than removed, so later rows keep their positions, Count
            // stays the same and _Index still names the emptied slot; with five rows, deleting
            // index 1 leaves Count 5 and one null slot. With no current row nothing is removed,
            // but the flags are still set.
            if (Perk._Index > -1)
            {
                Perk.DataHolder[Perk._Index] = null;
            }

            Perk._Setup.DeleteListView = true;
            Perk._Lookup.IsDirty = true;
            Perk._Count = Perk.DataHolder.Count;
        }


        //
        // * Insert record into Database.
        //
        public void Dta_InsertBeforeIndex(bool CopyIndexedData)
        {
            if (Perk.DataHolder.Count == 0)
            {
                throw new System.InvalidOperationException("Dta_InsertBeforeIndex: No records in database");
            }
            if (Perk._Index < 0 | Perk._Index > Perk.Count)
            {
                throw new InvalidOperationException("Dta_InsertBeforeIndex: Index is out of range");
            }

            // With CopyIndexedData the new row takes the current row's values, otherwise empty
            // strings. Inserting at _Index pushes the current row down one, so _Index then names
            // the new row: with five rows and _Index 2, the new row lands at 2, the old one moves
            // to 3, and Count becomes 6.
            ArrayList FieldData = new ArrayList();
            for (var i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
            {
                if (CopyIndexedData)
                {
                    FieldData.Add(Perk.DataRow[i]);
                }
                else
                {
                    FieldData.Add("");
                }
            }
            Perk.DataHolder.Insert(Perk._Index, FieldData);
            Perk._Count = Perk.DataHolder.Count;
            Perk.DataRow = (System.Collections.ArrayList)Perk.DataHolder[Perk._Index];
            Perk._Setup.DeleteListView = true;
            Perk._Lookup.IsDirty = true;

        }

        //
        // * Compresses database by removing 'deleted' entries
        //
        public void Dta_ReIndex()
        {
            Perk._Setup.DeleteListView = false;      // don't want to delete listview yet!
            InternalNewDH = new ArrayList();
            InternalNewDpd = new ArrayList();
            // Non-null slots are kept in order; rows A, null, B become A, B with Count 2.
            for (var i = 0; i <= Perk.DataHolder.Count - 1; i++)
            {
                if ((Perk.DataHolder[i]) != null)
                {
                    InternalNewDH.Add(Perk.DataHolder[i]);
                    InternalNewDpd.Add(null);
                }
            }
            // Only DataHolder gets the new list; Std_DataHolder is left as it was. Positions have
            // moved, so no row is current afterwards (_Index -1).
            Perk.DataHolder = InternalNewDH;
            Perk._Count = Perk.DataHolder.Count;
            Perk._Index = -1;
        }

        public void Dta_SaveCurrIndexData()
        {
            // Values are copied into a new list, so later edits to the row leave the snapshot
            // unchanged; a row must be current, since DataRow is read.
            StoredIndex = Perk.Index;
            this.StoredIndexedData = new ArrayList();
            for (var i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
            {
                StoredIndexedData.Add(Perk.DataRow[i]);
            }
        }

        public void Dta_RestoreCurrIndexData()
        {
            // Each save allows one restore: the snapshot is dropped at the end, so a second call
            // throws until Dta_SaveCurrIndexData runs again.
            if (StoredIndexedData == null)
            {
                throw new
                    InvalidOperationException("Dta_RestoreCurrIndexData: StoredIndexedData did not return data");
            }
            var CurrIndex = Perk._Index;
            // Going through the Index property moves DataRow to the saved row so the loop writes
            // into it; the last line moves back the same way.
            Perk.Index = StoredIndex;
            for (var i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
            {
                Perk.DataRow[i] = StoredIndexedData[i];
            }
            StoredIndexedData = null;
            Perk.Index = CurrIndex;     // back to previous
        }

        //
        // * Copies the fields at the current index and appends them as the
        // last record
        //
        public void Dta_CopyAndAdd()
        {
            // The copy is appended and becomes current by setting _Index and DataRow directly, so
            // the row copied from is no longer current.
            if (Perk._Index == -1)
            {
                throw new System.InvalidOperationException("Dta_CopyAndAdd : No records to copy");
            }
            Perk.DFields = new ArrayList();

            for (var i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
            {
                Perk.DFields.Add(Perk.DataRow[i]);
            }
            Perk.DataHolder.Add(Perk.DFields);
            Perk._Count = Perk.DataHolder.Count;
            Perk._Index = Perk.DataHolder.Count - 1;
            Perk.DataRow = (System.Collections.ArrayList)Perk.DataHolder[Perk._Index];
            Perk._Lookup.IsDirty = true;

        }

        //
        // * Copies data from the FromTable to this.db table for fields with
        // matching names
        public void Dta_CopyFieldsSameName(Perk FromTable)
        {
            if (FromTable == null)
            {
                throw new InvalidOperationException("Dta_CopyFieldsSameName: FromTable is null");
            }
            if (FromTable._Index == -1)
            {
                throw new System.InvalidOperationException("Dta_CopyFieldsSameName: No records to copy from");
            }
            if (Perk._Index == -1)
            {
                throw new System.InvalidOperationException("Dta_CopyFieldsSameName: No records to add data to");
            }

            // Names are compared case-insensitively, position by position, and any difference
            // switches to matching by name. For target fields Name, Age and source fields AGE,
            // Name, the first pair differs, so Name takes source field 1 and Age takes source
            // field 0.
            var NamesDoNotMatch = false;
            for (var i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
            {
                // Fields beyond the length of the source table are not compared, so a shorter
                // source with matching names still takes the positional path, which copies only
                // the fields the source has.
                if (i <= FromTable._Setup.FieldMap.DbFields.Count - 1)
                {
                    if (Perk._Setup.FieldMap.DbFields[i].ToString().ToUpper() !=
                             FromTable._Setup.FieldMap.DbFields[i].ToString().ToUpper())
                    {
                        NamesDoNotMatch = true;
                    }
                }
            }
            if (NamesDoNotMatch)
            {
                // Target fields with no namesake in the source keep their values; the inner loop
                // does not stop at a match, so if the source repeats a name, its last occurrence
                // wins.
                for (var i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
                {
                    var Fname = Perk._Setup.FieldMap.DbFields[i].ToString();
                    for (var j = 0; j <= FromTable._Setup.FieldMap.DbFields.Count - 1; j++)
                    {
                        if (Fname.ToUpper() == FromTable._Setup.FieldMap.DbFields[j].ToString().ToUpper())
                        {
                            Perk.SetString(i, FromTable.GetString(j));
                        }
                    }
                }
            }
            else
            {
                // Every compared name agrees, so values go across by position for as many fields
                // as both tables have.
                for (var i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1 && i <= FromTable._Setup.FieldMap.DbFields.Count - 1; i++)
                {
                    Perk.SetString(i, FromTable.GetString(i));
                }
            }

        }

        public void Dta_Std_CopyFieldsSameName(Perk FromTable)
        {
            if (FromTable == null)
            {
                throw new
                    InvalidOperationException("Dta_Std_CopyFieldsSameName: FromTable is null");
            }
            if (FromTable._Std_Index == -1)
            {
                throw new System.InvalidOperationException("Dta_Std_CopyFieldsSameName: No records to copy from");
            }
            if (Perk._Std_Index == -1)
            {
                throw new System.InvalidOperationException("Dta_Std_CopyFieldsSameName: No records to add data to");
            }

            // Both Std_DataRow references are set to the Std_Index rows, which the Std_ getters and
            // setters read and write; the main DataRow of each table stays where it was.
            FromTable.Std_DataRow = (System.Collections.ArrayList)FromTable.Std_DataHolder[FromTable.Std_Index];
            Perk.Std_DataRow = (System.Collections.ArrayList)Perk.Std_DataHolder[Perk.Std_Index];

            // Always matches by name, with the same rules as the name path above: case is ignored,
            // unmatched target fields stay unchanged, and the last source namesake wins.
            for (var i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
            {
                var Fname = Perk._Setup.FieldMap.DbFields[i].ToString();
                for (var j = 0; j <= FromTable._Setup.FieldMap.DbFields.Count - 1; j++)
                {
                    if (Fname.ToUpper() == FromTable._Setup.FieldMap.DbFields[j].ToString().ToUpper())
                    {
                        Perk.Std_SetString(i, FromTable.Std_GetString(j));
                    }
                }
            }
        }

        public void Dta_Clear(bool ClearLvwColumns)
        {
            // Clear empties the old list itself, so anything still referring to it, such as
            // Std_DataHolder while it shares the list, sees no rows; Std_DataHolder is not pointed
            // at the new list.
            if (Perk.DataHolder != null)
            {
                Perk.DataHolder.Clear();
                Perk.DataHolder = null;
            }
            Perk.DataHolder = new ArrayList();
            Perk._Count = 0;
            // Both sort lookup arrays are emptied and set to null, so no sorted lookup built from
            // the old rows survives.
            if (Perk._Sort.SortArrays.LookupArray != null)
            {
                Perk._Sort.SortArrays.LookupArray.Clear();
                Perk._Sort.SortArrays.LookupArray = null;
            }
            if (Perk._Sort.SortArrays_Std.LookupArray != null)
            {
                Perk._Sort.SortArrays_Std.LookupArray.Clear();
                Perk._Sort.SortArrays_Std.LookupArray = null;
            }
            if (Perk.ListView.MyListview != null)
            {
                Perk.ListView.ClearListView(ClearLvwColumns);
            }
        }
    }
}
