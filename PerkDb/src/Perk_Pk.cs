using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

// \s Pk = Public Kitchen

namespace PerkDb
{
    /// <summary>
    /// Class Perk_Pk
    /// </summary>
    public class Perk_Pk : Object
    {
        /// <summary>
        /// Parent class referenced by self
        /// </summary>
        private Perk Perk;

        /// <summary>
        /// Initializes a new instance of the <see cref="Perk_Pk"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        internal Perk_Pk(Perk parent)
        {
            // Keep this reference; every Pk member reaches the table state through the parent.
            this.Perk = parent;
            // A new Pk starts with the format unknown and no path, so nothing from an earlier
            // setting carries over.
            this.Perk._Vars._DbFormat = Perk.DbFormat.Unknown;
            this.Perk._Vars._Db_PathName = "";
        }

        // \s
        // \s Forces the Perk Database file to be in Format = FixedText instead of Zipped
        // \s
        // \s Syntax: oPerk.Pk.DBFormat = Perk.DbFormat.FixedText
        // \s
        /// <returns>Perk.DbFormat.</returns>
        // \s
        public Perk.DbFormat Db_DBFormat
        {
            get
            { return this.Perk._Vars._DbFormat; }
            set
            { this.Perk._Vars._DbFormat = value; }
        }

