/*
 * Sorts the in-memory row table of a Perk instance by one or more fields and supports
 * binary-search lookup on the result. A caller resets a Perk_Sort_Arrays with Internal_Init, adds
 * key fields through Srt_AddField or Srt_Std_AddField, and then calls Srt_Sort or Srt_Std_Sort.
 * Sortit builds one key per row with the source row index appended, sorts the keys, and copies the
 * rows into a new list in key order. The primary configuration replaces Perk.DataHolder and
 * Perk.LookupArray, while the Std configuration fills Perk.Std_DataHolder and Perk.Std_LookupArray
 * from the same source rows. Perk_Lookup.Std_Lookup_Function formats a search value the same way
 * and binary-searches the kept Std keys, and three IComparer classes supply the orderings some
 * sort paths use.
 */
namespace PerkDb
{
    /// <summary>
    /// Basic sorting class for memory table structure used by Perk.
    /// </summary>
    internal class Perk_Sort
    {
        /// <summary>
        /// Two independent key configurations: SortArrays drives Srt_Sort and the primary table,
        /// and SortArrays_Std drives Srt_Std_Sort and the Std copy that Perk_Lookup searches.
        /// </summary>
        internal Perk_Sort_Arrays SortArrays, SortArrays_Std;
        /// <summary>
        /// Source of blank padding for fixed-width keys; Sortit takes Substring(0, width - length)
        /// from it, so a pad longer than 6000 characters throws and the sort fails.
        /// </summary>
        private string Blanks = new string(' ', 6000);
        internal System.Collections.ArrayList TypeSortPerformed;

        /// <summary>
        /// Owning Perk, whose rows, field setup and list view this class reads and replaces.
        /// </summary>
        private Perk Perk;
        /// <summary>
        /// Initializes the sorted class instance.
        /// </summary>
        /// <param name="parent">Instance of parent Perk for this class</param>
        internal Perk_Sort(Perk parent)
        {
            Perk = parent;
            SortArrays = new Perk_Sort_Arrays();
            SortArrays_Std = new Perk_Sort_Arrays();
            TypeSortPerformed = new System.Collections.ArrayList();
            // Both configurations start uninitialized, so adding a field throws until
            // Internal_Init has been called on the matching arrays.
            SortArrays.IsInitialized = false;
            SortArrays_Std.IsInitialized = false;
        }

        /// <summary>
        /// Initializes the given sort arrays.
        /// </summary>
        internal void Internal_Init(Perk_Sort_Arrays sortA)
        {
            // Each list is cleared before being dropped, so any other holder of the same ArrayList
            // reference also sees it emptied; the three field lists are then recreated empty.
            if ((sortA.SortFieldNums != null))
            {
                sortA.SortFieldNums.Clear();
                sortA.SortFieldNums = null;
            }
            sortA.IsFixedText = false;
            sortA.SortFieldNums = new System.Collections.ArrayList();
            if ((sortA.SortLength != null))
            {
                sortA.SortLength.Clear();
                sortA.SortLength = null;
            }
            sortA.SortLength = new System.Collections.ArrayList();
            if ((sortA.SortType != null))
            {
                sortA.SortType.Clear();
                sortA.SortType = null;
            }
            sortA.SortType = new System.Collections.ArrayList();
            // LookupArray is cleared and left null rather than recreated; Sortit builds a new one
            // on the next sort.
            if ((sortA.LookupArray != null))
            {
                sortA.LookupArray.Clear();
                sortA.LookupArray = null;
            }
            // Sort_Order, IsSorted and KeepKeyIndex go back to their reset values, while
            // CaseSensitive and Sorted_By keep whatever they held. Setting IsInitialized is what
            // lets Slow_Add and Std_Slow_Add accept fields.
            sortA.Sort_Order = Perk_Vars.ESortOrder.None;
            sortA.IsSorted = false;
            sortA.KeepKeyIndex = false;
            sortA.IsInitialized = true;
        }

        /// <summary>
        /// Sorts the primary table by the fields added to SortArrays. On success, the rows in key
        /// order replace Perk.DataHolder, and the kept keys become Perk.LookupArray (null when
        /// KeepKeyIndex is off). A false from Sortit leaves both untouched and is returned as
        /// false.
        /// </summary>
        internal bool Srt_Sort()
        {
            bool isSortIt = true;
            try
            {
                int x = 0;
                for (int i = 0; i <= SortArrays.SortLength.Count - 1; i++)
                {
                    x = (x + System.Convert.ToInt32(SortArrays.SortLength[i]));
                }
                // Sortit appends rows here in sorted order and does not reorder the source list in
                // place, so the swap below is what makes the sort visible.
                System.Collections.ArrayList newDataRead = new System.Collections.ArrayList();

                // Perk.DataRow is passed only as Sortit's scratch row variable; Sortit assigns it
                // before each read.
                isSortIt = Sortit(SortArrays, Perk.DataRow, Perk.DataHolder, newDataRead);

                if (!isSortIt)
                {
                    return false;
                }
                else
                {
                    Perk.LookupArray = Perk._Sort.SortArrays.LookupArray;
                    Perk.DataHolder = newDataRead;
                    // Once IsInitialized is cleared, further Srt_AddField calls throw until
                    // Internal_Init runs again.
                    SortArrays.IsInitialized = false;
                }
            }
            catch (System.Exception e)
            {
                // A failure whose message contains the table string GetString123 ends the current
                // process.
                if (e.Message.Contains(Strings.StringTable.GetString123()))
                {
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    throw new System.InsufficientMemoryException(Strings.StringTable.GetString124());
                }
                else
                {
                    // Any other failure is rethrown as InvalidOperationException carrying only the
                    // message, so the original exception type and stack trace are not kept.
                    throw new System.InvalidOperationException(e.Message);
                }
            }
            return true;
        }

        /// <summary>
        /// Follows the same flow as Srt_Sort for the Std configuration. Keys come from
        /// Perk.DataHolder, the reordered rows go to Perk.Std_DataHolder and the keys to
        /// Perk.Std_LookupArray. A fresh Std_ReorderArray records each source row index in sorted
        /// order. A failed sort is raised as an exception, which the catch below rewraps, so a
        /// normal return is always true.
        /// </summary>
        internal bool Srt_Std_Sort()
        {
            bool isSortIt = true;
            try
            {
                int x = 0;
                for (int i = 0; i <= SortArrays_Std.SortLength.Count - 1; i++)
                {
                    x += System.Convert.ToInt32(SortArrays_Std.SortLength[i]);
                }
                System.Collections.ArrayList newDataRead = new System.Collections.ArrayList();
                SortArrays_Std.Std_ReorderArray = new System.Collections.ArrayList();
                isSortIt = Sortit(SortArrays_Std, Perk.Std_DataRow, Perk.DataHolder, newDataRead, SortArrays_Std.Std_ReorderArray);
                if (!isSortIt)
                {
                    throw new System.InvalidOperationException(Strings.StringTable.GetString125());
                }
                Perk.Std_LookupArray = Perk._Sort.SortArrays_Std.LookupArray;
                Perk.Std_DataHolder = newDataRead;
                SortArrays_Std.IsInitialized = false;
            }
            catch (System.Exception e)
            {
                if (e.Message.Contains(Strings.StringTable.GetString123()))
                {
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    throw new System.InsufficientMemoryException(Strings.StringTable.GetString124());
                }
                else
                {
                    throw new System.InvalidOperationException(e.Message);
                }
            }
            return isSortIt;
        }

        /// <summary>
        /// KeepKeyIndex decides whether Sortit keeps the keys, stripped of row numbers, as a lookup
        /// table aligned with the sorted rows, or discards them. Set it after Internal_Init, which
        /// resets it to false.
        /// </summary>
        internal void Srt_SetLookup(bool doLookup)
        {
            SortArrays.KeepKeyIndex = doLookup;
        }

        internal void Srt_Std_SetLookup(bool doLookup)
        {
            SortArrays_Std.KeepKeyIndex = doLookup;
        }

        /// <summary>
        /// A dataLength of 0 becomes a 20-character key width; Slow_Add widens floating-point and
        /// currency fields to 30 whatever is passed.
        /// </summary>
        internal void Srt_AddField(int fieldEnum, int dataLength)
        {
            if (dataLength == 0)
            {
                dataLength = 20;
            }
            Slow_Add(fieldEnum, dataLength);
        }

        /// <summary>
        /// Std counterpart of the sized Srt_AddField, with the same 0-to-20 default.
        /// </summary>
        internal void Srt_Std_AddField(int fieldEnum, int dataLength)
        {
            if (dataLength == 0)
            {
                dataLength = 20;
            }
            Std_Slow_Add(fieldEnum, dataLength);
        }