        // \s
        // \s Sets the Database file name
        // \s
        public string Db_FileName
        {
            get
            { return this.Perk._Vars._Db_FileName; }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    // Splits a full path. For example, "C:\data\a.pk" stores the file name "a.pk"
                    // and the path "C:\data".
                    this.Perk._Vars._Db_FileName = Path.GetFileName(value);
                    String pn = Path.GetDirectoryName(value);
                    // A bare file name keeps the path set earlier, so set Db_PathName first or
                    // pass a full path.
                    if (!String.IsNullOrEmpty(pn))
                    { this.Perk._Vars._Db_PathName = pn; };
                }
                else
                {
                    // A null or empty value clears only the file name; the path is kept.
                    this.Perk._Vars._Db_FileName = "";
                };
            }
        }


        public bool Db_IsMergedDatabase
        {
            get
            {
                // Reading this throws while the setup is still open.
                if (!this.Perk._Setup.PerkClosed)
                    throw new System.InvalidOperationException("please use before reading a database");
                return this.Perk._Vars._Db_IsMergedDatabase;
            }
        }


        // \s
        // \s On the next database SAVE - you can tell PERK not to save the database as a temp file and rename back
        // \s
        /// <returns>Value of System.Boolean</returns>
        public bool Db_NoBackupFile
        {
            get
            { return this.Perk._Vars._Db_NoBackupFile; }
            set
            { this.Perk._Vars._Db_NoBackupFile = value; }
        }

        // \s
        // \s Used to return or change the path name of the database to read/save
        // \s
        public string Db_PathName
        {
            get
            { return this.Perk._Vars._Db_PathName; }
            set
            { this.Perk._Vars._Db_PathName = value; }
        }



        // \s 
        // \s During a read of a database this flag allows a CANCEL
        // \s
        /// <returns>Db_Read_Cancel.</returns>
        // \s
        public bool Db_Read_Cancel
        {
            get { return this.Perk._Vars._Read_CancelRequest; }
            set { this.Perk._Vars._Read_CancelRequest = value; }
        }


        // \s
        // \s ReadAllowDups 
        // \s Before reading a database set this value if you want to allow duplicat field names (this is not very useful)
        // \s
        /// <returns>Value of System.Boolean</returns>
        public bool Db_ReadDupFieldsOK
        {
            get
            { return this.Perk._Vars._Read_AllowDuplicateFields; }
            set
            { this.Perk._Vars._Read_AllowDuplicateFields = value; }
        }



        // \s
        // \s You can set the maximum records to read from a database - if the max is less than the actual databsae
        // \s reader will notify the calling party and the database remains in a closed state.  You can close it - or
        // \s read normally.
        // \s  
        // \s Takes : a integer (number of records to read)
        // \s Default : 0 We do not break the database read.
        // \s
        public int Db_ReadMaxRecords
        {
            get { return this.Perk._Vars._Read_MaxRecords; }
            set { this.Perk._Vars._Read_MaxRecords = value; }
        }

        // \s
        // \s SkipFieldNotExist 
        // \s Allows the programer to specify if a field does not exists - do not notify error and continue
        // \s
        /// <returns>Value of System.Boolean</returns>
        public bool Db_SkipFieldNotExist
        {
            get
            { return this.Perk._Vars._Db_SkipFieldNotExist; }
            set
            { this.Perk._Vars._Db_SkipFieldNotExist = value; }
        }


        // \s
        // \s Sets the compression state to true or false for reading a drive
        // \s The database must be compressed
        // \s
        /// <returns>true or false</returns>
        public bool Db_UseCompression
        {
            get { return this.Perk._Vars._Db_UseCompression; }
            set
            {
                // Throws while the setup is open, so this setter works only after Setup_Close.
                // Setp_Close forces the value to true, so set it to false after closing, not
                // before.
                if (!this.Perk._Setup.PerkClosed)
                    throw new Exception("please set befrore adding fields");
                this.Perk._Vars._Db_UseCompression = value;
            }
        }
        #region Database Pk.WriteDatabase


        // \s
        // \s You can set the maximum records to allow - if more than the defined value - nothing is saved
        // \s  
        // \s Takes : a integer (number of records to write)
        // \s Default : 0 We do write the data holder to the specified drive
        // \s
        public int Db_WriteMaxRecords
        {
            get { return this.Perk._Vars._Write_MaxRecords; }
            set { this.Perk._Vars._Write_MaxRecords = value; }
        }


        #endregion

        #region Public Kitchen : Objects and Database

        #region Advance Copy

        // \s CopyInMemory parent calls
        public Perk Set_NewDataHolder
        {
            set
            {
                // The current rows are cleared before the holder is replaced; the list view
                // columns are kept (false).
                this.Perk._Data.Dta_Clear(false);
                this.Perk.DataHolder = null;
                // prepare for GC
                this.Perk.DataHolder = value.DataHolder;
                // Reindexing after the swap leaves no index pointing into the old rows.
                this.Perk._Data.Dta_ReIndex();
                value = null;

                // Forces a collection so the cleared holder is released at once rather than at the
                // next natural collection.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }

        }

        #endregion Advance Copy
        #endregion



        #region Sort


        //Flag - to determine case sensitive or not for sorting - typically we need it on.
        //alphabetic sort unless told otherwise

        /// <returns>value of sort boolean</returns>
        public bool Sort_CaseSensitive
        {
            get { return this.Perk._Sort.SortArrays.CaseSensitive; }
            set { this.Perk._Sort.SortArrays.CaseSensitive = value; }
        }


        // \s Set TRUE if the data to be sorted is fixed text - strip off leading blanks (faster search)
        /// <returns>true if the sort keys should be treated as text</returns>
        public bool Sort_IsFixedText
        {
            get { return this.Perk._Sort.SortArrays.IsFixedText; }
            set { this.Perk._Sort.SortArrays.IsFixedText = value; }
        }

        // \s
        // \s Sets the sort order to Ascending or Decending order -
        // \s
        public Perk_Vars.ESortOrder Sort_Order
        {
            get { return this.Perk._Sort.SortArrays.Sort_Order; }
            set { this.Perk._Sort.SortArrays.Sort_Order = value; }
        }


        /// <returns>value of SortedBy</returns>
        public Perk_Vars.ESorted_By Sort_SortedBy
        {
            get { return this.Perk._Sort.SortArrays.Sorted_By; }
            set { this.Perk._Sort.SortArrays.Sorted_By = value; }
        }

        #endregion Sort




        #region Sort Std

        // \s
        // \s Flag - to determine case sensitive or not for sorting - typically we need it on.
        // \s Alphabetic sort unless told otherwise
        // \s
        /// <returns>value of sort boolean</returns>
        // \s
        public bool Sort_Std_CaseSensitive
        {
            get { return this.Perk._Sort.SortArrays_Std.CaseSensitive; }
            set { this.Perk._Sort.SortArrays_Std.CaseSensitive = value; }
        }


        // \s
        // \s Set TRUE if the data to be sorted is fixed text - strip off leading blanks (faster search)
        // \s
        public bool Sort_Std_IsFixedText
        {
            get { return this.Perk._Sort.SortArrays_Std.IsFixedText; }
            set { this.Perk._Sort.SortArrays_Std.IsFixedText = value; }
        }



        // \s
        // \s Used for telling the lookup to compare TEXT field or NUMERIC field.
        // \s
        // \s Takes : SortedBy.Text or SortedBy.Numeric
        // \s 
        /// <returns>value of SortedBy</returns>
        public Perk_Vars.ESorted_By Sort_Std_SortedBy
        {
            get { return this.Perk._Sort.SortArrays_Std.Sorted_By; }
            set { this.Perk._Sort.SortArrays_Std.Sorted_By = value; }
        }


        // \s
        // \s Sets the sort order to Ascending or Decending order -
        // \s Ascending - 'a' to 'A', Decending order 'z' to 'Z'
        // \s
        /// <returns>Different enumerated constants</returns>
        // \s
        public Perk_Vars.ESortOrder Sort_Std_SortOrder
        {
            get { return this.Perk._Sort.SortArrays_Std.Sort_Order; }
            set { this.Perk._Sort.SortArrays_Std.Sort_Order = value; }

        }



        #endregion Sort Std


        // \s
        // \s Adds a row to the data structure - once added - use the Setup.Data calls to set the fields data
        // \s
        public void Data_Add() { this.Perk._Data.Dta_Add(); }

        #region Data
        // \s
        // \s Method calls for inserting new data into Perk


        // \s
        // \s Clears the perk file, creates a new empty Perk collection (stack - arraylist) but retains the settup
        // \s
        public void Data_Clear(bool ClearLvwColumns)
        { this.Perk._Data.Dta_Clear(ClearLvwColumns); }

        // \s
        // \s This clears data is not a problem as long as we use the Lv Columns - 
        // \s
        public void Data_ClearDataOnly()
        {
            // Replaces only the rows and count; columns, setup and sort arrays are left as they
            // are, so a lookup built earlier is marked dirty until the sort is redone.
            this.Perk.DataHolder = new System.Collections.ArrayList();
            this.Perk._Count = 0;
            this.Perk._Lookup.IsDirty = true;
        }

        // \s
        // \s Before adding a new row - we copy the data from the currently indexed row.
        // \s This allows us to copy the data to the next entry, then we make minor changes instead of
        // \s setting each field's value.
        public void Data_CopyAndAdd() { this.Perk._Data.Dta_CopyAndAdd(); }


        // \s
        // \s A quick internal use method to copy the current setup - but not the data - to a new class
        // \s Used internally in the code.
        // \s
        public void Data_CopyFieldsSameName(Perk FromTable)
        { this.Perk._Data.Dta_CopyFieldsSameName(FromTable); }


        // \s
        // \s Deletes a row of table data where Perk is currently indexed
        // \s
        public void Data_DeleteAtIndex() { this.Perk._Data.Dta_DeleteAtIndex(); }

        // \s
        // \s Deletes the last entry of data - typically used when redundant key system finds an IDENTICAL entry.
        // \s
        public void Data_DeleteLastEntry()
        {
            // On an empty holder, RemoveAt(-1) throws ArgumentOutOfRangeException.
            this.Perk.DataHolder.RemoveAt(this.Perk.DataHolder.Count - 1);
            this.Perk._Count = this.Perk.DataHolder.Count;
            // Marks the lookup dirty so that Lookup refuses to search until the sort is redone.
            this.Perk._Lookup.IsDirty = true;
        }

        // \s
        // \s Inserts a new row where we are indexed
        // \s
        public void Data_InsertBeforeIndex(bool CopyIndexedData)
        { this.Perk._Data.Dta_InsertBeforeIndex(CopyIndexedData); }

        // \s
        // \s Call to reindex the file - to set the index to -1
        // \s
        public void Data_ReIndex() { this.Perk._Data.Dta_ReIndex(); }

        // \s
        // \s No syntax - Allows the indexed row to save a copy of the current index row.  Used to restore a key.
        // \s These data calls allow you to do database stuff - saving a copy of a row, writing a new row, trashing
        // \s the current row - deleting or changing later from SaveData back to current entry.
        // \s
        public void Data_RestoreIndexData() { this.Perk._Data.Dta_RestoreCurrIndexData(); }

        // \s
        // \s Database data - save a copy of the current INDEXED ROW
        // \s
        public void Data_SaveCurrIndexData() { this.Perk._Data.Dta_SaveCurrIndexData(); }

        // \s
        // \s A quick internal use method to copy the current setup - but not the data - to a new class
        // \s Used internally in the code.
        // \s
        public void Data_Std_CopyFieldsSameName(Perk FromTable)
        { this.Perk._Data.Dta_Std_CopyFieldsSameName(FromTable); }



        #endregion Data

        /// <summary>
        /// Call to read the required database.
        /// </summary>
        /// <param name="LoadLookup">Do we create and fill a lookup at read time.</param>
        /// <returns>
        /// The status of this method
        /// </returns>
        public int Db_Read(bool LoadLookup)
        { return this.Perk._IO.Db_Read(LoadLookup); }

        /// <summary>
        /// Call to read a database an append it to an existing database - main difference from a read is we don't
        /// re-inialze the DataHolder prior to reading.
        /// </summary>
        /// <returns>
        /// int saying all is okay
        /// </returns>
        public int Db_ReadAppended()
        { return this.Perk._IO.Db_ReadAppended(); }


        /// <summary>
        /// To read a database and merge it with another instance
        /// tableToRead - tells PERK what instance is reading the database and
        /// merge conditions.
        /// </summary>
        /// <param name="tableToRead">The table to read.</param>
        /// <returns>
        /// The status of this method
        /// </returns>
        public int Db_ReadMerge(Perk tableToRead)
        {
            int db_Status;
            // A merge read always uses compression. The setter throws unless the setup is closed,
            // so the setup must be closed before merging.
            this.Perk.Pk.Db_UseCompression = true;
            // Both merge fields must be set before ReadDB runs, because ReadDB reads them.
            this.Perk._IO._Read_IsMerged = true;
            this.Perk._IO._MergedTable = tableToRead;
            db_Status = this.Perk._IO.ReadDB(true);
            // Leaves no current row after the merge, whatever the read status.
            this.Perk._Index = -1;
            return db_Status;
        }


        /// <summary>
        /// Db_ReadMergeClose - close all open merging instances.
        /// </summary>
        public void Db_ReadMergeClose()
        {
            try
            {
                // A second call, or a call before any merge, raises an exception that the empty
                // catch swallows, so the call does nothing.
                if (this.Perk._IO._MergedTable != null)
                {
                    this.Perk._IO.MergeClose();
                }
                else
                {
                    throw new System.InvalidOperationException("Already closed merge resources - or you havent opened any.");
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// oDataPk.Pk.WriteDatabase()
        /// </summary>
        /// <returns>
        /// System.int
        /// </returns>
        public int Db_Write()
        {
            // Returns the IO status code unchanged.
            return this.Perk._IO.Db_Write();
        }



        /// <summary>
        /// Perk.Pk Command - Db_WriteAppend
        /// 
        /// Allows the calling environment (client) to write a database and append - to
        /// a database that is compressed.
        /// 
        /// If the database is not compressed we return a -1.  This command cannot be used with FIXEDTEXT 
        /// database system - only compressed databases
        /// 
        /// Note this writes the database to the EXISTING database name
        /// 
        /// </summary>
        /// <returns>
        /// The Db_StatusCode - if 0 then all fine. If -1 then the DB is not compressed - if -1 we end
        /// with an exception
        /// </returns>
        public int Db_WriteAppend()
        {
            int Db_Status;
            // Per the summary, a database that is not compressed gives -1; the status is passed
            // back unchanged.
            Db_Status = this.Perk._IO.AppendCompressed();
            // The index is reset even when the append failed.
            this.Perk._Index = -1;
            return Db_Status;
        }



        /// <summary>
        /// For merging databases - after reading the databases and merging - you must call this
        /// to close the establish IO streams.
        /// </summary>
        public void Db_WriteMergeClose()
        {
            try
            {
                // Same rule as Db_ReadMergeClose: with no merged table, the call quietly does
                // nothing.
                if (this.Perk._IO._MergedTable != null)
                {
                    this.Perk._IO.MergeClose();
                }
                else
                {
                    throw new System.InvalidOperationException("Already closed merge resources - or you havent opened any.");
                }
            }
            catch
            {

            }
        }

        // \s
        // \s Called to write a database handed to us by the prime table
        // \s
        /// <param name="tabToWrite">The tab to write.</param>
        /// <returns>
        /// int DB status
        /// </returns>
        public int Db_WriteMerged(Perk tabToWrite)
        {
            int Db_Status;
            try
            {
                // The table to write is stored before WriteDB runs, because WriteDB reads it.
                this.Perk._IO._MergedTable = tabToWrite;
                Db_Status = this.Perk._IO.WriteDB();
                // An exception is swallowed and reported as -1, WriteDB's own failure status.
                this.Perk._Index = -1;
            }
            catch
            {
                Db_Status = -1;
            }
            return Db_Status;

        }

        /// <summary>
        /// Returns the value of the specified user variable
        /// </summary>
        /// <returns>
        /// string
        /// </returns>
        public string GetUserVariable(int varEnum)
        {

            // Only the upper bound is checked; a negative index reaches the ArrayList, which
            // throws ArgumentOutOfRangeException.
            if (varEnum > this.Perk.UserVarValues.Count - 1)
            {
                throw new System.Exception("Illegal pointer to user variables - index out of bounds");

            }
            // Values are stored as strings; they start as "" when the variable is added.
            return ((string)this.Perk.UserVarValues[varEnum]);
        }


        // /////////
        // \s
        // \s Lookup is for SIMPLE KEYS Only
        // \s If the lookup is found - then we have the Perk environment (records) looking for the
        // \s SEARCH String.  If the PerkEnum is indexed - then we can retrieve the data fields.
        // \s If the search fails - the PerkEnum is negative - the only thing left to do is
        // \s search - if that fails - we are empty handed.
        // \s
        // \s
        public bool Lookup(string searchString)
        {
            try
            {
                // A dirty lookup, for example after Data_DeleteLastEntry, makes the method return
                // false instead of throwing.
                if (this.Perk._Lookup.IsDirty)
                    throw new System.InvalidOperationException("Call is invalid - Sort is dirty - either font or value changed - please redo the sort");


                // With no sort lookup built, SortLength is null; this is also reported as false.
                if (this.Perk._Sort.SortArrays.SortLength == null)
                    throw new System.InvalidOperationException("Call Sort.Lookup was not made before this call");
            }
            catch
            {
                // Both precondition failures return false without changing the index or the row,
                // so the caller cannot tell them apart from "not found".
                return false;
            }


            //When
            // Because of indexes - sub indexes the Lookup will fail if the leading chars are not matched
            // [A][A1][A2] Sort Lookup description.
            // When the compare is made - we need to match the length of the single entry ('A') with the same buffer length
            // How do we do that - 
            // When Searching, I truncate the length of the input field - To the Length of the 1st compared - or
            // Add chars to match the strings.
            //

            // We don't do a compare of sub-indexes, and an exit if we find a [length] = 0, because we just truncate the
            // search buffer length.

            int sortSearchBufferLength = Convert.ToInt32(this.Perk._Sort.SortArrays.SortLength[0]);
            // The key is forced to the first sort field's length. With length 5, "AB" becomes "AB"
            // plus three characters from Blank_Str, and "ABCDEFG" becomes "ABCDE". Blank_Str must
            // be at least as long as that length.
            if (sortSearchBufferLength > 0)
            {
                if (searchString.Length > sortSearchBufferLength)
                {
                    searchString = searchString.Substring(0, sortSearchBufferLength);
                }
                else if (searchString.Length < sortSearchBufferLength)
                {
                    searchString += this.Perk._Lookup.Blank_Str.Substring(0, (sortSearchBufferLength - searchString.Length));
                }
            }
            else
            {
                // With a length of 0, only the filler is appended, so the key has to match stored
                // keys built the same way.
                searchString += Perk_Vars.Sort_Filler;
            }



            // Upper-casing applies only to case-insensitive text sorts, to match keys stored the
            // same way; numeric keys are left unchanged.
            if (!this.Perk._Sort.SortArrays.CaseSensitive & this.Perk._Sort.SortArrays.IsText)
            { searchString = searchString.ToUpper(); };

            // ArrayList.BinarySearch needs LookupArray sorted under the same comparison; it
            // returns a negative number when the key is missing.
            int i = this.Perk._Sort.SortArrays.LookupArray.BinarySearch(searchString);
            if (i >= 0)
            {
                // The position in LookupArray is used directly as the row number, so the lookup
                // array must stay aligned with DataHolder.
                this.Perk._Index = i;
                this.Perk.DataRow = (ArrayList)this.Perk.DataHolder[this.Perk._Index];
                return true;
            }
            else
            {
                // A miss leaves no current row and a null DataRow.
                this.Perk._Index = -1;
                this.Perk.DataRow = null;
                return false;
            }
        }

        // \s
        // \s A search was found
        // \s
        public void Lookup_SetClean()
        {
            try
            {
                // Clears the dirty flag without re-sorting; Lookup then trusts the existing
                // arrays.
                this.Perk._Lookup.IsDirty = false;
            }
            catch (System.Exception)
            {
            }
        }

        // \s
        // \s Use Lookup_STD for COMPOUND INDEXES ONLY
        // \s If the lookup is found - then we have the Perk environment (records) looking for the
        // \s SEARCH String.  If the PerkEnum is indexed - then we can retrieve the data fields.
        // \s If the search fails - the PerkEnum is negative - the only thing left to do is
        // \s search - if that fails - we are empty handed.
        // \s

        // Sub Lookup
        // \s
        public bool Lookup_Std(string searchString)
        { return (this.Perk._Lookup.Look_Std(searchString)); }

        /// <summary>
        /// Add a field to the current PERK DATABASE
        /// </summary>
        /// <param name="fieldName">
        /// The field name.
        /// </param>
        public void Setup_AddField(string fieldName)
        { this.Perk._Setup.Setp_AddField(fieldName); }

        /// <summary>
        /// Adds a string variable to save - read - or write to the database file.
        /// </summary>
        /// <param name="varName">
        /// string Value
        /// </param>
        public void Setup_AddUserVariable(string varName)
        { this.Perk._Setup.Setp_AddUserVar(varName); }

        /// <summary>
        /// Close the current database setup.  Following this call, you can read, write or delete
        /// data fields. 
        /// </summary>
        public void Setup_Close()
        { this.Perk._Setup.Setp_Close(); }

        /// <summary>
        /// Sets the type of date for a data
        /// </summary>
        /// <param name="fieldENum">Index number - or the value of the enumerated data named field.</param>
        /// <param name="value">The value of Perk.DataType (Double, Int, String)</param>
        public void Setup_FieldType(int fieldENum, Perk_Vars.EDataType value)
        { this.Perk._Setup.Setp_FieldType(fieldENum, value); }

        /// <summary>
        /// Setups the string format get
        /// </summary>
        /// <param name="fieldEnum">The field enum.</param>
        /// <returns>System.String.</returns>
        public string Setup_StringFormatGet(int fieldEnum)
        { return (this.Perk._Setup.Setp_StringFormatGet(fieldEnum)); }

        /// <summary>
        /// Setups the string format set.
        /// </summary>
        /// <param name="fieldEnum">The field enum.</param>
        /// <param name="format">The format.</param>
        public void Setup_StringFormatSet(int fieldEnum, string format)
        { this.Perk._Setup.Setp_StringFormatSet(fieldEnum, format); }

        /// <summary>
        /// Sets the specified variable to the indexed environment.
        /// </summary>
        /// <param name="varEnum">
        /// Index number - or the value of the enumerated data named field.
        /// </param>
        public void SetUserVariable(int varEnum, string value)
        {

            // Only the upper bound is checked; the values list has one entry per variable name.
            if (varEnum > this.Perk.UserVarValues.Count - 1)
            {
                throw new System.Exception("Illegal pointer to user variables - index out of bounds");
            }
            this.Perk.UserVarValues[varEnum] = value;

        }

        /// <summary>
        /// Sort_AddField
        /// </summary>
        public void Sort_AddField(int fieldEnum, int dataLength)
        { this.Perk._Sort.Srt_AddField(fieldEnum, dataLength); }

        /// <summary>
        /// Sort_AddField
        /// </summary>
        public void Sort_AddField(int fieldEnum)
        { this.Perk._Sort.Srt_AddField(fieldEnum); }

        /// <summary>
        /// Sort_Initialize
        /// </summary>
        /// <returns>
        /// void
        /// </returns>
        public void Sort_Initialize()
        { this.Perk._Sort.Internal_Init(this.Perk._Sort.SortArrays); }

        /// <summary>
        /// Call after initialization and marking of the sort fields for the lookup to be built in the
        /// sort procedures
        /// </summary>
        public void Sort_SetLookup(bool doLookup)
        {
            // "s" records that a simple sort lookup was requested; Sort_Std_SetLookup records "u".
            this.Perk._Sort.TypeSortPerformed.Add("s");
            this.Perk._Sort.Srt_SetLookup(doLookup);
        }

        /// <summary>
        /// Sort with the internal initialization
        /// </summary>
        /// <returns>
        /// true or false
        /// </returns>
        public bool Sort_Sort()
        { return this.Perk._Sort.Srt_Sort(); }

        /// <summary>
        /// Adds a sort field to the STD_SORT collection sub-collection sort.
        /// </summary>
        /// <param name="fieldEnum">
        /// The fieldEnum - defines the text data to be included into the text sor
        /// </param>
        public void Sort_Std_AddField(int fieldEnum, int dataLength)
        { this.Perk._Sort.Srt_Std_AddField(fieldEnum, dataLength); }

        /// <summary>
        /// Sort_STD_AddField()
        /// Sorts without a DATA LENGTH.  NA
        /// </summary>
        /// <param name="fieldEnum"></param>
        public void Sort_Std_AddField(int fieldEnum)
        { this.Perk._Sort.Srt_Std_AddField(fieldEnum); }

        /// <summary>
        /// Sort_STD_Initialize()
        /// </summary>
        /// <returns>void</returns>
        public void Sort_Std_Initialize()
        { this.Perk._Sort.Internal_Init(this.Perk._Sort.SortArrays_Std); }

        /// <summary>
        /// CALL SORT_STD_LOOKUP
        /// Call after initialization and marking of the sort fields, we then call the lookup of the sorted lookup.
        /// </summary>
        /// <param name="Persistant">no syntax</param>
        public void Sort_Std_SetLookup(bool Persistant)
        {
            this.Perk._Sort.TypeSortPerformed.Add("u");
            this.Perk._Sort.Srt_Std_SetLookup(Persistant);
        }

        /// <summary>
        /// CALL SORT_STD.SORT()
        /// After initializing and marking the fields for the sort - we perform the sort (STD_SORT) here.
        /// </summary>
        /// <returns>True or False</returns>
        public bool Sort_Std_Sort()
        { return this.Perk._Sort.Srt_Std_Sort(); }

        /// <summary>
        /// Get User Variable
        /// </summary>
        /// <param name="eVarName"></param>
        /// <returns></returns>
        public string User_GetUserVar(int eVarName)
        {

            // The bound is taken from the name list while the value list is read; the two stay the
            // same length because Setp_AddUserVar adds to both.
            if (eVarName >= this.Perk.UserVariables.Count)
            {
                throw new System.Exception("Illegal pointer to user variables - index out of bounds");

            }
            return ((string)this.Perk.UserVarValues[eVarName]);


        }

        /// <summary>
        /// Set User Variable flag
        /// </summary>
        /// <param name="varEnum"></param>
        /// <param name="value"></param>
        public void User_SetUserVar(int varEnum, string value)
        {

            // Same bound as User_GetUserVar; a negative index reaches the ArrayList and throws.
            if (varEnum >= this.Perk.UserVariables.Count)
            {
                throw new System.Exception("Illegal pointer to user variables - index out of bounds");

            }
            this.Perk.UserVarValues[varEnum] = value;


        }

    }

    #region Internal classes for perk - do not use from calling environments

    /// <summary>
    /// Class Perk_Setup
    /// </summary>
    internal class Perk_Setup
    {
        /// <summary>
        /// Holder for the parent - after intialization, used to simplify called and handle events.
        /// </summary>
        private Perk Perk;

        /// <summary>
        /// Internal collection names
        /// </summary>
        private ArrayList PerkSetupContainer;
        /// <summary>
        /// Internal collection name
        /// </summary>
        internal SetupMaps Fields;
        /// <summary>
        /// Reference pointer (map) class
        /// </summary>
        internal C_PerkFieldMaps FieldMaps;
        /// <summary>
        /// Reference pointer (map) class
        /// </summary>
        internal C_PerkFieldMap FieldMap;
        /// <summary>
        /// Reference pointer (map) class
        /// </summary>
        internal PerkSetupMap FieldMapCollection;

        /// <summary>
        /// Internal collection names
        /// </summary>
        internal ArrayList FieldContainer;

        /// <summary>
        /// Internal collection names
        /// </summary>
        internal bool PerkClosed;

        /// <summary>
        /// ListView to be deleted?
        /// </summary>
        internal bool DeleteListView = false;

        /// <summary>
        /// Flag used for checking in classes, over-ridden method include
        /// </summary>
        internal bool FirstCallComplete = false;

        /// <summary>
        /// Perk_Setup
        /// </summary>
        /// <param name="parent">Parent class (instance) - take event of control control.</param>
        internal Perk_Setup(Perk parent)
        {
            // The setup keeps only the parent; all maps are built here, empty, and filled by
            // Setp_AddField.
            this.Perk = parent;
            this.PerkSetupContainer = new System.Collections.ArrayList();
            this.Fields = new SetupMaps(parent);


            // These per-field lists are parallel: entry n in each belongs to field n.
            this.FieldMaps = new C_PerkFieldMaps();
            this.FieldMaps.DataType = new System.Collections.ArrayList();
            this.FieldMaps.lvwSize = new System.Collections.ArrayList();
            this.FieldMaps.lvwAlias = new System.Collections.ArrayList();
            this.FieldMaps.FieldLVWStringFormat = new System.Collections.ArrayList();
            this.FieldMaps.FieldLVWOverrideType = new System.Collections.ArrayList();
            this.FieldMaps.Maps = new ArrayList();

            FirstCallComplete = false;
            FieldContainer = new ArrayList();
        }

        #region Set User Variables
        /// <summary>
        /// Set up should use it
        /// </summary>
        internal void Setp_AddUserVar(string varName)
        {
            // Variables can be added only while the setup is open.
            if (this.PerkClosed) throw new System.Exception("Can not add a field once the database is in Close mode");
            this.Perk.UserVariables.Add(varName);
            // The value list grows together with the name list, so every variable starts as "".
            this.Perk.UserVarValues.Add("");
        }
        #endregion Set User Variables

        #region Set Database Fields

        /// <summary>
        /// This must be used to set up before any additional database classes are setup.
        /// Afterwards, no new fields can be added - and a call to AddField does nothing 
        /// Aside to convenience of programmer - if Perk spaces are past in or quotes - we take them out.
        /// </summary>
        internal void Setp_AddField(string fieldName)
        {
            // Fields can be added only while the setup is open.
            if (this.PerkClosed) throw new System.Exception("Can not add a field once the database is in Close mode");

            // \s
            // \s Convenience to programmer - remove ' and ' -  these are not valid database names - use
            // \s Perk.Util.Q_Name and Perk.Util.D_Name
            // \s
            for (int i = 0; i <= fieldName.Length - 2; i++)
            {
                // The length is read again on each pass because a removal shortens the name; the
                // last character is never removed by this pass.
                if (i < fieldName.Length - 1)
                {
                    // Drops a Q() character when the next character is an uppercase letter A to Z;
                    // lowercase letters and digits do not trigger it.
                    if (((fieldName.Substring(i, 1) == Perk_Vars.Q())
                        & (System.Convert.ToChar(fieldName.Substring(i + 1, 1)) >= System.Convert.ToChar("A") & System.Convert.ToChar(fieldName.Substring(i + 1, 1)) <= System.Convert.ToChar("Z"))))
                    {
                        fieldName = fieldName.Substring(0, i) + fieldName.Substring(i + 1, fieldName.Length - i - 1);
                    }
                }
            }

            // \s
            // \s Convenience for the programmer for converting "" and ' and '
            // \s
            {
                int i = 0;
                while (true)
                {
                    // Second pass: a D_Q() pair loses its first character, and a lone Q() is
                    // replaced with DQ_Str.
                    if (i <= fieldName.Length - 2)
                    {
                        if (fieldName.Substring(i, 2) == Perk_Vars.D_Q())
                        {
                            fieldName = fieldName.Substring(0, i) + fieldName.Substring(i + 1, fieldName.Length - i - 1);
                            // Steps past the character kept from the pair so it is not examined
                            // again.
                            i++;
                        }
                        else if (((fieldName.Substring(i, 1) == Perk_Vars.Q()) & (fieldName.Substring(i + 1, 1) != Perk_Vars.Q())))
                        {
                            fieldName = fieldName.Substring(0, i) + Perk_Vars.DQ_Str + fieldName.Substring(i + 1, fieldName.Length - i - 1);
                            i++;
                        }
                        else
                        {
                            // The loop ends when fewer than two characters remain from i onward.
                            i++;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }


            // Setters
            if (!this.Perk._Setup.FirstCallComplete)
            {
                // A new map and container entry are made while FirstCallComplete is false.
                this.FieldMapCollection = new PerkSetupMap();
                this.FieldContainer.Add(this.FieldMapCollection);
            }

            // \s
            // \s Test for field name already added - throw an exception
            // \s
            foreach (PerkSetupMap map in FieldContainer)
            foreach (object name in map.MapField)
            {
                // Each field has its own container entry, so every entry is searched; names are
                // stored with their original case and compared ignoring it.
                if (fieldName.ToUpper() == name.ToString().ToUpper())
                {
                    throw new System.InvalidOperationException("Whoa, Setup.AddField change field to a different name, field is already defined");
                }
            }
            // All five lists get an entry, so field n has a type (Text by default), width, alias,
            // override type (-1, none) and format.
            this.Perk._Setup.FieldMaps.DataType.Add(Perk_Vars.EDataType.Text);
            // The width is the list view DefaultWidth at the moment the field is added.
            this.Perk._Setup.FieldMaps.lvwSize.Add(this.Perk.ListView.Setup.DefaultWidth);
            this.Perk._Setup.FieldMaps.lvwAlias.Add("");
            this.Perk._Setup.FieldMaps.FieldLVWOverrideType.Add((int)Perk_Vars.EDataType.NotDefined);
            this.Perk._Setup.FieldMaps.FieldLVWStringFormat.Add("");
            FieldMapCollection.MapField.Add(fieldName);
        }
        #endregion Set Database Fields

        // \s
        // \s Get and set the specified string format for first time entry of a field value to occur - Important for performance.
        // \s Syntax: oPerk.Setup.StringFormat = "###,000.000". Call after the setup is closed.
        // \s
        public string Setp_StringFormatGet(int fieldEnum)
        {
            // The format calls need a closed setup because FieldMap is assigned only on close; -1
            // is rejected as a name lookup that failed.
            if (!this.PerkClosed)
            {
                throw new System.InvalidOperationException("Logic error: can not call Perk Format Procedure prior to close of setup");
            }
            else if (fieldEnum == -1)
            {
                throw new System.InvalidOperationException("FieldMaps - pk.setup.format setting failure with a fieldname (probably improper)");
            }
            else if (fieldEnum > this.Perk._Setup.FieldMap.DbFields.Count - 1)
            {
                // Only the upper bound is tested beyond -1; other negative values reach the list.
                throw new System.InvalidOperationException("Format range error: index value: " + fieldEnum.ToString() + " max fields: " + this.Perk._Setup.FieldMap.DbFields.Count.ToString());
            };
            return this.Perk._Setup.FieldMaps.FieldLVWStringFormat[fieldEnum].ToString();
        }

        /// <summary>
        /// Setters the specified format.
        /// </summary>
        /// <param name="fieldEnum">The field enum.</param>
        /// <param name="format">The format.</param>
        /// <exception cref="System.InvalidOperationException">
        /// Logic error: can not call Perk Format Procedure prior to close of setup
        /// or
        /// FieldMaps - pk.setup.format setting failure with a fieldname (probably improper)
        /// or
        /// Format range error: index value:  + fieldEnum.ToString() +  max fields:  +
        /// this.Perk.SetupX.DbFields.Count.ToString()
        /// </exception>
        public void Setp_StringFormatSet(int fieldEnum, string format)
        {
            // Same order of checks as the getter: closed setup, then -1, then the upper bound.
            if (!this.PerkClosed)
            {
                throw new System.InvalidOperationException("Logic error: can not call Perk Format Procedure prior to close of setup");
            }
            else if (fieldEnum == -1)
            {
                throw new System.InvalidOperationException("FieldMaps - pk.setup.format setting failure with a fieldname (probably improper)");
            }
            else if (fieldEnum > this.Perk._Setup.FieldMap.DbFields.Count - 1)
            {
                throw new System.InvalidOperationException("Format range error: index value: " + fieldEnum.ToString() + " max fields: " + this.Perk._Setup.FieldMap.DbFields.Count.ToString());
            };
            this.Perk._Setup.FieldMaps.FieldLVWStringFormat[fieldEnum] = format;
        }

        // \s
        // \s Set the specified column to a specific type - for numbers use LsDouble, DbINT, ZString, etc.
        // \s Syntax: oPerk.Setup.FieldType(DataTableFields.Field_Charge) = Perk.DataType.DbDouble
        // \s
        public void Setp_FieldType(int fieldENum, Perk_Vars.EDataType value)
        {
            // The type can be set only after close; the value goes to the override list, not the
            // DataType list.
            if (!this.PerkClosed)
            {
                throw new System.InvalidOperationException("Logic error: can not call Perk Format Procedure prior to close of setup");
            }
            else if (fieldENum == -1)
            {
                throw new System.InvalidOperationException("FieldMaps - pk.setup.format setting failure with a fieldname (probably improper)");
            }
            else if (fieldENum > this.Perk._Setup.FieldMap.DbFields.Count - 1)
            {
                throw new System.InvalidOperationException("Format range error: index value: " + fieldENum.ToString() + " max fields: " + this.Perk._Setup.FieldMap.DbFields.Count.ToString());
            };
            this.Perk._Setup.FieldMaps.FieldLVWOverrideType[fieldENum] = value;
        }

        /// <summary>
        /// Setps the close.
        /// </summary>
        public void Setp_Close()
        {
            try
            {
                // Closing twice throws, but the catch swallows it, so a second close does
                // nothing.
                if (this.PerkClosed)
                {
                    throw new System.InvalidOperationException("Setup is already closed - please refer to online documentation for Setup.Close");
                }
                else
                {
                    // PerkClosed must be true before the compression setter at the end runs,
                    // because that setter throws while the setup is open.
                    this.PerkClosed = true;
                    // Builds Maps from the collected names; Maps[0] is read just below, so this
                    // call must come first.
                    this.Fields.Close();
                    // We need a new collection of the main pointer - since each instance would overwrite the valid pointer
                    this.PerkSetupContainer.Add(this.Perk._DB);
                    // Set the equalibrium - since the first property in the FieldContainer has the correct POINTER!
                    this.Perk._DB = (Perk_DB)this.PerkSetupContainer[0];
                    this.FieldMap = (C_PerkFieldMap)this.FieldMaps.Maps[0];
                    // DataFields is the same list object as FieldMap.DbFields, not a copy.
                    this.Perk.DataFields = this.FieldMap.DbFields;
                    // Every close turns compression on, so setting it to false is possible only
                    // after this.
                    this.Perk.Pk.Db_UseCompression = true;
                }
            }
            catch
            {
                // A close that could not build FieldMap (no fields) is reported; a second close is not.
                if (this.FieldMap == null) throw;
            }
        }
    }

    /// <summary>
    /// Class Perk_DB
    /// </summary>
    internal class Perk_DB
    {
        /// <summary>
        /// Perk_DB Constructor
        /// </summary>
        public Perk_DB()
        {
        }
    }

    /// <summary>
    /// Class SetupMaps
    /// </summary>
    internal class SetupMaps
    {
        /// <summary>
        /// Reference to calling environment
        /// </summary>
        private Perk Perk;

        /// <summary>
        /// SetupMaps Constructor
        /// </summary>
        /// <param name="parent">Incoming calling environment</param>
        internal SetupMaps(Perk parent)
        {
            this.Perk = parent;
        }

        /// <summary>
        /// Called to close the initializing (setup) call.  The Setup object then
        /// supports returning and/or changing data fields and other variables
        /// you can revisit the setup manager to change sort variables.
        /// </summary>
        internal void Close()
        {
            // Resets the flag at the start of the close.
            this.Perk._Setup.FirstCallComplete = false;

            try
            {
                // Without any container entry, the exception is swallowed and the maps stay empty,
                // so Maps[0] is missing at the end of Setp_Close.
                if (this.Perk._Setup.FieldContainer.Count == 0)
                {
                    throw new System.InvalidOperationException("Load Maps no setups on load maps container.");
                }
                // We already have the header count - so we create our containers
                PerkSetupMap inMaps;
                inMaps = (PerkSetupMap)this.Perk._Setup.FieldContainer[0];
                // One map is made for each name in the first container entry.
                for (int i = 0; i <= inMaps.MapField.Count - 1; i++)
                {
                    C_PerkFieldMap buildFieldMap = new C_PerkFieldMap();
                    buildFieldMap.DbFields = new ArrayList();
                    buildFieldMap.DbFieldsSorted = new ArrayList();
                    buildFieldMap.DbFieldsSortedIndex = new ArrayList();
                    this.Perk._Setup.FieldMaps.Maps.Add(buildFieldMap);

                }
                for (int i = 0; i <= this.Perk._Setup.FieldContainer.Count - 1; i++)
                {
                    PerkSetupMap maps;
                    maps = (PerkSetupMap)this.Perk._Setup.FieldContainer[i];
                    for (int j = 0; j <= maps.MapField.Count - 1; j++)
                    {
                        string fieldName = maps.MapField[j].ToString();
                        // Matcher the database maps via enumerated ID
                        C_PerkFieldMap buildFieldMap;
                        // The name at position j goes into map j. A container entry with more
                        // names than the first one would index past Maps and end the loop through
                        // the empty catch.
                        buildFieldMap = (C_PerkFieldMap)this.Perk._Setup.FieldMaps.Maps[j];
                        buildFieldMap.DbFields.Add(fieldName);
                    }
                }
            }
            catch
            {
            }

            try
            {
                // Create our sub-indexes for quick database lookups of field names to data (setFieldValue, getFieldValue, lookupfieldname)
                for (int i = 0; i <= this.Perk._Setup.FieldMaps.Maps.Count - 1; i++)
                {
                    C_PerkFieldMap buildFieldMap;
                    buildFieldMap = (C_PerkFieldMap)this.Perk._Setup.FieldMaps.Maps[i];
                    for (int j = 0; j <= buildFieldMap.DbFields.Count - 1; j++)
                    {
                        // Util.PadString is called with 20 for the name; the sorted list gets the
                        // upper-cased result.
                        string paddedFieldName = Util.PadString(buildFieldMap.DbFields[j].ToString(), 20);
                        buildFieldMap.DbFieldsSorted.Add(paddedFieldName.ToUpper());
                        // The index list appends the field number, formatted with "000" (7 gives
                        // "007") and padded to 5, so after sorting each name still carries its
                        // field position.
                        paddedFieldName += Util.PadString(j.ToString("000"), 5);
                        buildFieldMap.DbFieldsSortedIndex.Add(paddedFieldName);
                    }
                    // We want the MAP field items sorted
                    buildFieldMap.DbFieldsSorted.Sort();
                    buildFieldMap.DbFieldsSortedIndex.Sort();
                }

                // Now test the first for duplicate keys.
                C_PerkFieldMap buildTestFieldMap;
                // Only the first map is tested for duplicates.
                buildTestFieldMap = (C_PerkFieldMap)this.Perk._Setup.FieldMaps.Maps[0];
                if (buildTestFieldMap.DbFieldsSorted.Count > 0)
                {
                    object current = buildTestFieldMap.DbFieldsSorted[0];
                    // Compares each sorted name with the one before it, ignoring case. A match
                    // throws, but the empty catch swallows it, so the close still completes.
                    for (int i = 1; i < buildTestFieldMap.DbFieldsSorted.Count; i++)
                    {
                        if (current.ToString().ToUpper() == buildTestFieldMap.DbFieldsSorted[i].ToString().ToUpper())
                            throw new System.Exception("Perk.Close Setup : found dup field in Maps: " + current);
                        current = buildTestFieldMap.DbFieldsSorted[i].ToString().ToUpper();
                    }
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Class PerkSetupMap
    /// </summary>
    internal class PerkSetupMap
    {
        /// <summary>
        /// Internal collection member
        /// </summary>
        internal ArrayList MapField;

        /// <summary>
        /// PerkSetupMap Constructor - create one of them
        /// </summary>
        internal PerkSetupMap()
        { this.MapField = new ArrayList(); }
    }

    /// <summary>
    /// Class C_PerkFieldMaps
    /// </summary>
    internal class C_PerkFieldMaps
    {
        /// <summary>
        /// Collection of Maps for available user fields
        /// </summary>
        internal ArrayList Maps;

        /// <summary>
        /// DataType
        /// </summary>
        internal ArrayList DataType;
        /// <summary>
        /// lvwSize
        /// </summary>
        internal ArrayList lvwSize;
        /// <summary>
        /// lvwAlias
        /// </summary>
        internal ArrayList lvwAlias;

        /// <summary>
        /// FieldLVWStringFormat
        /// </summary>
        internal ArrayList FieldLVWStringFormat;
        /// <summary>
        /// FieldLVWOverrideType
        /// </summary>
        internal ArrayList FieldLVWOverrideType;
    }

    /// <summary>
    /// Class C_PerkFieldMap
    /// </summary>
    internal class C_PerkFieldMap
    {
        /// <summary>
        /// DbFields
        /// </summary>
        internal ArrayList DbFields;

        /// <summary>
        /// Padded DbFields for internal indexing
        /// </summary>
        internal ArrayList DbFieldsSorted;

        /// <summary>
        /// Padded DbFields for internal indexing
        /// </summary>
        internal ArrayList DbFieldsSortedIndex;
    }

    #endregion
}