        /// <summary>
        /// Adds a field with width -1, so Sortit appends Perk_Vars.Sort_Filler instead of padding
        /// and reads the row number from the key's end; floating-point and currency fields still
        /// get 30 from Slow_Add. It applies only as the first field. When fields already exist, the
        /// guard's exception is caught right below, so nothing is added and no error reaches the
        /// caller; errors from Slow_Add are swallowed the same way.
        /// </summary>
        internal void Srt_AddField(int fieldEnum)
        {

            try
            {
                if (SortArrays.SortLength.Count > 0) { throw new System.InvalidOperationException(Strings.StringTable.GetString126()); }

                Slow_Add(fieldEnum, -1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Std counterpart of the unsized Srt_AddField, with the same first-field-only rule and the
        /// same swallowed errors.
        /// </summary>
        internal void Srt_Std_AddField(int fieldEnum)
        {

            try
            {
                if (SortArrays_Std.SortLength.Count > 0)
                {
                    throw new System.InvalidOperationException(Strings.StringTable.GetString126());
                }

                Std_Slow_Add(fieldEnum, -1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one key field to the three parallel lists of SortArrays, so index j of
        /// SortFieldNums, SortType and SortLength describes the j-th key part in order of addition.
        /// Internal_Init must have run first, and the field number must be within the mapped
        /// fields.
        /// </summary>
        private void Slow_Add(int fieldEnum, int dataSizeForSort)
        {
            if ((!SortArrays.IsInitialized))
            {
                throw new System.InvalidOperationException(Strings.StringTable.GetString127());
            }
            if ((fieldEnum > Perk._Setup.FieldMap.DbFields.Count - 1))
            {
                throw new System.InvalidOperationException(Strings.StringTable.GetString128() + fieldEnum.ToString() + Perk._Vars.PerkFieldOutOfBounds);
            }

            // The stored sort type is the list-view override when one is defined, else the field's
            // data type; Sortit formats values by this type.
            int fieldType = (System.Convert.ToInt32(Perk._Setup.FieldMaps.DataType[fieldEnum]));
            if (System.Convert.ToInt32(Perk._Setup.FieldMaps.FieldLVWOverrideType[fieldEnum]) != (int)Perk_Vars.EDataType.NotDefined)
            {
                fieldType = System.Convert.ToInt32(Perk._Setup.FieldMaps.FieldLVWOverrideType[fieldEnum]);
            }
            SortArrays.SortType.Add(fieldType);
            SortArrays.SortFieldNums.Add(fieldEnum);
            // The width override tests the field's own data type, not the override. A Double field
            // added with width 12 is stored with 30 even when its sort type is overridden.
            switch ((Perk_Vars.EDataType)(Perk._Setup.FieldMaps.DataType[fieldEnum]))
            {
                case Perk_Vars.EDataType.Single_:
                case Perk_Vars.EDataType.Decimal_:
                case Perk_Vars.EDataType.Double_:
                case Perk_Vars.EDataType.Currency:
                    dataSizeForSort = 30;
                    break;
                default:
                    //do nothing
                    break;
            }
            SortArrays.SortLength.Add(dataSizeForSort);
        }

        /// <summary>
        /// Mirror of Slow_Add that writes to SortArrays_Std.
        /// </summary>
        private void Std_Slow_Add(int fieldEnum, int dataSizeForSort)
        {
            if (!SortArrays_Std.IsInitialized)
            {
                throw new System.InvalidOperationException(Strings.StringTable.GetString127());
            }
            if (fieldEnum > Perk._Setup.FieldMap.DbFields.Count - 1)
            {
                throw new System.InvalidOperationException(Strings.StringTable.GetString128() + fieldEnum.ToString() + Perk._Vars.PerkFieldOutOfBounds);
            }

            int fieldType = (System.Convert.ToInt32(Perk._Setup.FieldMaps.DataType[fieldEnum]));
            if (System.Convert.ToInt32(Perk._Setup.FieldMaps.FieldLVWOverrideType[fieldEnum]) != (int)Perk_Vars.EDataType.NotDefined)
            {
                fieldType = System.Convert.ToInt32(Perk._Setup.FieldMaps.FieldLVWOverrideType[fieldEnum]);
            }
            SortArrays_Std.SortType.Add(fieldType);
            SortArrays_Std.SortFieldNums.Add(fieldEnum);
            switch ((Perk_Vars.EDataType)(Perk._Setup.FieldMaps.DataType[fieldEnum]))
            {
                case Perk_Vars.EDataType.Single_:
                case Perk_Vars.EDataType.Decimal_:
                case Perk_Vars.EDataType.Double_:
                case Perk_Vars.EDataType.Currency:
                    dataSizeForSort = 30;
                    break;
                default:
                    //do nothing
                    break;
            }
            SortArrays_Std.SortLength.Add(dataSizeForSort);
        }

        /// <summary>
        /// Builds one sortable key per row of dataHolder, sorts the keys, and appends the rows to
        /// NewDataRead in key order. Along the way it updates the list view's OriginalIndex map
        /// and, when supplied, std_reorderarray. Every key ends with the row's index at a fixed
        /// width, which makes all keys distinct and lets the source row be sliced back out after
        /// sorting. Returns false when a step outside the swallowing inner catches fails;
        /// dataHolder itself is not reordered.
        /// </summary>
        private bool Sortit(Perk_Sort_Arrays sortA, System.Collections.ArrayList dtaRow, System.Collections.ArrayList dataHolder, System.Collections.ArrayList NewDataRead, System.Collections.ArrayList std_reorderarray = null)
        {
            bool isSortIt = true;
            bool justOneColumn = false;

            try
            {
                // An empty table yields an empty lookup list and counts as a successful sort;
                // IsDirty is not cleared on this path.
                if (dataHolder.Count == 0)
                {
                    sortA.LookupArray = new System.Collections.ArrayList();
                    return isSortIt;
                }


                // The format rowNumFormat gets one character per decimal digit of the highest row
                // index. For example, 1234 rows give highest index 1233, so 4 digits.
                string highestIndex = (dataHolder.Count - 1).ToString();
                string rowNumFormat = Strings.StringTable.GetString0();
                for (int i = 0; i <= highestIndex.Length - 1; i++)
                {
                    rowNumFormat += Strings.StringTable.GetString32();
                }
                // widthOfNum is the number of characters every appended row index occupies, and it
                // is the slice length used to read the row back.
                byte widthOfNum = System.Convert.ToByte(rowNumFormat.Length);
                justOneColumn = true;

                ulong justSmallInt = 0;
                int sourceRow = 0;
                string lookupStorage = Strings.StringTable.GetString0();

                bool doNormalSortMethod = false;
                sortA.Sorted_By = Perk_Vars.ESorted_By.Text;
                sortA.IsText = true;
                if (sortA.SortFieldNums.Count > 1)
                {
                    justOneColumn = false;
                }

                // Each pass resets the key kind to Text and clears justOneColumn; an IsFixedText
                // configuration switches to the fixed-text path.
                for (int j = 0; j <= sortA.SortFieldNums.Count - 1; j++)
                {
                    sortA.Sorted_By = Perk_Vars.ESorted_By.Text;
                    sortA.IsText = true;
                    justOneColumn = false;
                    if (sortA.IsFixedText)
                    {
                        doNormalSortMethod = true;
                        sortA.Sorted_By = Perk_Vars.ESorted_By.FixedText;
                    }
                }
                // Fixed-text keys need a real width because the row index is read at offset
                // SortLength[0]; a -1 width is rejected here, and more than one field is rejected
                // below.
                if (System.Convert.ToInt32(sortA.SortLength[0]) == -1 & sortA.IsFixedText)
                {
                    throw new System.InvalidOperationException(Strings.StringTable.GetString129());
                }
                if (sortA.SortFieldNums.Count == 1)
                {
                    // A single wide text key over a large table is narrowed to the longest value
                    // it holds (at least 10) plus one. For example, width 500 over 8000 rows whose
                    // longest value has 37 characters becomes 38, which shortens every key built
                    // below.
                    if (doNormalSortMethod == false & System.Convert.ToInt32(sortA.SortLength[0]) > 256 & dataHolder.Count > 5000)
                    {
                        //normalize to smallest size needed for the data.
                        int maxLength = 10;
                        for (int q = 0; q <= dataHolder.Count - 1; q++)
                        {
                            dtaRow = (System.Collections.ArrayList)dataHolder[q];
                            if (dtaRow[System.Convert.ToInt32(sortA.SortFieldNums[0])].ToString().Length > maxLength)
                            {
                                maxLength = dtaRow[System.Convert.ToInt32(sortA.SortFieldNums[0])].ToString().Length;
                            }
                        }
                        sortA.SortLength[0] = (maxLength + 1);
                    }
                }
                else if (doNormalSortMethod)
                {
                    throw new System.InvalidOperationException(Strings.StringTable.GetString130());
                }

                if ((Perk.ListView != null) && ((Perk.ListView.MyListview != null)))
                {
                    // Tells the attached list view that its rows now follow Perk's sorted order.
                    Perk.ListView.SortedPerkSet = true;
                }

                sortA.LookupArray = new System.Collections.ArrayList();

                string datStr = Strings.StringTable.GetString0();
                string holdStr = Strings.StringTable.GetString0();

                // Packed-integer path: each key is value × 10^12 + row index, so sorting the
                // unsigned numbers orders by value and then by row. For example, value 42 at row 7
                // packs to 42000000000007. An empty or placeholder value packs to the row index
                // alone and so sorts ahead of packed values.
                if (justOneColumn)
                {
                    sortA.Sorted_By = Perk_Vars.ESorted_By.SmallInt;
                    for (int i = 0; i <= dataHolder.Count - 1; i++)
                    {
                        dtaRow = (System.Collections.ArrayList)dataHolder[i];
                        holdStr = dtaRow[System.Convert.ToInt32(sortA.SortFieldNums[0])].ToString();
                        if (!System.String.IsNullOrEmpty(holdStr) & holdStr != Strings.StringTable.GetString32())
                        {
                            justSmallInt = (System.Convert.ToUInt64(holdStr) * 1000000000000 + System.Convert.ToUInt64(i));
                        }
                        else
                        {
                            justSmallInt = System.Convert.ToUInt64(i);
                        }
                        sortA.LookupArray.Add(justSmallInt);
                    }
                    PerkSortULong compuLong = new PerkSortULong();
                    sortA.LookupArray.Sort(compuLong);
                    try
                    {
                        for (int i = 0; i <= sortA.LookupArray.Count - 1; i++)
                        {
                            // Keys below 10^12 hold only a row index; larger keys give it back as
                            // the remainder, so 42000000000007 % 10^12 = 7.
                            if (System.Convert.ToUInt64(sortA.LookupArray[i]) < 1000000000000)
                            {
                                sourceRow = System.Convert.ToInt32(sortA.LookupArray[i]);
                            }
                            else
                            {
                                sourceRow = System.Convert.ToInt32(System.Convert.ToUInt64(sortA.LookupArray[i]) % 1000000000000);
                            }
                            if (sourceRow >= 0)
                            {
                                dtaRow = (System.Collections.ArrayList)dataHolder[sourceRow];
                                NewDataRead.Add(dtaRow);
                                if ((Perk.ListView != null) && ((Perk.ListView.OriginalIndex != null)))
                                {
                                    if (NewDataRead.Count <= Perk.ListView.OriginalIndex.Count)
                                    {
                                        // OriginalIndex[k] records the source row now shown at
                                        // position k; it is written only while k fits the existing
                                        // list and is never grown.
                                        Perk.ListView.OriginalIndex[NewDataRead.Count - 1] = sourceRow;
                                    }
                                }
                                if (sortA.KeepKeyIndex)
                                {
                                    // With KeepKeyIndex, the key is reduced to the value alone, so
                                    // 42000000000007 becomes 42.
                                    sortA.LookupArray[i] = (System.Convert.ToUInt64(sortA.LookupArray[i]) - System.Convert.ToUInt64(sortA.LookupArray[i]) % 1000000000000) / 1000000000000;
                                }
                            }
                        }
                        dataHolder = NewDataRead;
                        if (!sortA.KeepKeyIndex)
                        {
                            sortA.LookupArray = null;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else if (doNormalSortMethod)
                {
                    // Fixed-text path: each key is the value blank-padded to SortLength[0],
                    // followed by the row index. A value longer than SortLength[0] makes the pad
                    // length negative, which throws and fails the whole sort.
                    sortA.Sorted_By = Perk_Vars.ESorted_By.FixedText;
                    int arrayLen = System.Convert.ToInt32(sortA.SortLength[0]);
                    for (int i = 0; i <= dataHolder.Count - 1; i++)
                    {
                        dtaRow = (System.Collections.ArrayList)dataHolder[i];
                        sortA.LookupArray.Add(dtaRow[System.Convert.ToInt32(sortA.SortFieldNums[0])].ToString() + Blanks.Substring(0, (System.Convert.ToInt32(sortA.SortLength[0]) - dtaRow[System.Convert.ToInt32(sortA.SortFieldNums[0])].ToString().Length)) + i.ToString(rowNumFormat));
                    }
                    // PerkSortComp orders with String.Compare, the culture-sensitive comparison of
                    // the current culture.
                    PerkSortComp compuDat = new PerkSortComp();
                    sortA.LookupArray.Sort(compuDat);
                    try
                    {
                        for (int i = 0; i <= sortA.LookupArray.Count - 1; i++)
                        {
                            // The row index sits right after the padded value, at offset
                            // SortLength[0].
                            sourceRow = System.Convert.ToInt32(sortA.LookupArray[i].ToString().Substring(System.Convert.ToInt32(sortA.SortLength[0]), widthOfNum));
                            if (sourceRow >= 0)
                            {
                                dtaRow = (System.Collections.ArrayList)dataHolder[sourceRow];
                                NewDataRead.Add(dtaRow);
                                if ((Perk.ListView != null) && ((Perk.ListView.OriginalIndex != null)))
                                {
                                    if (NewDataRead.Count <= Perk.ListView.OriginalIndex.Count)
                                    {
                                        Perk.ListView.OriginalIndex[NewDataRead.Count - 1] = sourceRow;
                                    }
                                }
                                if (sortA.KeepKeyIndex)
                                {
                                    // The kept key is the padded value without the row index,
                                    // upper-cased when the configuration is not case-sensitive;
                                    // the sort itself ran on the original case.
                                    lookupStorage = sortA.LookupArray[i].ToString().Substring(0, System.Convert.ToInt32(sortA.SortLength[0]));
                                    if (!sortA.CaseSensitive)
                                    {
                                        sortA.LookupArray[i] = lookupStorage.ToUpper();
                                    }
                                    else
                                    {
                                        sortA.LookupArray[i] = lookupStorage;
                                    }
                                }
                            }
                        }
                        dataHolder = NewDataRead;
                        if (!sortA.KeepKeyIndex)
                        {
                            sortA.LookupArray = null;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else
                {
                    // General path: concatenates every field's formatted, width-fixed text into
                    // one key per row.
                    try
                    {
                        bool isTiddly = false;
                        for (int i = 0; i <= dataHolder.Count - 1; i++)
                        {
                            dtaRow = (System.Collections.ArrayList)dataHolder[i];
                            datStr = Strings.StringTable.GetString0();
                            for (int j = 0; j <= sortA.SortFieldNums.Count - 1; j++)
                            {
                                holdStr = dtaRow[System.Convert.ToInt32(sortA.SortFieldNums[j])].ToString();
                                // Only fields with a positive sort type are rewritten through a
                                // per-type format string from the string table. Unparsable
                                // floating and date values are replaced by a table string instead
                                // of throwing. Integer types go through Convert.ToInt32, so a
                                // non-numeric value throws and the method returns false.
                                if (System.Convert.ToInt32(sortA.SortType[j]) > 0)
                                {
                                    double number = 0;
                                    switch ((Perk_Vars.EDataType)sortA.SortType[j])
                                    {
                                        case Perk_Vars.EDataType.Currency:
                                        case Perk_Vars.EDataType.Single_:
                                        case Perk_Vars.EDataType.Decimal_:
                                        case Perk_Vars.EDataType.Double_:
                                            if (double.TryParse(holdStr, out number) == true)
                                            {
                                                holdStr = number.ToString(Strings.StringTable.GetString131());
                                            }
                                            else
                                            {
                                                holdStr = Strings.StringTable.GetString32();
                                            }
                                            break;
                                        case Perk_Vars.EDataType.Numeric:
                                            if (!System.String.IsNullOrEmpty(holdStr))
                                            {
                                                holdStr = System.Convert.ToInt32(holdStr).ToString(Strings.StringTable.GetString132());
                                            }
                                            else
                                            {
                                                holdStr = Strings.StringTable.GetString132();
                                            }
                                            break;
                                        case Perk_Vars.EDataType.SmallInt:
                                            if (!System.String.IsNullOrEmpty(holdStr))
                                            {
                                                holdStr = System.Convert.ToInt32(holdStr).ToString(Strings.StringTable.GetString133());
                                            }
                                            else
                                            {
                                                holdStr = Strings.StringTable.GetString133();
                                            }
                                            break;
                                        case Perk_Vars.EDataType.Tiny:
                                            if (!System.String.IsNullOrEmpty(holdStr))
                                            {
                                                holdStr = System.Convert.ToInt32(holdStr).ToString(Strings.StringTable.GetString134());
                                            }
                                            else
                                            {
                                                holdStr = Strings.StringTable.GetString134();
                                            }
                                            break;
                                        case Perk_Vars.EDataType.DateTime:
                                        case Perk_Vars.EDataType.DateOnly:
                                        case Perk_Vars.EDataType.TimeOnly:
                                            System.DateTime TestDate = new System.DateTime();
                                            if (System.DateTime.TryParse(holdStr, out TestDate) == true)
                                            {
                                                holdStr = System.Convert.ToDateTime(holdStr).ToString(Strings.StringTable.GetString135());
                                            }
                                            else
                                            {
                                                holdStr = Strings.StringTable.GetString0();
                                            }
                                            break;
                                    }
                                }
                                // isTiddly is set once any formatted value starts with the table
                                // character GetString136, which switches the sort to
                                // PerkSortCompTiddly for all keys.
                                if (isTiddly == false && holdStr.Length > 0)
                                {
                                    if (holdStr.Substring(0, 1) == Strings.StringTable.GetString136())
                                    {
                                        isTiddly = true;
                                    }
                                }
                                // For a negative width, datStr becomes the value followed by
                                // Perk_Vars.Sort_Filler.
                                if (System.Convert.ToInt32(sortA.SortLength[j]) < 0)
                                {
                                    datStr = holdStr + Perk_Vars.Sort_Filler;
                                }
                                else
                                {
                                    // Fixed widths truncate or blank-pad to exactly SortLength[j],
                                    // which keeps each field at a known offset. With width 5,
                                    // "abcdefg" becomes "abcde" and "abc" becomes "abc" plus two
                                    // blanks.
                                    if (holdStr.Length > System.Convert.ToInt32(sortA.SortLength[j]))
                                    {
                                        holdStr = holdStr.Substring(0, System.Convert.ToInt32(sortA.SortLength[j]));
                                        datStr += holdStr;
                                    }
                                    else
                                    {
                                        datStr += holdStr;
                                        datStr += Blanks.Substring(0, (System.Convert.ToInt32(sortA.SortLength[j]) - holdStr.Length));
                                    }
                                }
                            }
                            // Upper-casing makes the ordering case-insensitive, and
                            // Std_Lookup_Function upper-cases search values the same way.
                            if (!sortA.CaseSensitive)
                            {
                                if (sortA.IsText)
                                {
                                    datStr = datStr.ToUpper();

                                }

                            }
                            datStr += i.ToString(rowNumFormat);
                            sortA.LookupArray.Add(datStr);
                        }

                        if (isTiddly)
                        {
                            PerkSortCompTiddly compuDat = new PerkSortCompTiddly();
                            sortA.LookupArray.Sort(compuDat);
                        }
                        else
                        {
                            // ArrayList.Sort with no comparer uses Comparer.Default, a
                            // culture-sensitive string comparison; this is the same ordering
                            // ArrayList.BinarySearch uses in Std_Lookup_Function.
                            sortA.LookupArray.Sort();
                        }

                        // rowNumOffset is the total of all field widths, which is the offset where the
                        // row number begins in a fixed-width key.
                        int rowNumOffset = 0;
                        for (int j = 0; j <= sortA.SortLength.Count - 1; j++)
                        {
                            rowNumOffset += System.Convert.ToInt32(sortA.SortLength[j]);
                        }

                        try
                        {
                            for (int i = 0; i <= sortA.LookupArray.Count - 1; i++)
                            {
                                // A first field of width -1 leaves keys of varying length, so the
                                // row index is taken from the last widthOfNum characters.
                                // Otherwise it starts at rowNumOffset; for example, widths 10 and
                                // 5 give offset 15.
                                if (((int)sortA.SortLength[0]) == -1)
                                {
                                    sourceRow = System.Convert.ToInt32(sortA.LookupArray[i].ToString().Substring((sortA.LookupArray[i].ToString().Length - widthOfNum), widthOfNum));
                                }
                                else
                                {
                                    sourceRow = System.Convert.ToInt32(sortA.LookupArray[i].ToString().Substring(rowNumOffset, widthOfNum));
                                }
                                if (sourceRow >= 0)
                                {
                                    // std_reorderarray, when supplied, receives each source row
                                    // index as a string in sorted order.
                                    if (!(std_reorderarray == null)) std_reorderarray.Add(sourceRow.ToString());
                                    dtaRow = (System.Collections.ArrayList)dataHolder[sourceRow];
                                    NewDataRead.Add(dtaRow);
                                    if ((Perk.ListView != null) && ((Perk.ListView.OriginalIndex != null)))
                                    {
                                        if (NewDataRead.Count <= Perk.ListView.OriginalIndex.Count)
                                        {
                                            Perk.ListView.OriginalIndex[NewDataRead.Count - 1] = sourceRow;
                                        }
                                    }
                                    if (sortA.KeepKeyIndex)
                                    {
                                        // Kept keys lose only the trailing row index, leaving the
                                        // text that Std_Lookup_Function pads and searches for.
                                        sortA.LookupArray[i] = sortA.LookupArray[i].ToString().Substring(0, sortA.LookupArray[i].ToString().Length - widthOfNum);
                                    }
                                }
                            }
                            dataHolder = NewDataRead;
                            if (!sortA.KeepKeyIndex)
                            {
                                sortA.LookupArray = null;
                            }
                            else
                            {
                                // Perk._Count is refreshed only when keys are kept.
                                Perk._Count = dataHolder.Count;
                            }
                            // IsSorted is set only on this path, and it is skipped when an error
                            // in the copy loop is swallowed by the catch below.
                            sortA.IsSorted = true;
                        }
                        catch
                        {
                        }
                        finally
                        {
                            NewDataRead = null;
                        }
                    }
                    catch
                    {
                        sortA.LookupArray = null;
                        return false;
                    }
                }
                // Clearing IsDirty allows Std_Lookup_Function to search; it throws while the flag
                // is set.
                Perk._Lookup.IsDirty = false;
            }
            catch
            {
                isSortIt = false;
            }

            return isSortIt;

        }
    }

    /// <summary>
    /// Orders with String.Compare, but reverses the result whenever either key's first character is
    /// not below the GetString136 character. Sortit picks it when any key value starts with that
    /// character. Keys must be non-empty for the first-character read, which Sortit's keys satisfy
    /// because each ends with a row index.
    /// </summary>
    public class PerkSortCompTiddly : System.Collections.IComparer
    {
        internal int Counter = 0;

        internal bool FoundTiddly = false;

        public PerkSortCompTiddly()
        {
        }

        public int Compare(object x, object y)
        {
            int p;
            string s1 = System.Convert.ToString(x);
            string s2 = System.Convert.ToString(y);

            p = System.String.Compare(s1, s2);
            // For example, when s1 starts at or above the marker character, a pair that
            // String.Compare ranks -1 is returned as 1.
            if (!(System.Convert.ToChar(s1.Substring(0, 1)) < System.Convert.ToChar(Strings.StringTable.GetString136())))
            {
                return -p;
            }
            else if (!(System.Convert.ToChar(s2.Substring(0, 1)) < System.Convert.ToChar(Strings.StringTable.GetString136())))
            {
                return -p;
            }
            else
            {
                return p;
            }
        }
    }

    /// <summary>
    /// Culture-sensitive String.Compare over the two values' ToString text; used for fixed-text
    /// keys.
    /// </summary>
    public class PerkSortComp : System.Collections.IComparer
    {
        internal int Counter = 0;
        public PerkSortComp()
        {
        }

        public int Compare(object x, object y)
        {
            return System.String.Compare(x.ToString(), y.ToString());
        }
    }

    /// <summary>
    /// Numeric ordering of packed unsigned keys; Counter counts the comparisons made.
    /// </summary>
    public class PerkSortULong : System.Collections.IComparer
    {
        internal int Counter = 0;
        public PerkSortULong()
        {
        }

        public int Compare(object x, object y) 
        {
            ulong xx = System.Convert.ToUInt64(x);
            ulong yy = System.Convert.ToUInt64(y);

            Counter = (Counter + 1);
            if (xx > yy)
            {
                return 1;
            }
            else if (xx < yy)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Binary-search lookup into the Std sort's kept keys. It needs a Std lookup table, which
    /// exists only when Srt_Std_Sort ran with KeepKeyIndex set.
    /// </summary>
    internal class Perk_Lookup
    {
        internal bool IsDirty = false;
        /// <summary>
        /// Padding for search values, matching the blank padding of fixed-width sort keys.
        /// </summary>
        internal string Blank_Str = new string(' ', 6000);

        private Perk Perk;

        internal Perk_Lookup(Perk parent)
        {
            Perk = parent;
        }

        /// <summary>
        /// Returns true only when the search hit and Perk.Std_Index points at a row; on a hit,
        /// Perk.Std_DataRow holds that row.
        /// </summary>
        public bool Look_Std(string lookupString)
        {
            bool found;

            found = Std_Lookup_Function(lookupString);

            if (Perk.Std_Index == -1)
            {
                found = false;
            }

            return found;
        }

        internal bool Std_Lookup_Function(string inData)
        {
            // returns false if not found, true if found.
            // this will FAIL if the appropriate sorts have NOT BEEN COMPILED already
            if (Perk._Lookup.IsDirty == true)
            {
                throw new System.InvalidOperationException(Strings.StringTable.GetString137());
            }

            // The first field's width decides padding: a positive width pads or truncates to match
            // the stored key, and any other width appends Sort_Filler, mirroring how Sortit built
            // the key.
            int keyLength = System.Convert.ToInt32(Perk._Sort.SortArrays_Std.SortLength[0]);
            string test = Strings.StringTable.GetString0();

            // When a non-default key kind is recorded and keys exist, the search value goes
            // through the same format string the sort applied to that type, so it can equal a
            // stored key.
            if (Perk._Sort.SortArrays_Std.Sorted_By != default(Perk_Vars.ESorted_By))
            {
                if (Perk._Sort.SortArrays_Std.LookupArray.Count > 0)
                {
                    switch (Perk._Sort.SortArrays_Std.Sorted_By)
                    {
                        case Perk_Vars.ESorted_By.Currency:
                            test = System.Convert.ToDecimal(inData).ToString(Strings.StringTable.GetString138());
                            break;
                        case Perk_Vars.ESorted_By.Numeric:
                            test = System.Convert.ToInt64(inData).ToString(Strings.StringTable.GetString132());
                            break;
                        case Perk_Vars.ESorted_By.SmallInt:
                            test = System.Convert.ToInt32(inData).ToString(Strings.StringTable.GetString133());
                            break;
                        case Perk_Vars.ESorted_By.TinyInt:
                            test = System.Convert.ToInt16(inData).ToString(Strings.StringTable.GetString134());
                            break;
                        case Perk_Vars.ESorted_By.DateTime:
                            System.DateTime testDT;
                            if (!System.String.IsNullOrEmpty(inData))
                            {
                                if (System.DateTime.TryParse(inData, out testDT) == true)
                                {
                                    test = System.Convert.ToDateTime(inData).ToString(Strings.StringTable.GetString135());
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                test = inData;
            }

            // For example, with width 8, "abc" gains five blanks and "abcdefghij" becomes
            // "abcdefgh".
            if (keyLength > 0)
            {
                if (test.Length > keyLength)
                {
                    test = test.Substring(0, keyLength);
                }
                else if (test.Length < keyLength)
                {
                    test = (test + Blank_Str.Substring(0, (keyLength - test.Length)));
                }
            }
            else
            {
                test = test + Perk_Vars.Sort_Filler;
            }

            if (!Perk._Sort.SortArrays_Std.CaseSensitive)
            {
                test = test.ToUpper();
            }
            // BinarySearch uses the default comparer and assumes the list is sorted by that
            // ordering; with duplicate keys it may return any matching index. The index is a
            // position in Std_DataHolder because the kept keys stay aligned with the sorted rows.
            int retVal = Perk._Sort.SortArrays_Std.LookupArray.BinarySearch(test);
            if (retVal >= 0)
            {
                Perk.Std_Index = retVal;
                Perk.Std_DataRow = (System.Collections.ArrayList)Perk.Std_DataHolder[Perk.Std_Index];
                return true;
            }
            else
            {
                // A miss resets Std_Index to -1 and clears Std_DataRow, which Look_Std reports as
                // not found.
                Perk.Std_Index = -1;
                Perk.Std_DataRow = null;
                return false;
            }
        }
    }



    /// <summary>
    /// Array of info used by the sorting and seeking class's instance
    /// </summary>
    public class Perk_Sort_Arrays
    {
        /// <summary>
        /// SortFieldNums, SortType and SortLength are parallel lists: entry j of each describes the
        /// j-th key field.
        /// </summary>
        internal System.Collections.ArrayList SortFieldNums;

        /// <summary>
        /// Sort keys. After a sort with KeepKeyIndex, they are stripped of row indexes and aligned
        /// by position with the sorted rows; otherwise they are null.
        /// </summary>
        internal System.Collections.ArrayList LookupArray;

        /// <summary>
        /// Per-field key width in characters; -1 means unbounded, with Perk_Vars.Sort_Filler
        /// appended instead of padding.
        /// </summary>
        internal System.Collections.ArrayList SortLength;

        internal System.Collections.ArrayList SortType;

        /// <summary>
        /// Source row indexes, as strings, in sorted order; filled by Srt_Std_Sort.
        /// </summary>
        internal System.Collections.ArrayList Std_ReorderArray;

        /// <summary>
        /// Key kind recorded by Sortit and read by Std_Lookup_Function to format search values.
        /// </summary>
        internal Perk_Vars.ESorted_By Sorted_By;

        internal Perk_Vars.ESortOrder Sort_Order;

        /// <summary>
        /// When false, keys and search values are upper-cased before comparison.
        /// </summary>
        internal bool CaseSensitive = true;

        /// <summary>
        /// Selects Sortit's single-field fixed-text path.
        /// </summary>
        internal bool IsFixedText;

        /// <summary>
        /// Set by Internal_Init and cleared after each successful sort; adding fields requires it.
        /// </summary>
        internal bool IsInitialized;

        internal bool IsText;

        internal bool IsSorted;

        /// <summary>
        /// Starts true for a new instance, but Internal_Init resets it to false.
        /// </summary>
        internal bool KeepKeyIndex = true;
        public Perk_Sort_Arrays()
        {
            IsFixedText = false;
            IsInitialized = false;
            IsText = false;
            IsSorted = false;
        }
    }
}
