/*
 * Loads and saves a Perk's rows in several text layouts: TAB, an older separated layout (TAB_V1),
 * CSV, and one-line-per-row text (TEXT, TEXT_BYLINE), with gzip compression for TAB and TAB_V1.
 * The entry points Db_Read, Read, Db_Write and Db_ReadAppended manage backup and numbered append
 * files around ReadDB and WriteDB, which pick a reader or writer from Db_DBFormat. Readers fill
 * Perk.DataHolder with one ArrayList per row in field map order, and writers turn that list back
 * into text. TAB files start with length-prefixed blocks of state and user variables, and the
 * saved sort details are restored before the rows are read. When _MergedTable is set, several
 * tables share one open stream: each table ends with a four-character marker, and once
 * MergedInitialized is set, later calls with _Read_IsMerged true keep using the open streams.
 */
using ba;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using PerkDb;
using static ba.bb;

namespace PerkDb
{
    /// <summary>
    /// This class handles reading and writing the database
    /// </summary>
    internal class Perk_IO : IDisposable
    {
        /// <summary>
        /// Readers and writers for uncompressed TabRead_V1, TabWriteV1 and TabWriteCSV; the
        /// compressed paths, and TabReadV2 in both modes, use sr and sw instead. The methods that
        /// open these close them and set them back to null when they finish, and Dispose releases
        /// whatever is still open.
        /// </summary>
        private StreamReader _Reader;
        private StreamWriter _Writer;

        /// <summary>
        /// Owning table. Its settings, field map, sort arrays, variable lists and DataHolder are
        /// read and replaced by the methods here. The constructor appends to its state variable
        /// lists, so those lists must exist before this object is built.
        /// </summary>
        private Perk Perk;
        /// <summary>
        /// When true, TabReadV2 and TabRead_V1 add rows to the existing DataHolder instead of
        /// replacing it. Db_ReadAppended sets it only around the reads of numbered append files, so
        /// their rows follow the base file's rows.
        /// </summary>
        internal bool _AppendRead = false;
        /// <summary>
        /// When set, reads and writes run in merged mode. They copy this table's setup and variable
        /// lists into Perk, hand the resulting DataHolder back to it, leave the streams open after
        /// the call, and use an end marker to separate tables in one stream. ReadDB refuses merged
        /// reads for formats other than TAB and TAB_V1.
        /// </summary>
        internal Perk _MergedTable;
        /// <summary>
        /// Set to true after the first merged read or write finishes. From then on the readers skip
        /// the existence check on the data file. While _Read_IsMerged is also true, the compressed
        /// streams are not reopened and the writers do not delete the file, so the next table
        /// continues where the previous one stopped.
        /// </summary>
        private bool MergedInitialized = false;

        // begin and end of merged files
        private readonly char Merged1 = Convert.ToChar(5);
        private readonly char Merged2 = Convert.ToChar(5);
        private readonly char Merged3 = Convert.ToChar(2);
        private readonly char Merged4 = Convert.ToChar(2);
        /// <summary>
        /// MergedEnd holds the same four characters as Merged1 to Merged4. TabWriteV2 writes them
        /// after the last row of a merged table, and TabReadV2 ends that table when a value buffer
        /// holds exactly these four characters.
        /// </summary>
        private readonly char[] MergedEnd = new char[] { Convert.ToChar(5), Convert.ToChar(5), Convert.ToChar(2), Convert.ToChar(2) };

        // V1 file begin and end for merge
        private readonly char Merged1_V1 = Convert.ToChar(252);
        /// <summary>
        /// Together with Merged1_V1, these form the end marker for merged TAB_V1 data. TabWriteV1
        /// and TabWriteAppend write it after the last row when a merged table is set, and
        /// TabRead_V1 looks for it while reading lines from the compressed stream.
        /// </summary>
        private readonly char Merged2_V1 = Convert.ToChar(251);
        private readonly char Merged3_V1 = Convert.ToChar(250);
        private readonly char Merged4_V1 = Convert.ToChar(249);

        // vars
        private readonly char Vars_Start_Key = Convert.ToChar(2);
        /// <summary>
        /// The start and end of a variables block use the same character. After ReadVariables
        /// consumes the opening one, the next occurrence at a record boundary ends the block. The
        /// same pair also frames the optional reorder-key block in TAB files, and TabReadV2 tells
        /// these blocks apart only by their order.
        /// </summary>
        private readonly char Vars_End_Key = Convert.ToChar(2);

        //local gz
        protected FileStream fs = null;
        /// <summary>
        /// The compressed chain shared across calls: fs opens the file, gz compresses or
        /// decompresses through it, and sr or sw reads or writes text on top of gz. They are fields
        /// rather than locals so a merged read or write can leave them open for the next table.
        /// MergeClose and Dispose release them.
        /// </summary>
        protected GZipStream gz = null;
        protected StreamReader sr = null;
        protected StreamWriter sw = null;

        /// <summary>
        /// Starts true. The read entry points set it to false, which makes TabReadV2 and TabRead_V1
        /// reopen the compressed file even after MergedInitialized is set. Together with
        /// MergedInitialized it also decides whether the writers delete the file and open new
        /// streams.
        /// </summary>
        internal bool _Read_IsMerged = true;

        //========================================================================
        /// <summary>
        /// Constructor for IO
        /// </summary>
        internal Perk_IO(Perk parent)
        {
            // Keeps the parent only; no file is touched until a read or write is called.
            Perk = parent;

            // Registers one state variable per EStateVars member, in ascending enum value order,
            // each starting at A(). The list position matches the member's numeric value only when
            // the values run 0, 1, 2 and so on without gaps and the lists start empty.
            // StateVars_Set and StateVars_Get index by that number.
            foreach (int state in Enum.GetValues(typeof(Perk_Vars.EStateVars)))
            {
                Perk.StateVariables.Add(Enum.GetName(typeof(Perk_Vars.EStateVars), state));
                Perk.StateVarValues.Add(A());
            }
        }// New

        //========================================================================
        /// <summary>
        /// Set value for internal Perk state variable.
        /// </summary>
        /// <param name="eVarName">State variable id</param>
        /// <param name="value">value to set</param>
        public void StateVars_Set(int eVarName, string value)
        {
            // Only the upper bound is checked; an id at or past StateVariables.Count throws with
            // f() as the message. A negative id reaches the ArrayList indexer, which throws
            // ArgumentOutOfRangeException.
            if (eVarName >= Perk.StateVariables.Count)
                throw new Exception(f());

            // Values are stored as strings. StateVarsSave converts numbers, booleans and enum
            // numbers with ToString before calling here, and StateVarsRead parses them back.
            Perk.StateVarValues[eVarName] = value;
        }
        //========================================================================
        /// <summary>
        /// Retrive value for internal Perk state variable.
        /// </summary>
        /// <param name="eVarName">State variable id</param>
        public string StateVars_Get(int eVarName)
        {
            // Unlike StateVars_Set, an id past the end does not throw. It returns A(), the value
            // every variable starts with, so StateVarsRead handles it like a variable that was
            // never set.
            if (eVarName >= Perk.StateVariables.Count)
                return (A());

            // Within this class, values enter the list only as strings, through the constructor,
            // StateVars_Set and ReadVariables, so the cast holds for them.
            return (string)Perk.StateVarValues[eVarName];
        }
        //========================================================================
        /// <summary>
        /// Clean up
        /// </summary>
        public void Dispose()
        {
            // Each stream is disposed and then nulled, so a second call finds every field null and
            // does nothing.
            if (fs != null)
            { fs.Dispose(); fs = null; }
            if (_Reader != null)
            { _Reader.Dispose(); _Reader = null; }
            if (_Writer != null)
            { _Writer.Dispose(); _Writer = null; }
            if (gz != null)
            { gz.Dispose(); gz = null; }
            if (sr != null)
            { sr.Dispose(); sr = null; }
            if (sw != null)
            { sw.Dispose(); sw = null; }
            GC.SuppressFinalize(this);
        }

        //========================================================================
        internal int Db_ReadAppended()
        {
            // Reads the base file and then each numbered append file, so DataHolder ends with the
            // base rows followed by each append file's rows in numeric order. The return value is
            // only the base file's count from the first ReadDB. Perk._Count is left at the
            // cumulative total by the last ReadDB call.
            int DataRecs = 0;

            try
            {
                // TabWriteAppend only writes append files compressed, so without Db_UseCompression
                // this method refuses to start. The exception is caught below and rethrown with
                // the i() prefix.
                if (!Perk.Pk.Db_UseCompression)
                    throw new InvalidOperationException(G());

                bool Continue = true;
                int _Db_AppendCounter = 0;
                // Counts consecutive append files starting at number 0 and stops at the first gap.
                // For example, with numbers 0, 1 and 3 present the count is 2, and file 3 is never
                // read.
                while (Continue)
                {
                    if (File.Exists(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName + H() + _Db_AppendCounter.ToString(h())))
                        _Db_AppendCounter++;
                    else
                        break;
                }
                // Stored for the loop below. AppendCompressed works out the same count to choose
                // the next number to write.
                Perk._Vars._Db_AppendCounter = _Db_AppendCounter;

                // Setting _Read_IsMerged to false makes the compressed reader open the file fresh
                // even if an earlier merged operation set MergedInitialized. _AppendRead is false
                // here, so this read replaces DataHolder.
                _Read_IsMerged = false;
                DataRecs = ReadDB(true);   // original

                // Repeats the existence check from the counting loop. Reading stops early only if
                // a file disappears between the two loops.
                for (int i = 0; i <= Perk._Vars._Db_AppendCounter - 1; i++)
                {
                    if (File.Exists(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName + H() + i.ToString(h())))
                    {
                        // Db_FileName is swapped to the append file's name so ReadDB and its
                        // reader open that file through the normal path logic, and the name is
                        // restored afterwards. Setting _AppendRead to true keeps the rows already
                        // in DataHolder and adds the new ones after them.
                        string saveName = Perk.Pk.Db_FileName;
                        _AppendRead = true;
                        Perk.Pk.Db_FileName = Perk.Pk.Db_FileName + H() + i.ToString(h());
                        ReadDB(true);
                        Perk.Pk.Db_FileName = saveName;
                        _AppendRead = false;
                        // A cancelled read stops the sequence.
                        if (Perk.Count == -1)
                            break;
                    }
                    else
                        break;
                }
                // _Index is reset to -1 after loading, as Db_Read, Read and Db_Write also do.
                Perk._Index = -1;
            }
            catch (Exception ex)
            {
                // ReadDB catches its own exceptions and returns -1, so this wrapper mostly sees
                // the compression check and file-system errors from File.Exists. The message is
                // kept after the i() prefix, but the inner exception object is not attached.
                throw new Exception(i() + ex.Message);
            }

            return DataRecs;
        }
        //========================================================================
        /// <summary>
        /// This method attempts to replace a previous read action by first restoring the Db backup file.
        /// The typical use is when you want to make an update, but back out that update after an exception
        /// or some other event.
        /// It will then do a read operation.
        /// </summary>
        public int Db_Read(bool LoadLookup)
        {
            // Same as Read except that LoadLookup is passed through to ReadDB. LoadLookup only
            // reaches TabReadV2, where it enables building lookup keys from saved sort state;
            // TabRead_V1 never sees it.
            int DataRecs = 0;
            try
            {
                String sFileName = Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName;
                if (Perk.Pk.Db_NoBackupFile == false)
                {
                    // A backup that is still present is restored over the main file before
                    // reading. Db_Write removes the backup after a successful write. The main file
                    // is deleted first because File.Move throws when the destination already
                    // exists.
                    if (File.Exists(sFileName + I()))
                    {
                        if (File.Exists(sFileName))
                            File.Delete(sFileName);
                        File.Move(sFileName + I(), sFileName);
                    }
                }

                // Setting this to false forces the compressed streams to reopen, so the read
                // starts at the beginning of the file.
                Perk._IO._Read_IsMerged = false;
                DataRecs = ReadDB(LoadLookup);

                Perk._Index = -1;
            }
            catch (Exception ex)
            {
                throw new Exception(i() + ex.Message);
            }

            return DataRecs;
        }
        //========================================================================
        /// <summary>
        /// This method writes the database.
        /// </summary>
        public int Db_Write()
        {
            // Returns WriteDB's result: 0 when the chosen writer completed and -1 otherwise. The
            // value starts at -1, so an exception before WriteDB also gives -1.
            int DataRecs = -1;
            try
            {
                String sFileName = Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName;

                if (Perk.Pk.Db_NoBackupFile == false)
                {
                    // Before writing, the current file is rotated to the backup name. Any older
                    // backup is deleted first so File.Move does not fail on an existing
                    // destination.
                    if (File.Exists(sFileName + I()))
                        File.Delete(sFileName + I());
                    if (File.Exists(sFileName))
                        File.Move(sFileName, sFileName + I());
                }

                DataRecs = WriteDB();

                // The backup is deleted once WriteDB has succeeded; after a failed write it stays,
                // and the next Db_Read restores it.
                if (Perk.Pk.Db_NoBackupFile == false && DataRecs == 0)
                {
                    if (File.Exists(sFileName + I()))
                        File.Delete(sFileName + I());
                }

                // A full TAB_V1 write replaces all appended files, so once it has succeeded they
                // are deleted. Their rows are expected to be in DataHolder already.
                if (Perk.Pk.Db_DBFormat == PerkDb.Perk.DbFormat.TAB_V1 && DataRecs == 0)
                {
                    // Deletes numbered append files from 0 upward until the first missing number,
                    // using the same naming as AppendCompressed and Db_ReadAppended. Files after a
                    // gap are left in place.
                    int appendNumber = 0;
                    bool Continue = true;
                    while (Continue)
                    {
                        if (File.Exists(sFileName + H() + appendNumber.ToString(h())))
                            File.Delete(sFileName + H() + appendNumber.ToString(h()));
                        else
                            break;
                        appendNumber++;
                    }
                }

                Perk._Index = -1;
            }
            catch { }
            return DataRecs;
        }
        //========================================================================
        /// <summary>
        /// This method attempts to replace a previous read action by first restoring the Db backup file.
        /// The typical use is when you want to make an update, but back out that update after an exception
        /// or some other event.
        /// It will then do a read operation.
        /// </summary>
        public int Read()
        {
            // Same backup restore and read as Db_Read, with LoadLookup fixed to true, so TAB reads
            // always try to rebuild lookup keys from the saved sort state.
            int DataRecs = 0;
            try
            {
                String sFileName = Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName;
                if (Perk.Pk.Db_NoBackupFile == false)
                {
                    if (File.Exists(sFileName + I()))
                    {
                        if (File.Exists(sFileName))
                            File.Delete(sFileName);
                        File.Move(sFileName + I(), sFileName);
                    }
                }
                _Read_IsMerged = false;
                DataRecs = ReadDB(true);

                Perk._Index = -1;
            }
            catch (Exception ex)
            {
                throw new Exception(i() + ex.Message);
            }
            return DataRecs;
        }

        //========================================================================
        internal void MergeClose()
        {
            // Ends a merged read or write by closing the chain from the top down. Closing sw first
            // flushes its buffer into gz, and closing gz writes the remaining compressed data to
            // fs before fs itself closes. All four fields are nulled so the next open starts
            // fresh; MergedInitialized is not reset here.
            if (sw != null)
                sw.Close();
            if (sr != null)
                sr.Close();
            if (gz != null)
                gz.Close();
            if (fs != null)
                fs.Close();

            sr = null;
            gz = null;
            fs = null;
            sw = null;
        }
        //========================================================================
        internal int ReadDB(bool LoadLookup)
        {
            // Count starts at -1, and that is what comes back if the merged-format check throws or
            // the format matches no case. Otherwise it is the reader's result: the row total in
            // DataHolder, 0 for an empty TAB file, or -1 after a cancelled read.
            int Count = -1;
            try
            {
                // Clears any earlier cancel request, so only a request made during this read stops
                // it. Both readers check the flag periodically while reading rows.
                Perk.Pk.Db_Read_Cancel = false;
                if (_MergedTable != null)
                {
                    if (Perk.Pk.Db_DBFormat != PerkDb.Perk.DbFormat.TAB_V1 &&
                        Perk.Pk.Db_DBFormat != PerkDb.Perk.DbFormat.TAB)
                        throw new InvalidOperationException(J());
                }

                // TEXT, TEXT_BYLINE, TAB_V1 and CSV all go through TabRead_V1, which branches on
                // the format inside. Only TAB uses TabReadV2 and the LoadLookup flag.
                switch (Perk.Pk.Db_DBFormat)
                {
                    case PerkDb.Perk.DbFormat.TEXT:
                    case PerkDb.Perk.DbFormat.TEXT_BYLINE:
                    case PerkDb.Perk.DbFormat.TAB_V1:
                    case PerkDb.Perk.DbFormat.CSV:
                        Count = TabRead_V1(); break;
                    case PerkDb.Perk.DbFormat.TAB:
                        Count = TabReadV2(LoadLookup); break;
                }

                // In merged mode the count goes to the merged table, so its count matches the rows
                // it now shares through DataHolder.
                if (_MergedTable != null)
                    _MergedTable._Count = Count;
                else
                    Perk._Count = Count;
            }
            catch { }

            return Count;
        }

        //========================================================================
        internal void ReadVariables(StreamReader sr, ArrayList variables, ArrayList values)
        {
            // first char is start exclude
            sr.Read();

            // Each record is a two-digit key length, the key, a five-digit value length and the
            // value, with no separators. For example, the characters 03, then ABC, then 00005,
            // then hello give key ABC and value hello. The loop runs until the next character is
            // the end key, so an empty block is just the start and end characters.
            while (sr.Peek() != Vars_End_Key)
            {
                StringBuilder sb = new StringBuilder(99);
                sb.Clear();

                // read Key
                // change to 2 chars
                sb.Append((char)sr.Read());
                sb.Append((char)sr.Read());
                // Convert.ToInt32 throws FormatException when these characters are not a number,
                // which happens when the block is not in this layout.
                int keyLen = Convert.ToInt32(sb.ToString());
                sb.Clear();
                for (int i = 0; i < keyLen; i++)
                { sb.Append((char)sr.Read()); }
                string keyValue = sb.ToString();

                // read Value
                sb.Clear();
                sb.Append((char)sr.Read());
                sb.Append((char)sr.Read());
                sb.Append((char)sr.Read());
                sb.Append((char)sr.Read());
                sb.Append((char)sr.Read());
                // Five digits allow values of up to 99999 characters, the limit TabWriteV2_Vars
                // checks before writing.
                keyLen = Convert.ToInt32(sb.ToString());
                sb.Clear();
                for (int i = 0; i < keyLen; i++)
                { sb.Append((char)sr.Read()); }
                string value = sb.ToString();

                // save new value
                for (int i = 0; i < variables.Count; i++)
                {
                    // Only names already in the list are updated, using an exact, case-sensitive
                    // match. Unknown keys are read and dropped, and names missing from the block
                    // keep their current value. If a key appears twice, the later value wins.
                    if ((string)variables[i] == keyValue)
                    {
                        values[i] = value;
                        break;
                    }
                }// next i
            }

            // skip over last char
            sr.Read();
        }// ReadVariables
        //========================================================================
        private void StateVarsSave()
        {
            // set type state var
            int iDbTypeValue = (int)Perk.Pk.Db_DBFormat;
            // Records the format as its enum number and the compression and merge flags as True or
            // False, plus the path and name. TabWriteV2 calls this right before writing the state
            // block, so the file carries the settings it was written with.
            StateVars_Set((int)Perk_Vars.EStateVars.Reserved_DbType, iDbTypeValue.ToString());
            StateVars_Set((int)Perk_Vars.EStateVars.Reserved_DbUseCompression, Perk.Pk.Db_UseCompression.ToString());
            StateVars_Set((int)Perk_Vars.EStateVars.Reserved_DbIsMerge, (_MergedTable != null).ToString());
            StateVars_Set((int)Perk_Vars.EStateVars.Reserved_Sort_DbPathName, Perk.Pk.Db_PathName);
            StateVars_Set((int)Perk_Vars.EStateVars.Reserved_Sort_DbFileName, Perk.Pk.Db_FileName);
            StateVars_Set((int)Perk_Vars.EStateVars.Reserved_DbUseCompression, Perk.Pk.Db_UseCompression.ToString());

            // save state vars in order to optimize reads
            // Index
            if (Perk._Sort.SortArrays.SortFieldNums != null &&
                Perk._Sort.SortArrays.SortFieldNums.Count == 1)
            {
                // Index sort state is saved only when exactly one sort field is set. With none or
                // several fields, the Sort_ variables keep whatever value they had before, such as
                // one read from the file. The field's name is saved along with its number so
                // StateVarsRead can find it by name even if the field map order changes.
                StateVars_Set((int)Perk_Vars.EStateVars.Sort_FieldNum, Perk._Sort.SortArrays.SortFieldNums[0].ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Sort_FieldName, Perk._Setup.FieldMap.DbFields[(int)Perk._Sort.SortArrays.SortFieldNums[0]].ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Sort_FieldLen, Perk._Sort.SortArrays.SortLength[0].ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Sort_FieldType, Perk._Sort.SortArrays.SortType[0].ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Sort_FieldCase, Perk._Sort.SortArrays.CaseSensitive.ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Sort_FieldFixed, Perk._Sort.SortArrays.IsFixedText.ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Sort_Sorted_By, Convert.ToInt32(Perk._Sort.SortArrays.Sorted_By).ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Sort_Order, Convert.ToInt32(Perk._Sort.SortArrays.Sort_Order).ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Sort_KeepKeyIndex, Perk._Sort.SortArrays.KeepKeyIndex.ToString());
            }

            // Standard
            if (Perk._Sort.SortArrays_Std.SortFieldNums != null &&
                Perk._Sort.SortArrays_Std.SortFieldNums.Count == 1)
            {
                // The same for the standard sort arrays, under the Std_ variables. Sorted_By and
                // Sort_Order are saved as enum numbers through Convert.ToInt32, so StateVarsRead
                // can cast them back.
                StateVars_Set((int)Perk_Vars.EStateVars.Std_FieldNum, Perk._Sort.SortArrays_Std.SortFieldNums[0].ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Std_FieldName, Perk._Setup.FieldMap.DbFields[(int)Perk._Sort.SortArrays_Std.SortFieldNums[0]].ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Std_FieldLen, Perk._Sort.SortArrays_Std.SortLength[0].ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Std_FieldType, Perk._Sort.SortArrays_Std.SortType[0].ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Std_FieldCase, Perk._Sort.SortArrays_Std.CaseSensitive.ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Std_FieldFixed, Perk._Sort.SortArrays_Std.IsFixedText.ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Std_Sorted_By, Convert.ToInt32(Perk._Sort.SortArrays_Std.Sorted_By).ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Std_Order, Convert.ToInt32(Perk._Sort.SortArrays_Std.Sort_Order).ToString());
                StateVars_Set((int)Perk_Vars.EStateVars.Std_KeepKeyIndex, Perk._Sort.SortArrays_Std.KeepKeyIndex.ToString());
            }
        }// SaveStateVars()
        //========================================================================
        internal void StateVarsRead()
        {
            // Index
            string fieldName = StateVars_Get((int)Perk_Vars.EStateVars.Sort_FieldName);
            // Runs right after the state variables block is read. The saved field name is looked
            // up in the current field map with an exact, case-sensitive match. If the name equals
            // A(), the starting value, or no longer appears in the map, SortArrays is left
            // untouched and the saved sort details are not used.
            bool Found = false;
            if (fieldName != A())
            {
                for (int i = 0; i < Perk._Setup.FieldMap.DbFields.Count; i++)
                {
                    if (Perk._Setup.FieldMap.DbFields[i].ToString() == fieldName)
                    {
                        Perk._Sort.SortArrays.SortFieldNums = new ArrayList() { i };
                        Found = true;
                        break;
                    }
                }

                if (Found)
                {
                    // When the field is found, each array is replaced with a single-entry list.
                    // Convert.ToInt32 throws FormatException if the saved length, type, Sorted_By
                    // or Sort_Order text is not a number.
                    Perk._Sort.SortArrays.SortLength = new ArrayList() { Convert.ToInt32(StateVars_Get((int)Perk_Vars.EStateVars.Sort_FieldLen)) };
                    Perk._Sort.SortArrays.SortType = new ArrayList() { Convert.ToInt32(StateVars_Get((int)Perk_Vars.EStateVars.Sort_FieldType)) };
                    // bool.TryParse sets the flag to false when the text is not True or False
                    // (case-insensitive), so a missing value turns the option off instead of
                    // throwing.
                    bool.TryParse(StateVars_Get((int)Perk_Vars.EStateVars.Sort_FieldCase), out Perk._Sort.SortArrays.CaseSensitive);
                    bool.TryParse(StateVars_Get((int)Perk_Vars.EStateVars.Sort_FieldFixed), out Perk._Sort.SortArrays.IsFixedText);
                    bool.TryParse(StateVars_Get((int)Perk_Vars.EStateVars.Sort_KeepKeyIndex), out Perk._Sort.SortArrays.KeepKeyIndex);
                    Perk._Sort.SortArrays.Sorted_By = (Perk_Vars.ESorted_By)Convert.ToInt32(StateVars_Get((int)Perk_Vars.EStateVars.Sort_Sorted_By));
                    Perk._Sort.SortArrays.Sort_Order = (Perk_Vars.ESortOrder)Convert.ToInt32(StateVars_Get((int)Perk_Vars.EStateVars.Sort_Order));
                }
            }

            // Standard
            fieldName = StateVars_Get((int)Perk_Vars.EStateVars.Std_FieldName);
            if (fieldName != A())
            {
                // Found is reset because it may still be true from the index lookup above.
                Found = false;
                for (int i = 0; i < Perk._Setup.FieldMap.DbFields.Count; i++)
                {
                    if (Perk._Setup.FieldMap.DbFields[i].ToString() == fieldName)
                    {
                        Perk._Sort.SortArrays_Std.SortFieldNums = new ArrayList() { i };
                        Found = true;
                        break;
                    }
                }

                if (Found)
                {
                    Perk._Sort.SortArrays_Std.SortLength = new ArrayList() { Convert.ToInt32(StateVars_Get((int)Perk_Vars.EStateVars.Std_FieldLen)) };
                    Perk._Sort.SortArrays_Std.SortType = new ArrayList() { Convert.ToInt32(StateVars_Get((int)Perk_Vars.EStateVars.Std_FieldType)) };
                    bool.TryParse(StateVars_Get((int)Perk_Vars.EStateVars.Std_FieldCase), out Perk._Sort.SortArrays_Std.CaseSensitive);
                    bool.TryParse(StateVars_Get((int)Perk_Vars.EStateVars.Std_FieldFixed), out Perk._Sort.SortArrays_Std.IsFixedText);
                    bool.TryParse(StateVars_Get((int)Perk_Vars.EStateVars.Std_KeepKeyIndex), out Perk._Sort.SortArrays_Std.KeepKeyIndex);
                    Perk._Sort.SortArrays_Std.Sorted_By = (Perk_Vars.ESorted_By)Convert.ToInt32(StateVars_Get((int)Perk_Vars.EStateVars.Std_Sorted_By));
                    Perk._Sort.SortArrays_Std.Sort_Order = (Perk_Vars.ESortOrder)Convert.ToInt32(StateVars_Get((int)Perk_Vars.EStateVars.Std_Order));
                }
            }
        }

        //========================================================================
        /// <summary>
        /// Used in Database read
        /// </summary>
        /// <param name="sortArrays"></param>
        /// <returns></returns>
        private int StateSetupLookup(Perk_Sort_Arrays sortArrays)
        {
            // Tells TabReadV2 whether to build a lookup key per row: -2 means no lookup, and any
            // other value is the key length used for padding. A lookup is built only when
            // KeepKeyIndex is set and the first sort type is Text. For example, a saved length of
            // 10 with a Text sort returns 10, and empty sort types return -2.
            if (sortArrays.SortType == null || sortArrays.SortType.Count == 0)
                return -2;

            // Check for state variable optimization
            if (sortArrays.KeepKeyIndex &&
               Convert.ToInt32(sortArrays.SortType[0]) == Convert.ToInt32(Perk_Vars.EDataType.Text))
            {
                // A fresh, empty list replaces any earlier one, and TabReadV2 fills it with one
                // key per row read. For the standard arrays, TabReadV2 replaces it again when it
                // builds the keys in reorder order.
                sortArrays.LookupArray = new ArrayList();
                return Convert.ToInt32(sortArrays.SortLength[0]);
            }
            else
                return -2;
        }// StateSetupLookup

        //========================================================================
        /// <summary>
        /// Open the database file
        /// </summary>
        internal int TabReadV2(bool LoadLookup)
        {
            // Reads the TAB layout: an optional state variables block, an optional user variables
            // block, an optional reorder-key block, one header line of field names, then rows of
            // values. Each value ends with eEndField and each row with eEndLine. Outside a
            // continued merged read, the stream fields are cleared first so the code below creates
            // new ones; in a continued merged read they still point at the stream left open by the
            // previous table.
            if (MergedInitialized == false)
            {
                fs = null;
                gz = null;
                sr = null;
            }

            int iReturn = 0;
            try
            {
                //----------------------------
                // Open on demand.
                ArrayList FieldNames = new ArrayList();

                if (MergedInitialized == false)
                {
                    // The existence check runs only until the first merged table is done; later
                    // tables come from the stream that is already open.
                    if (!File.Exists(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName))
                        throw new InvalidOperationException(j() + Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName + K());
                }

                // A compressed file is read through FileStream and GZipStream. When a merged read
                // continues, the existing chain is reused and reading resumes right after the
                // previous table's end marker.
                if (Perk.Pk.Db_UseCompression)
                {
                    if (MergedInitialized == false || _Read_IsMerged == false)
                    {
                        try
                        {
                            fs = new FileStream(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName,
                                FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                        }
                        catch
                        { }

                        gz = new GZipStream(fs, CompressionMode.Decompress);
                        sr = new StreamReader(gz);
                    }
                }
                else
                {
                    // Uncompressed TAB files are also read through sr, so the rest of the method
                    // uses one reader for both cases.
                    sr = new StreamReader(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName);
                }

                // In merged mode the field map and both variable lists are taken from the merged
                // table by reference, so the variables read below are stored straight into that
                // table's lists.
                if (_MergedTable != null)
                {
                    Perk._Setup = _MergedTable._Setup;
                    Perk.StateVariables = _MergedTable.StateVariables;
                    Perk.StateVarValues = _MergedTable.StateVarValues;
                    Perk.UserVariables = _MergedTable.UserVariables;
                    Perk.UserVarValues = _MergedTable.UserVarValues;
                }


                // check for empty compressed file
                if (sr.EndOfStream)
                    return 0;

                StringBuilder sb = new StringBuilder(99);

                // The first framed block holds the state variables. After they are loaded,
                // StateVarsRead turns the saved sort field name back into SortArrays settings
                // before the lookup decision below uses them.
                if (sr.Peek() == Vars_Start_Key)
                {
                    ReadVariables(sr, Perk.StateVariables, Perk.StateVarValues);
                    StateVarsRead();
                }

                // read User vars
                if (sr.Peek() == Vars_Start_Key)
                    ReadVariables(sr, Perk.UserVariables, Perk.UserVarValues);

                // Get any state vars (Index and Lookup)
                int PreSortLen = -2;
                int StdSortLen = -2;
                // Without LoadLookup both lengths stay -2, so no index keys are built per row.
                // Standard keys are still built if reorder keys are present, with the filler
                // appended instead of padding.
                if (LoadLookup)
                {
                    PreSortLen = StateSetupLookup(Perk._Sort.SortArrays);
                    StdSortLen = StateSetupLookup(Perk._Sort.SortArrays_Std);
                }

                // Read std reordered keys 
                if (Perk._Sort.SortArrays_Std.KeepKeyIndex)
                {
                    // The reorder block is recognised only by position: after both variable
                    // blocks, another start key is taken as a list of row numbers, each ended by
                    // eEndLine. KeepKeyIndex must already be set, for example by StateVarsRead;
                    // otherwise the block is not consumed here and the header read below takes it
                    // in.
                    if (sr.Peek() == Vars_Start_Key)
                    {
                        Perk._Sort.SortArrays_Std.Std_ReorderArray = new ArrayList();
                        StringBuilder sb0 = new StringBuilder();

                        sr.Read(); // skip over start key
                        sb0.Clear();

                        int ch = 0; // // read key until end separator
                        // The row numbers are kept as strings here and converted with
                        // Convert.ToInt32 when the standard lookup is built after the rows.
                        while (sr.Peek() != Vars_End_Key)
                        {
                            ch = sr.Read();
                            if (ch == Util.eEndLine)
                            {
                                Perk._Sort.SortArrays_Std.Std_ReorderArray.Add(sb0.ToString());
                                sb0.Clear();
                            }
                            else
                                sb0.Append(Convert.ToChar(ch));
                        }

                        // skip past end key char
                        sr.Read();
                    }
                }

                int read;

                // Read Fields (TABS)
                string textLine = null;
                int leftSide = 0;
                string rightSide = A();

                sb.Clear();
                read = 0;
                try
                {
                    // The header line runs up to the first eEndLine, which is consumed and not
                    // kept.
                    while (sr.Peek() >= 0)
                    {
                        read = sr.Read();
                        if (read == Util.eEndLine)
                            break;
                        sb.Append(Convert.ToChar(read));
                    }
                    textLine = sb.ToString();
                }
                catch
                {
                    return (iReturn);
                }

                // Splits the header on eEndField. A trailing separator adds no empty name: with A,
                // eEndField, B, eEndField the loop gives A and B, because a separator in the last
                // position is left out of the name. Two separators in a row give an empty name.
                // Each name has single quotes removed and is upper-cased.
                while (leftSide <= textLine.Length - 1)
                {
                    for (int iPosn = leftSide; iPosn <= textLine.Length - 1; iPosn++)
                    {
                        if (Convert.ToChar(textLine.Substring(iPosn, 1)) == Util.eEndField | iPosn == textLine.Length - 1)
                        {
                            // Indicates last character
                            if (iPosn == textLine.Length - 1)
                            {
                                if (Convert.ToChar(textLine.Substring(iPosn, 1)) == Util.eEndField)
                                    rightSide = textLine.Substring(leftSide, iPosn - leftSide);
                                else
                                    rightSide = textLine.Substring(leftSide, iPosn - leftSide + 1);
                            }
                            else
                            {
                                rightSide = textLine.Substring(leftSide, iPosn - leftSide);
                            }

                            leftSide = iPosn + 1;
                            break;
                        }// if
                    }// For
                    Util.InternalRemoveSingleQuotes(ref rightSide);
                    FieldNames.Add(rightSide.ToUpper());
                }

                //---------------------

                // Make row read array
                ArrayList readIndex = new ArrayList();
                for (int i = 0; i < Perk._Setup.FieldMap.DbFields.Count; i++)
                    readIndex.Add(0);

                // Make field index array
                ArrayList fieldNums = new ArrayList();

                // create and clear row
                ArrayList fieldNames = new ArrayList();
                // fieldNums is indexed by column position in the file and holds the DbFields index
                // that column fills, or -1 for a column the field map does not contain. This is
                // the reverse of TabRead_V1, where fieldNums is indexed by field map position.
                for (int i = 0; i < FieldNames.Count; i++)
                    fieldNums.Add(-1);

                // Names are compared upper-cased, so header case does not matter. If a name
                // appears twice in the header, only the first such column is mapped; the later one
                // keeps -1 and is skipped.
                for (int i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
                {
                    fieldNames.Add(A());
                    string translated = Perk._Setup.FieldMap.DbFields[i].ToString().ToUpper();

                    for (int iFieldNum = 0; iFieldNum <= FieldNames.Count - 1; iFieldNum++)
                    {
                        string leftString = FieldNames[iFieldNum].ToString().ToUpper();
                        if (leftString == translated)
                        {
                            fieldNums[iFieldNum] = i;
                            fieldNames[i] = leftString;  // same as translated(?)
                            readIndex[i] = -1;
                            break;
                        }
                    }// next iFieldNum

                }// for i

                // A field map entry with no column in the file leaves A() in fieldNames. That
                // throws unless Db_SkipFieldNotExist is set, in which case the field reads as A()
                // in every row.
                for (int i = 0; i <= fieldNames.Count - 1; i++)
                {
                    if ((string)fieldNames[i] == A())
                    {
                        if (!Perk.Pk.Db_SkipFieldNotExist)
                        {
                            throw new Exception(k());
                        }
                    }
                }// next i
                //---------------------

                if (!Perk._IO._AppendRead)
                    Perk.DataHolder = new ArrayList();

                read = 0;
                sb.Clear();

                int fieldPosition = 0;
                ArrayList dFields = new ArrayList();
                // Padding source for fixed-length lookup keys, up to 99 spaces.
                string spaces = new string(' ', 99);

                // Reads the row data one character at a time. Characters build up in sb. eEndField
                // stores the value in its mapped slot and moves to the next column, and eEndLine
                // stores the finished row and starts a new one. A row is stored only when its
                // eEndLine is read, so the empty row prepared after the last eEndLine is dropped
                // at end of stream.
                while (true)
                {
                    if (sr.EndOfStream)
                        break;

                    char c = (char)sr.Read();

                    // The first character prepares the first empty row. After that a new row
                    // starts after each end-of-line.
                    if (dFields.Count == 0 || c == Util.eEndLine)
                    {
                        if (dFields.Count > 0)
                        {
                            // The row list is stored by reference. A new list is created below for
                            // the next row instead of clearing this one, so stored rows are not
                            // overwritten.
                            Perk.DataHolder.Add(dFields);

                            // Check state variable index optimization
                            if (PreSortLen > -2)
                            {
                                // Builds one lookup key per stored row from the index sort field.
                                // With PreSortLen 5, a value AB becomes AB plus three spaces and
                                // ABCDEFG becomes ABCDE; with a length of 0 or less, Sort_Filler
                                // is appended instead. Keys are upper-cased unless the sort is
                                // case-sensitive, so LookupArray holds one key per row read in
                                // this call, in the same order.
                                string key = dFields[(int)Perk._Sort.SortArrays.SortFieldNums[0]].ToString();
                                if (PreSortLen > 0)
                                {
                                    if (key.Length < PreSortLen)
                                        key = key + spaces.Substring(0, PreSortLen - key.Length);
                                    else if (key.Length > PreSortLen)
                                        key = key.Substring(0, PreSortLen);
                                }
                                else
                                    key += Perk_Vars.Sort_Filler;

                                if (!Perk._Sort.SortArrays.CaseSensitive)
                                    key = key.ToUpper();

                                Perk._Sort.SortArrays.LookupArray.Add(key);
                            }
                        }

                        // clear row to read into
                        dFields = new ArrayList();
                        for (int i = 0; i < Perk._Setup.FieldMap.DbFields.Count; i++)
                            dFields.Add(A());

                        fieldPosition = 0;
                    }// if (fintRows

                    if (c == Util.eEndField)
                    {
                        // we've skipped this field, purge the value
                        if ((int)fieldNums[fieldPosition] == -1)
                            // skipping; don't save result
                            ;
                        else
                            // move translated char field into array
                            dFields[(int)fieldNums[fieldPosition]] = sb.ToString();

                        // fieldPosition counts the separators since the row began, so it is the
                        // file column index used with fieldNums.
                        fieldPosition++;
                        sb.Clear();

                        if (iReturn % 1000 == 0)
                        {
                            if (Perk.Pk.Db_Read_Cancel == true)
                            {
                                Perk.Pk.Db_Read_Cancel = false;
                                iReturn = -1;
                                return iReturn;
                            }
                        }

                        // The limit is compared with the rows stored so far; iReturn counts
                        // characters in this method.
                        if (Perk.Pk.Db_ReadMaxRecords > 0 && Perk.DataHolder.Count >= Perk.Pk.Db_ReadMaxRecords)
                        {
                            break;
                        }
                    }// EndField

                    if (c != Util.eEndLine && c != Util.eEndField)
                    {
                        iReturn++;
                        sb.Append(c);

                        // test if we're at the end of the read
                        if (_MergedTable != null)
                        {
                            // The marker is checked only when the buffer holds exactly four
                            // characters, so it is found only at the start of a value. TabWriteV2
                            // writes it right after a merged table's last eEndLine, when the
                            // buffer is empty after the row's last separator. Reading stops there
                            // and leaves the stream at the next table.
                            if (sb.Length == 4)
                                if (sb[0] == Merged1 && sb[1] == Merged2 &&
                                    sb[2] == Merged3 && sb[3] == Merged4)
                                    break;
                        }
                    }
                }// Do File

                // Publishes the index lookup on Perk. When LoadLookup was false, this is whatever
                // list SortArrays already held.
                Perk.LookupArray = Perk._Sort.SortArrays.LookupArray;

                // build std lookup
                if (Perk._Sort.SortArrays_Std.Std_ReorderArray != null)
                {
                    // Rebuilds the standard view in its saved order. Each number in
                    // Std_ReorderArray is a DataHolder position, and Std_DataHolder receives that
                    // same row object, so both lists share rows. For example, reorder numbers 2,
                    // 0, 1 put the third, first and second rows into Std_DataHolder in that order,
                    // and the keys are built from the standard sort field.
                    Perk.Std_DataHolder = new ArrayList();
                    Perk._Sort.SortArrays_Std.LookupArray = new ArrayList();
                    for (int i = 0; i < Perk._Sort.SortArrays_Std.Std_ReorderArray.Count; i++)
                    {
                        int j = Convert.ToInt32(Perk._Sort.SortArrays_Std.Std_ReorderArray[i]);
                        Perk.Std_DataHolder.Add(Perk.DataHolder[j]);

                        dFields = (ArrayList)Perk.DataHolder[j];
                        string key = dFields[(int)Perk._Sort.SortArrays_Std.SortFieldNums[0]].ToString();
                        // Keys are padded or cut to StdSortLen the same way as the index keys.
                        // When StdSortLen is -2 because LoadLookup was false, Sort_Filler is
                        // appended instead.
                        if (StdSortLen > 0)
                        {
                            if (key.Length < StdSortLen)
                                key = key + spaces.Substring(0, StdSortLen - key.Length);
                            else if (key.Length > StdSortLen)
                                key = key.Substring(0, StdSortLen);
                        }
                        else
                            key += Perk_Vars.Sort_Filler;

                        if (!Perk._Sort.SortArrays_Std.CaseSensitive)
                            key = key.ToUpper();

                        Perk._Sort.SortArrays_Std.LookupArray.Add(key);
                    }

                    Perk.Std_LookupArray = Perk._Sort.SortArrays_Std.LookupArray;
                }

                // we have to make the ref variable good
                if (_MergedTable != null)
                {
                    // The merged table gets the same list object, so rows read here are visible
                    // through it, and later merged writes read from it.
                    _MergedTable.DataHolder = Perk.DataHolder;
                }

                if (_MergedTable != null)
                    MergedInitialized = true;
            }
            catch
            {
            }
            finally
            {
                // Only non-merged reads close their streams here. In merged mode they stay open
                // for the next table until MergeClose or Dispose releases them.
                if (_MergedTable == null)
                {
                    if (fs != null)
                    {
                        fs.Dispose();
                        fs = null;
                    }
                    if (sr != null)
                    {
                        sr.Close();
                        sr.Dispose();
                        sr = null;
                    }
                }
            }

            // End of Merge read or actually the whole file
            return Perk.DataHolder.Count;
        }// READV2

        //========================================================================
        /// <summary>
        /// Open the database file
        /// </summary>
        internal int TabRead_V1()
        {
            // Reads TAB_V1, CSV, TEXT and TEXT_BYLINE into DataHolder. TAB_V1 and CSV start with a
            // header line; the two TEXT formats have none, and each line becomes a one-field row.
            // Uncompressed files are read through _Reader and compressed ones through sr. The
            // result is the row total in DataHolder, or -1 when a cancel request was seen.
            if (MergedInitialized == false)
            {
                fs = null;
                gz = null;
                sr = null;
            }

            int iReturn = 0;
            try
            {
                // Compression is allowed only for TAB_V1. The code below depends on this when it
                // reads CSV and TEXT_BYLINE lines through _Reader.ReadLine.
                if (Perk.Pk.Db_UseCompression)
                    if (Perk.Pk.Db_DBFormat != PerkDb.Perk.DbFormat.TAB_V1)
                        throw new InvalidOperationException(L());

                //----------------------------
                // Open on demand.
                ArrayList FieldNames = new ArrayList();

                if (MergedInitialized == false)
                {
                    if (!File.Exists(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName))
                        throw new InvalidOperationException(j() + Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName + K());
                }

                // The open logic matches TabReadV2: compressed input reuses the open chain in a
                // continued merged read and is otherwise opened anew.
                if (Perk.Pk.Db_UseCompression)
                {
                    if (MergedInitialized == false || _Read_IsMerged == false)
                    {
                        try
                        {
                            fs = new FileStream(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName,
                                FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                        }
                        catch
                        { }

                        gz = new GZipStream(fs, CompressionMode.Decompress);
                        sr = new StreamReader(gz);
                    }
                }
                else
                {
                    _Reader = new StreamReader(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName);
                }

                if (_MergedTable != null)
                    Perk._Setup = _MergedTable._Setup;

                string textLine = null;
                int leftSide = 0;
                string rightSide = A();
                switch (Perk.Pk.Db_DBFormat)
                {
                    case PerkDb.Perk.DbFormat.TAB_V1:
                        StringBuilder sb = new StringBuilder(99);
                        int read = 0;
                        // The TAB_V1 header runs up to fintLine_V1, which is consumed. The two
                        // loops differ only in which reader was opened above.
                        if (Perk.Pk.Db_UseCompression)
                        {
                            try
                            {
                                while (sr.Peek() >= 0)
                                {
                                    read = sr.Read();
                                    if (read == Util.fintLine_V1)
                                        break;
                                    sb.Append(Convert.ToChar(read));
                                }
                                textLine = sb.ToString();
                            }
                            catch
                            {
                                return (iReturn);
                            }
                        }
                        else
                        {
                            while (_Reader.Peek() >= 0)
                            {
                                read = _Reader.Read();
                                if (read == Util.fintLine_V1)
                                    break;
                                sb.Append(Convert.ToChar(read));
                            }
                            textLine = sb.ToString();
                        }

                        // Splits on foField_V1, compared as a one-character string. As in
                        // TabReadV2, a trailing separator adds no empty name, and each name is
                        // upper-cased after single quotes are removed.
                        while (leftSide <= textLine.Length - 1)
                        {
                            for (int iPosn = leftSide; iPosn <= textLine.Length - 1; iPosn++)
                            {
                                if (textLine.Substring(iPosn, 1) == Util.foField_V1 | iPosn == textLine.Length - 1)
                                {
                                    // Indicates last character
                                    if (iPosn == textLine.Length - 1)
                                    {
                                        if (textLine.Substring(iPosn, 1) == Util.foField_V1)
                                            rightSide = textLine.Substring(leftSide, iPosn - leftSide);
                                        else
                                            rightSide = textLine.Substring(leftSide, iPosn - leftSide + 1);
                                    }
                                    else
                                    {
                                        rightSide = textLine.Substring(leftSide, iPosn - leftSide);
                                    }
                                    leftSide = iPosn + 1;
                                    break;
                                }// if
                            }// For
                            Util.InternalRemoveSingleQuotes(ref rightSide);
                            FieldNames.Add(rightSide.ToUpper());
                        }

                        // fill up to the number of database fields
                        if (Perk.Pk.Db_SkipFieldNotExist)
                        {
                            // With Db_SkipFieldNotExist, FieldNames is padded with A() entries up
                            // to the field map size, so the short-row check and row padding below
                            // expect at least that many columns.
                            while (FieldNames.Count < Perk._Setup.FieldMap.DbFields.Count)
                            {
                                FieldNames.Add(A());
                            }
                        }
                        break;
                    case PerkDb.Perk.DbFormat.CSV:
                        // A CSV header is one physical line. The quote character l() toggles
                        // quoteState, so a separator M() inside quotes does not split a name.
                        // Util.InternalRemoveSingleQuotes and Util.RemoveDoubleQuotes are applied
                        // to each name before it is upper-cased.
                        textLine = _Reader.ReadLine();
                        while (leftSide <= textLine.Length - 1)
                        {
                            bool quoteState = false;
                            for (int iPosn = leftSide; iPosn <= textLine.Length - 1; iPosn++)
                            {
                                if (textLine.Substring(iPosn, 1) == ba.bb.l())
                                    quoteState = !quoteState;

                                if (textLine.Substring(iPosn, 1) == ba.bb.M() & quoteState == false |
                                    iPosn == textLine.Length - 1)
                                {
                                    // Indicates last character
                                    if (iPosn == textLine.Length - 1)
                                    {
                                        if (textLine.Substring(iPosn, 1) == ba.bb.M())
                                            rightSide = textLine.Substring(leftSide, iPosn - leftSide);
                                        else
                                            rightSide = textLine.Substring(leftSide, iPosn - leftSide + 1);
                                    }
                                    else
                                    {
                                        rightSide = textLine.Substring(leftSide, iPosn - leftSide);
                                    }
                                    leftSide = iPosn + 1;
                                    break;
                                }// if
                            }// For
                            Util.InternalRemoveSingleQuotes(ref rightSide);
                            Util.RemoveDoubleQuotes(ref rightSide);
                            FieldNames.Add(rightSide.ToUpper());
                        }

                        // fill up to the number of database fields
                        if (Perk.Pk.Db_SkipFieldNotExist)
                        {
                            while (FieldNames.Count < Perk._Setup.FieldMap.DbFields.Count)
                            {
                                FieldNames.Add(A());
                            }
                        }
                        break;
                }

                // Make field found array
                ArrayList fieldFound = new ArrayList();

                // Make field index array
                ArrayList fieldNums = new ArrayList();
                // CSV and the TEXT formats map columns by position: field map entry i takes column
                // i, and header names are not checked. Only TAB_V1 matches header names.
                switch (Perk.Pk.Db_DBFormat)
                {
                    case PerkDb.Perk.DbFormat.CSV:
                    case PerkDb.Perk.DbFormat.TEXT:
                    case PerkDb.Perk.DbFormat.TEXT_BYLINE:
                        for (int i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
                            fieldNums.Add(i);
                        break;
                    default:
                        // For TAB_V1, fieldNums is indexed by field map position and holds the
                        // file column that supplies each field. Columns are found by
                        // case-insensitive name match, and the first matching column wins.
                        bool ResetReadIndex = false;
                        // test for unknown fields
                        for (int i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
                        {
                            string fieldName = Perk._Setup.FieldMap.DbFields[i].ToString();
                            bool Found = false;

                            fieldFound.Add(A());
                            for (int k = 0; k <= FieldNames.Count - 1; k++)
                            {
                                string columnName = FieldNames[k].ToString();
                                if (fieldName.ToUpper() == columnName.ToUpper())
                                {
                                    fieldNums.Add(k);
                                    fieldFound[i] = m();
                                    Found = true;
                                    break;
                                }
                            }
                            if (!Found)
                            {
                                // A field missing from the header throws unless
                                // Db_SkipFieldNotExist is set. With the option set, a -1 entry is
                                // added only while fieldNums is shorter than FieldNames, and
                                // ResetReadIndex records that this happened.
                                if (!Perk.Pk.Db_SkipFieldNotExist)
                                {
                                    throw new Exception(N() + Perk._Setup.FieldMap.DbFields[i].ToString() + n());
                                }
                                else
                                {
                                    if (fieldNums.Count < FieldNames.Count)
                                    {
                                        fieldNums.Add(-1);
                                        ResetReadIndex = true;
                                    }
                                }
                            }
                        }

                        // fieldFound marks each matched field with m(). Any unmatched field throws
                        // here unless ResetReadIndex was set above. So with Db_SkipFieldNotExist,
                        // a missing field passes only when a -1 slot was added for it or for an
                        // earlier missing field.
                        for (int i = 0; i <= fieldFound.Count - 1; i++)
                        {
                            string foundMark = fieldFound[i].ToString();
                            if (string.IsNullOrEmpty(foundMark) & ResetReadIndex == false)
                            {
                                throw new InvalidOperationException(O() + Perk._Setup.FieldMap.DbFields[i].ToString() + o());
                            }
                        }
                        break;
                }

                int tabReadPosn = 0;
                // As in TabReadV2, an append read keeps the rows already loaded and adds the new
                // ones after them.
                if (!Perk._IO._AppendRead)
                    Perk.DataHolder = new ArrayList();

                // One pass per stored row. Each pass reads one line from the open reader, splits
                // it (joining more lines if the row is short or a quote is still open), and maps
                // the pieces into a new DFields list.
                while (true)
                {
                    if (Perk.Pk.Db_UseCompression)
                    {
                        if (sr.EndOfStream)
                            break;
                        StringBuilder sb = new StringBuilder(99);
                        int read = 0;
                        // A compressed line ends at fintLine_V1, which is consumed. The buffer
                        // check stops as soon as the first four characters of a line form the V1
                        // marker, and the test below then ends the table in merged mode.
                        while (sr.Peek() >= 0)
                        {
                            read = sr.Read();
                            if (read == Util.fintLine_V1)
                                break;
                            sb.Append(Convert.ToChar(read));
                            // test if we're at the end of the read
                            if (sb.Length == 4)
                                if (sb[0] == Merged1_V1 && sb[1] == Merged2_V1 &&
                                    sb[2] == Merged3_V1 && sb[3] == Merged4_V1)
                                    break;
                        }
                        textLine = sb.ToString();

                        tabReadPosn++;

                        // A line made only of the marker ends this table. Shorter lines, such as
                        // an empty row, are data.
                        if (_MergedTable != null)
                            if (textLine.Length >= 4 && textLine[0] == Merged1_V1 && textLine[1] == Merged2_V1 &&
                                textLine[2] == Merged3_V1 && textLine[3] == Merged4_V1)
                                break;
                    }
                    else
                    {
                        if (_Reader.EndOfStream)
                            break;
                        StringBuilder sb = new StringBuilder(99);
                        // TEXT_BYLINE and CSV use ReadLine, which ends at a carriage return, a
                        // line feed or both. TEXT and TAB_V1 read up to fintLine_V1 instead.
                        if (Perk.Pk.Db_DBFormat == PerkDb.Perk.DbFormat.TEXT_BYLINE ||
                            Perk.Pk.Db_DBFormat == PerkDb.Perk.DbFormat.CSV)
                        {
                            textLine = _Reader.ReadLine();
                        }
                        else
                        {
                            int read = 0;
                            while (_Reader.Peek() >= 0)
                            {
                                read = _Reader.Read();
                                if (read == Util.fintLine_V1)
                                    break;
                                sb.Append(Convert.ToChar(read));
                            }
                            textLine = sb.ToString();
                            tabReadPosn++;
                        }
                    }	// if !Perk.Pk.Db_UseCompression

                    // Limits how many extra lines a short TAB_V1 row may pull in. After 50 joins
                    // the row is accepted and padded.
                    int count = 0;

                    ArrayList fieldHolder = null;
                    // Runs once per row unless a short TAB_V1 row sends it round again; every
                    // other path reaches the break after the values are mapped.
                    while (true)
                    {
                        switch (Perk.Pk.Db_DBFormat)
                        {
                            case PerkDb.Perk.DbFormat.TEXT:
                            case PerkDb.Perk.DbFormat.TEXT_BYLINE:
                                // The TEXT formats store the whole line as the only field.
                                fieldHolder = new ArrayList { textLine };
                                break;
                            default:
                                int foPosition = -1;
                                switch (Perk.Pk.Db_DBFormat)
                                {
                                    case PerkDb.Perk.DbFormat.TAB_V1:
                                        fieldHolder = new ArrayList();
                                        // Walks the line and emits one value per foField_V1: the
                                        // text since the previous separator, or A() when the
                                        // separator comes first on the line or right after another
                                        // one. For example, with the separator written as |, the
                                        // line a||c| gives a, A(), c. Text after the last
                                        // separator is added afterwards as one more value.
                                        for (int iPosn = 0; iPosn <= textLine.Length - 1; iPosn++)
                                        {
                                            if (textLine.Substring(iPosn, 1) == Util.foField_V1)  //boundary field_end
                                            {
                                                if (iPosn == 0)
                                                    fieldHolder.Add(A());
                                                else if (iPosn > 0 && textLine.Substring(iPosn - 1, 1) == Util.foField_V1)
                                                    fieldHolder.Add(A());
                                                else
                                                    fieldHolder.Add(textLine.Substring(foPosition + 1, iPosn - foPosition - 1));
                                                foPosition = iPosn;
                                            }// if
                                        }// For

                                        // check for short row
                                        if (fieldHolder.Count < FieldNames.Count - 1)
                                        {
                                            // A row with fewer than FieldNames.Count - 1 separated
                                            // values is taken to continue on the next line. That
                                            // line is appended without its line character, and the
                                            // split runs again. For example, with five header
                                            // names a row needs at least four separated values.
                                            if (Perk.Pk.Db_UseCompression)
                                            {
                                                StringBuilder sb = new StringBuilder(99);
                                                int read = 0;
                                                while (sr.Peek() >= 0)
                                                {
                                                    read = sr.Read();
                                                    if (read == Util.fintLine_V1)
                                                        break;
                                                    if (sb.Length == 4)
                                                        if (sb[0] == Merged1_V1 && sb[1] == Merged2_V1 &&
                                                            sb[2] == Merged3_V1 && sb[3] == Merged4_V1)
                                                            break;
                                                    sb.Append(Convert.ToChar(read));
                                                }
                                                textLine = textLine + sb.ToString();
                                            }
                                            else
                                            {
                                                StringBuilder sb = new StringBuilder(99);
                                                int read = 0;
                                                while (_Reader.Peek() >= 0)
                                                {
                                                    read = _Reader.Read();
                                                    if (read == Util.fintLine_V1)
                                                        break;
                                                    sb.Append(Convert.ToChar(read));
                                                }
                                                textLine = textLine + sb.ToString();
                                            }

                                            if (count < 50)
                                            {
                                                count++;
                                                continue;
                                            }
                                        }

                                        // Text after the last separator becomes the final value. A
                                        // line that ends with a separator adds nothing here.
                                        if (foPosition < textLine.Length - 1)
                                        {
                                            if (textLine.Substring(foPosition + 1, 1) != Util.foField_V1)
                                                fieldHolder.Add(textLine.Substring(foPosition + 1, textLine.Length - 1 - foPosition));
                                        }

                                        // pad short row
                                        for (int i = fieldHolder.Count; i <= FieldNames.Count - 1; i++)
                                            fieldHolder.Add(A());
                                        break;
                                    case PerkDb.Perk.DbFormat.CSV:
                                        fieldHolder = new ArrayList();
                                        bool reparse = true;
                                        // CSV values are split like the header, on M() outside
                                        // quotes toggled by l(). When a line ends with a quote
                                        // still open, the next line is appended and the whole line
                                        // is split again from the start, so a quoted value can
                                        // span lines.
                                        while (reparse)
                                        {
                                            reparse = false;
                                            bool quoteState = false;
                                            leftSide = 0;
                                            while (leftSide <= textLine.Length - 1)
                                            {
                                                quoteState = false;
                                                for (int iPosn = leftSide; iPosn <= textLine.Length - 1; iPosn++)
                                                {
                                                    if (textLine.Substring(iPosn, 1) == ba.bb.l())
                                                        quoteState = !quoteState;

                                                    if (textLine.Substring(iPosn, 1) == ba.bb.M() & quoteState == false |
                                                        iPosn == textLine.Length - 1)
                                                    {
                                                        // last char but ending in quoted='"'; treat as open quote
                                                        if (iPosn == textLine.Length - 1 && quoteState == true)
                                                        {
                                                            int lineLength = textLine.Length;
                                                            if (Perk.Pk.Db_UseCompression)
                                                            {
                                                                StringBuilder sb = new StringBuilder(99);
                                                                int read = 0;
                                                                while (sr.Peek() >= 0)
                                                                {
                                                                    read = sr.Read();
                                                                    if (read == Util.fintLine_V1)
                                                                        break;
                                                                    if (sb.Length == 4)
                                                                        if (sb[0] == Merged1_V1 && sb[1] == Merged2_V1 &&
                                                                            sb[2] == Merged3_V1 && sb[3] == Merged4_V1)
                                                                            break;
                                                                    sb.Append(Convert.ToChar(read));
                                                                }
                                                                textLine = textLine + sb.ToString();
                                                            }
                                                            else
                                                            {
                                                                StringBuilder sb = new StringBuilder(99);
                                                                int read = 0;
                                                                while (_Reader.Peek() >= 0)
                                                                {
                                                                    read = _Reader.Read();
                                                                    if (read == Util.fintLine_V1)
                                                                        break;
                                                                    sb.Append(Convert.ToChar(read));
                                                                }
                                                                textLine = textLine + sb.ToString();
                                                            }

                                                            // The line is split again only if something was
                                                            // appended. At end of input nothing is added, so the
                                                            // open quote is accepted, the value is taken as it
                                                            // stands, and the loop cannot repeat without end.
                                                            if (textLine.Length > lineLength)
                                                            {
                                                                fieldHolder = new ArrayList();
                                                                reparse = true;
                                                                break;
                                                            }
                                                        }

                                                        // Indicates last character
                                                        if (iPosn == textLine.Length - 1)
                                                        {
                                                            if (textLine.Substring(iPosn, 1) == ba.bb.M())
                                                                rightSide = textLine.Substring(leftSide, iPosn - leftSide);
                                                            else
                                                                rightSide = textLine.Substring(leftSide, iPosn - leftSide + 1);

                                                        }
                                                        else
                                                        {
                                                            rightSide = textLine.Substring(leftSide, iPosn - leftSide);
                                                        }
                                                        leftSide = iPosn + 1;
                                                        break;
                                                    }// if
                                                }// For

                                                if (reparse)
                                                    break;

                                                // A value that starts with l() loses its first and
                                                // last characters before Util.RemoveDoubleQuotes
                                                // runs.
                                                if (rightSide.Length > 1)
                                                {
                                                    if (rightSide.Substring(0, 1) == ba.bb.l())
                                                    {
                                                        rightSide = rightSide.Substring(1, rightSide.Length - 2);
                                                    }
                                                }
                                                Util.RemoveDoubleQuotes(ref rightSide);
                                                fieldHolder.Add(rightSide);
                                            }
                                        }
                                        break;
                                }
                                break;
                        }

                        // We have all parts, now test for too few parts
                        Perk.DFields = new ArrayList();
                        for (int i = 0; i <= fieldNums.Count - 1; i++)
                            Perk.DFields.Add(A());

                        if (fieldHolder != null)
                        {
                            // DFields has one slot per fieldNums entry and is filled in field map
                            // order: slot i gets the value in column fieldNums[i]. A -1 entry, or
                            // a column past the end of fieldHolder, leaves A() in the slot. For
                            // CSV and TEXT, fieldNums is 0, 1, 2 and so on, so values are copied
                            // by position, and a TEXT row fills only slot 0.
                            for (int index = 0; index <= fieldNums.Count - 1; index++)
                            {
                                try
                                {
                                    if (Convert.ToInt32(fieldNums[index]) > -1)
                                    {
                                        int insertIndex = Convert.ToInt32(fieldNums[index]);
                                        if (insertIndex < fieldHolder.Count)
                                            Perk.DFields[index] = fieldHolder[insertIndex].ToString();
                                    }
                                }
                                catch
                                {
                                    int V = 2;
                                    V = Convert.ToInt32(V.ToString(ba.bb.Q()));
                                    throw new InvalidDataException(P() + Perk.Pk.Db_PathName + p() + iReturn.ToString() + V.ToString() + q() +
                                        Perk._Setup.FieldMap.DbFields[index].ToString() + R());
                                }
                            }// next ii
                        }
                        break;
                    }//Do while true

                    // Perk.DFields is a new list for each row, so each DataHolder entry is a
                    // separate list, and Perk.DFields is left pointing at the last row stored.
                    Perk.DataHolder.Add(Perk.DFields);

                    iReturn++;

                    // Here iReturn counts rows, so the cancel flag is checked every 1000 rows. A
                    // cancel clears the flag and returns -1, and the rows read so far stay in
                    // DataHolder. The finally block still closes the reader of a non-merged read.
                    if (iReturn % 1000 == 0)
                    {
                        if (Perk.Pk.Db_Read_Cancel == true)
                        {
                            Perk.Pk.Db_Read_Cancel = false;
                            iReturn = -1;
                            return iReturn;
                        }
                    }

                    // A Db_ReadMaxRecords of 0 or less means no limit. The check runs after the
                    // row has been stored and counted.
                    if (Perk.Pk.Db_ReadMaxRecords > 0 && iReturn > Perk.Pk.Db_ReadMaxRecords)
                    {
                        break;
                    }
                    if (Perk.Pk.Db_SkipFieldNotExist)
                    {
                        while (fieldHolder.Count < Perk._Setup.FieldMap.DbFields.Count)
                        {
                            fieldHolder.Add(A());
                        }
                    }
                }// do while true

                // In merged mode the merged table gets the same DataHolder object and the reader
                // stays open. Otherwise the reader is closed here, and the finally block closes
                // anything an exception left open.
                if (_MergedTable != null)
                {
                    _MergedTable.DataHolder = Perk.DataHolder;
                }
                else
                {
                    if (Perk.Pk.Db_UseCompression)
                    {
                        sr.Close();
                        sr.Dispose();
                        sr = null;
                    }
                    else
                    {
                        _Reader.Close();
                        _Reader.Dispose();
                        _Reader = null;
                    }
                }

                // The result is the total in DataHolder. After an append read that includes rows
                // loaded by earlier calls, not only this file's rows.
                iReturn = Perk.DataHolder.Count;

                if (_MergedTable != null)
                    MergedInitialized = true;
            }
            catch
            {
            }
            finally
            {
                if (_MergedTable == null)
                {
                    if (fs != null)
                    {
                        fs.Dispose();
                        fs = null;
                    }
                    if (sr != null)
                    {
                        sr.Close();
                        sr.Dispose();
                        sr = null;
                    }
                    if (_Reader != null)
                    {
                        _Reader.Dispose();
                        _Reader = null;
                    }
                }
            }
            // End of Merge read or actually the whole file
            return iReturn;
        }// READ_V1

        //========================================================================
        /// <summary>
        /// Write the updagted database
        /// </summary>
        internal int WriteDB()
        {
            int iReturn = -1;
            try
            {
                // A database flagged as merged in Perk._Vars can only be written as TAB_V1. The
                // exception is caught, and the method returns -1, as it does for a format with no
                // case below; 0 means the writer finished.
                if (Perk._Vars._Db_IsMergedDatabase & Perk.Pk.Db_DBFormat != PerkDb.Perk.DbFormat.TAB_V1)
                    throw new InvalidOperationException(r());

                switch (Perk.Pk.Db_DBFormat)
                {
                    case PerkDb.Perk.DbFormat.CSV: iReturn = TabWriteCSV(); break;
                    case PerkDb.Perk.DbFormat.TEXT:
                    case PerkDb.Perk.DbFormat.TEXT_BYLINE:
                    case PerkDb.Perk.DbFormat.TAB_V1: iReturn = TabWriteV1(); break;
                    case PerkDb.Perk.DbFormat.TAB: iReturn = TabWriteV2(); break;
                }
            }
            catch { }
            return iReturn;
        }
        //========================================================================
        /// <summary>
        /// Write vars of compressed file values
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="varNames"></param>
        /// <param name="varValues"></param>
        private void TabWriteV2_Vars(StreamWriter sw, ArrayList varNames, ArrayList varValues)
        {
            // Start+keysize+key+valuesize+value+End
            // Start char
            sw.Write(Vars_Start_Key);

            // first is name of state variable
            string sVars = A();
            // Writes one record per variable in the layout ReadVariables expects: key length
            // formatted with S(), the key, value length formatted with t(), the value.
            // ReadVariables reads exactly two and five characters for these lengths, so those
            // formats must give those widths. A value longer than 99999 characters throws after
            // the start key and earlier records are already in the stream.
            for (int i = 0; i < varNames.Count; i++)
            {
                // 2 bytes 99 state vars
                sVars = varNames[i].ToString().Length.ToString(S());
                sVars = sVars + varNames[i].ToString();
                if (varValues[i].ToString().Length > 99999)
                    throw new Exception(s() + varNames[i].ToString() + T());
                sVars = sVars + varValues[i].ToString().Length.ToString(t());
                sVars = sVars + varValues[i].ToString();

                sw.Write(sVars);
            }

            // End char
            sw.Write(Vars_End_Key);
        }// TabWrite_Vars()

        //========================================================================
        /// <summary>
        /// Write the updagted database
        /// </summary>
        internal int TabWriteV2()
        {
            // Writes the TAB layout that TabReadV2 reads: state variables block, user variables
            // block, optional reorder-key block, a header of field names, then each row. Returns 0
            // when everything was written, and -1 when the old file could not be deleted or an
            // exception occurred.
            int iReturn = -1;
            try
            {
                // Merged tables are always written compressed. This sets the shared
                // Db_UseCompression setting, and it stays set after the call.
                if (_MergedTable != null)
                    Perk.Pk.Db_UseCompression = true;

                // create the save area
                bool Continue = true;
                // A continued merged write must not delete the file, because earlier tables are
                // already in it.
                if (MergedInitialized == true && _Read_IsMerged == true)
                    Continue = false;

                if (Continue == true)
                {
                    if (File.Exists(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName))
                    {
                        try
                        {
                            // If the old file cannot be deleted, the write gives up with -1 before
                            // anything is opened.
                            File.Delete(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName);
                        }
                        catch
                        {
                            return -1;
                        }
                    }
                }

                try
                {
                    // In merged mode Perk takes the merged table's field map and variable lists by
                    // reference, so the variables written below are that table's.
                    if (_MergedTable != null)
                    {
                        Perk._Setup = _MergedTable._Setup;
                        Perk.StateVariables = _MergedTable.StateVariables;
                        Perk.StateVarValues = _MergedTable.StateVarValues;
                        Perk.UserVariables = _MergedTable.UserVariables;
                        Perk.UserVarValues = _MergedTable.UserVarValues;
                    }

                    if (Perk.Pk.Db_UseCompression)
                    {
                        // FileMode.Create creates the file or truncates an existing one. In a
                        // continued merged write the open sw is reused, and output follows the
                        // previous table's end marker.
                        if (MergedInitialized == false || _Read_IsMerged == false)
                        {
                            fs = new FileStream(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName, FileMode.Create);
                            gz = new GZipStream(fs, CompressionLevel.Optimal);
                            sw = new StreamWriter(gz);
                        }
                    }
                    else
                    {
                        sw = new StreamWriter(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName);
                    }

                    // StateVarsSave must run before the state block is written, so the block
                    // carries the current format, path, name and sort settings.
                    StateVarsSave();

                    // save vars
                    TabWriteV2_Vars(sw, Perk.StateVariables, Perk.StateVarValues);
                    // An empty user list still gets its start and end keys. TabReadV2 recognises
                    // blocks only by their order, so without this pair a reorder-key block that
                    // follows would be read as the user variables.
                    if (Perk.UserVariables.Count > 0)
                    {
                        TabWriteV2_Vars(sw, Perk.UserVariables, Perk.UserVarValues);
                    }
                    else
                    {
                        sw.Write(Vars_Start_Key);
                        sw.Write(Vars_End_Key);
                    }

                    // save reorder keys
                    if (Perk._Sort.SortArrays_Std.KeepKeyIndex &&
                        Perk._Sort.SortArrays_Std.Std_ReorderArray != null)
                    {
                        // Reorder keys are written only after a particular sort sequence: when two
                        // or more sorts have been performed, the last must be recorded as U() and
                        // the one before as u(). Otherwise the write throws with V(). The catch
                        // below then releases a non-merged write's streams through MergeClose, and
                        // -1 is returned.
                        if (Perk._Sort.TypeSortPerformed.Count >= 2 &&
                            (Perk._Sort.TypeSortPerformed[Perk._Sort.TypeSortPerformed.Count - 1].ToString() != U() ||
                            Perk._Sort.TypeSortPerformed[Perk._Sort.TypeSortPerformed.Count - 2].ToString() != u()))
                            throw new Exception(V());

                        // save reorder keys
                        sw.Write(Vars_Start_Key);

                        // Each row number is followed by eEndLine, which is how TabReadV2 splits
                        // the list back into entries.
                        for (int i = 0; i < Perk._Sort.SortArrays_Std.Std_ReorderArray.Count; i++)
                        {
                            sw.Write(Perk._Sort.SortArrays_Std.Std_ReorderArray[i].ToString() + Util.eEndLine);
                        }

                        sw.Write(Vars_End_Key);
                    }// save reorder keys

                    // build and save Headers
                    string readRow = A();
                    // Field map entries with an empty name are left out of the header and of every
                    // row, so the number of columns written is the number of named fields.
                    // TabReadV2 matches columns by name, so the reader's field map order does not
                    // have to match this one.
                    for (int i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
                    {
                        if (!string.IsNullOrEmpty(Perk._Setup.FieldMap.DbFields[i].ToString()))
                        {
                            readRow = readRow + Perk._Setup.FieldMap.DbFields[i].ToString() + Util.eEndField;
                        }
                    }
                    readRow = readRow + Util.eEndLine;
                    sw.Write(readRow);

                    int rows;

                    if (_MergedTable != null)
                    {
                        Perk.DataHolder = _MergedTable.DataHolder;
                    }

                    rows = Perk.DataHolder.Count;
                    // A Db_WriteMaxRecords above 0 caps the rows written. For example, with 500
                    // rows and a cap of 100, rows 0 to 99 are written and the rest stay in memory
                    // only.
                    if (Perk.Pk.Db_WriteMaxRecords > 0)
                    {
                        if (Perk.Pk.Db_WriteMaxRecords < Perk.DataHolder.Count)
                        {
                            rows = Perk.Pk.Db_WriteMaxRecords;
                        }
                    }

                    ArrayList fieldHolder = default;
                    readRow = A();
                    for (int i = 0; i <= rows - 1; i++)
                    {
                        // read next line
                        fieldHolder = (ArrayList)Perk.DataHolder[i];
                        try
                        {
                            readRow = A();

                            // Each row is written as a value plus eEndField for each named field,
                            // then eEndLine. A row list with no entries produces just eEndLine,
                            // which TabReadV2 reads back as a row of A() values.
                            for (int j = 0; j <= Perk._Setup.FieldMap.DbFields.Count - 1; j++)
                            {
                                if (fieldHolder.Count == 0)
                                {
                                    break; // skip read lines
                                }
                                // Only if not omitted
                                if (!string.IsNullOrEmpty(Perk._Setup.FieldMap.DbFields[j].ToString()))
                                {
                                    if (fieldHolder.Count > 0)
                                    {
                                        if (fieldHolder[j] != null)
                                        {
                                            // strip out separator field and boundary characters
                                            string fieldValue = fieldHolder[j].ToString();
                                            // Separator characters inside a value are replaced
                                            // with spaces so they cannot end the field or row
                                            // early when read back. The value in DataHolder is not
                                            // changed.
                                            if (fieldValue.IndexOf(Util.eEndField) >= 0)
                                                fieldValue = fieldValue.Replace(Util.eEndField, ' ');
                                            if (fieldValue.IndexOf(Util.eEndLine) >= 0)
                                                fieldValue = fieldValue.Replace(Util.eEndLine, ' ');

                                            readRow = readRow + fieldValue + Util.eEndField;
                                        }
                                        else
                                        {
                                            readRow = readRow + Util.eEndField;
                                        }
                                    }
                                    else
                                    {
                                        readRow = readRow + Util.eEndField;
                                    }
                                }
                            }
                            readRow = readRow + Util.eEndLine;
                            sw.Write(readRow);
                        }
                        catch
                        {
                        }
                    }

                    // The end marker is written only for compressed merged output, which covers
                    // every merged write since compression was forced above.
                    if (Perk.Pk.Db_UseCompression)
                    {
                        if (_MergedTable != null)
                        {
                            // add merge termination character on the way out
                            sw.Write(MergedEnd[0]);
                            sw.Write(MergedEnd[1]);
                            sw.Write(MergedEnd[2]);
                            sw.Write(MergedEnd[3]);
                        }
                    }

                    // A non-merged write closes sw, which flushes through gz to the file. A merged
                    // write leaves the chain open and sets MergedInitialized, so the next call
                    // continues in the same stream.
                    if (_MergedTable == null)
                    {
                        sw.Close();
                        sw.Dispose();
                        sw = null;
                    }
                    else
                    {
                        MergedInitialized = true;
                    }
                    iReturn = 0;
                }
                catch
                {
                    // A failed write releases its file; a merged write's streams are closed by
                    // Db_WriteMergeClose.
                    if (_MergedTable == null)
                        MergeClose();
                }
            }
            catch
            {
            }
            return iReturn;
        }// TabWriteV2()

        //========================================================================
        /// <summary>
        /// Write the updagted database
        /// </summary>
        internal int TabWriteV1()
        {
            // Writes TAB_V1, TEXT and TEXT_BYLINE. TAB_V1 gets a header plus rows made of values
            // each followed by foField_V1, with foLine_V1 after each row. TEXT writes each row's
            // first field with nothing added, and TEXT_BYLINE writes Perk.GetString(0) for each
            // row with WriteLine. Returns 0 on completion and -1 otherwise.
            int iReturn = -1;
            try
            {
                if (Perk.Pk.Db_UseCompression)
                    if (Perk.Pk.Db_DBFormat != PerkDb.Perk.DbFormat.TAB_V1)
                        throw new InvalidOperationException(L());

                // As in TabWriteV2, merged output forces compression on the shared setting.
                if (_MergedTable != null)
                    Perk.Pk.Db_UseCompression = true;

                // create the save area
                bool Continue = true;
                // A continued merged write keeps the file and goes on writing into the open
                // stream. Otherwise the old file is deleted first, and a failed delete does not
                // stop the write.
                if (MergedInitialized == true && _Read_IsMerged == true)
                    Continue = false;
                
                if (Continue)
                {
                    if (File.Exists(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName))
                    {
                        try
                        {
                            File.Delete(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName);
                        }
                        catch { }
                    }
                }

                try
                {
                    if (Perk.Pk.Db_UseCompression)
                    {
                        if (MergedInitialized == false || _Read_IsMerged == false)
                        {

                            fs = new FileStream(Perk.Pk.Db_PathName + v() + Perk.Pk.Db_FileName, FileMode.Create);
                            gz = new GZipStream(fs, CompressionMode.Compress);
                            sw = new StreamWriter(gz);
                        }
                    }
                    else
                    {
                        _Writer = new StreamWriter(Perk.Pk.Db_PathName + v() + Perk.Pk.Db_FileName, false);
                    }

                    string readRow = A();

                    if (_MergedTable != null)
                    {
                        Perk._Setup = _MergedTable._Setup;
                    }

                    // build and save Headers
                    if (Perk.Pk.Db_DBFormat != PerkDb.Perk.DbFormat.TEXT_BYLINE)
                    {
                        // The header is built for every format except TEXT_BYLINE but written only
                        // for TAB_V1. So TEXT output has no header line, which matches TabRead_V1
                        // reading no header for TEXT.
                        for (int i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
                        {
                            if (!string.IsNullOrEmpty(Perk._Setup.FieldMap.DbFields[i].ToString()))
                            {
                                readRow = readRow + Perk._Setup.FieldMap.DbFields[i].ToString() + Util.foField_V1;
                            }
                        }
                        readRow = readRow + Util.foLine_V1;
                        if (Perk.Pk.Db_DBFormat == PerkDb.Perk.DbFormat.TAB_V1)
                        {
                            if (Perk.Pk.Db_UseCompression)
                            {
                                sw.Write(readRow);
                            }
                            else
                            { _Writer.Write(readRow); }
                        }
                    }

                    int rows;

                    if (_MergedTable != null)
                    {
                        Perk.DataHolder = _MergedTable.DataHolder;
                    }

                    rows = Perk.DataHolder.Count;
                    if (Perk.Pk.Db_WriteMaxRecords > 0)
                    {
                        if (Perk.Pk.Db_WriteMaxRecords < Perk.DataHolder.Count)
                        {
                            rows = Perk.Pk.Db_WriteMaxRecords;
                        }
                    }
                    ArrayList fieldHolder = default;
                    readRow = A();
                    bool DBExceptionTrigger = true;
                    for (int i = 0; i <= rows - 1; i++)
                    {
                        // TEXT_BYLINE moves Perk.Index to each row in turn and writes the text
                        // Perk.GetString(0) returns as one line, through _Writer.
                        if (Perk.Pk.Db_DBFormat == PerkDb.Perk.DbFormat.TEXT_BYLINE)
                        {
                            Perk.Index = i;
                            readRow = Perk.GetString(0);
                            _Writer.WriteLine(readRow);
                        }
                        else
                        {
                            // read each line
                            fieldHolder = (ArrayList)Perk.DataHolder[i];
                            try
                            {
                                readRow = A();
                                DBExceptionTrigger = true;
                                switch (Perk.Pk.Db_DBFormat)
                                {
                                    case PerkDb.Perk.DbFormat.TAB_V1:
                                        // Each named field adds its value and a foField_V1, so a
                                        // row ends with a separator before foLine_V1. TabRead_V1
                                        // counts these separators in its short-row check.
                                        for (int j = 0; j <= Perk._Setup.FieldMap.DbFields.Count - 1; j++)
                                        {
                                            if (fieldHolder.Count == 0)
                                            {
                                                break; // field holder empty
                                            }
                                            if (!string.IsNullOrEmpty(Perk._Setup.FieldMap.DbFields[j].ToString()))
                                            {
                                                if (fieldHolder.Count > 0)
                                                {
                                                    if (fieldHolder[j] != null)
                                                    {
                                                        readRow = readRow + fieldHolder[j].ToString() + Util.foField_V1;
                                                    }
                                                    else
                                                    {
                                                        readRow = readRow + Util.foField_V1;
                                                    }
                                                }
                                                else
                                                {
                                                    readRow = readRow + Util.foField_V1;
                                                }
                                            }
                                        }
                                       
                                        readRow = readRow + Util.foLine_V1;
                                        break;
                                    case PerkDb.Perk.DbFormat.TEXT:
                                        // TEXT rows keep their text in the first slot, which is
                                        // where TabRead_V1 puts it.
                                        readRow = fieldHolder[0].ToString();
                                        break;
                                }

                                if (DBExceptionTrigger)
                                {
                                    if (Perk.Pk.Db_UseCompression)
                                    {
                                        sw.Write(readRow);
                                    }
                                    else
                                    { _Writer.Write(readRow); }
                                }// if
                            }
                            catch
                            {
                            }
                        }
                    }// For

                    // Merged compressed output ends with the V1 marker and stays open. Otherwise
                    // the writer is closed, which flushes all buffered text. The uncompressed
                    // writer is closed in either case.
                    if (Perk.Pk.Db_UseCompression)
                    {
                        if (_MergedTable != null)
                        {
                            // add merge termination character on the way out
                            sw.Write(Merged1_V1);
                            sw.Write(Merged2_V1);
                            sw.Write(Merged3_V1);
                            sw.Write(Merged4_V1);
                        }
                        else
                        {
                            sw.Close();
                            sw.Dispose();
                            sw = null;
                        }
                    }
                    else
                    {
                        _Writer.Close();
                        _Writer.Dispose();
                        _Writer = null;
                    }

                    if (_MergedTable != null)
                    {
                        MergedInitialized = true;
                    }
                    iReturn = 0;
                }
                catch
                {
                }
            }
            catch
            {
            }
            return iReturn;
        }// Write_V1()
        //========================================================================
        /// <summary>
        /// Write the updagted database
        /// </summary>
        internal int TabWriteCSV()
        {
            // Writes CSV: a header of named fields each followed by M() and ended by W(), then
            // each row the same way. It writes through _Writer without checking Db_UseCompression,
            // and returns 0 on completion or -1 otherwise.
            int iReturn = -1;
            try
            {
                // create the save area
                if (File.Exists(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName))
                {
                    try
                    {
                        File.Delete(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName);
                    }
                    catch { }
                }

                try
                {
                    _Writer = new StreamWriter(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName, false);

                    string readRow = A();

                    // build and save Headers
                    if (Perk.Pk.Db_DBFormat != PerkDb.Perk.DbFormat.TEXT_BYLINE)
                    {
                        for (int i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
                        {
                            if (!string.IsNullOrEmpty(Perk._Setup.FieldMap.DbFields[i].ToString()))
                            {
                                readRow = readRow + Perk._Setup.FieldMap.DbFields[i].ToString() + ba.bb.M();
                            }
                        }
                        readRow = readRow + ba.bb.W();
                        _Writer.Write(readRow);
                    }

                    int rows;

                    rows = Perk.DataHolder.Count;

                    ArrayList fieldHolder = default;

                    readRow = A();
                    for (int i = 0; i <= rows - 1; i++)
                    {
                        // read each line
                        fieldHolder = (ArrayList)Perk.DataHolder[i];
                        try
                        {
                            readRow = A();
                            switch (Perk.Pk.Db_DBFormat)
                            {
                                case PerkDb.Perk.DbFormat.CSV:
                                    // Every named field is followed by M(), including the last.
                                    // TabRead_V1's CSV split ignores a separator at the end of the
                                    // line, so reading back adds no empty value.
                                    for (int j = 0; j <= Perk._Setup.FieldMap.DbFields.Count - 1; j++)
                                    {
                                        if (fieldHolder.Count == 0)
                                        {
                                            break; // field holder empty
                                        }
                                        if (!string.IsNullOrEmpty(Perk._Setup.FieldMap.DbFields[j].ToString()))
                                        {
                                            if (fieldHolder.Count > 0)
                                            {
                                                if (fieldHolder[j] != null)
                                                {
                                                    // A value containing M() is wrapped in l() on each
                                                    // side, so a reader that splits only outside quotes,
                                                    // as TabRead_V1 does, keeps it whole. Values without
                                                    // M() are written unchanged.
                                                    string Check = fieldHolder[j].ToString();
                                                    if (Check.IndexOf(ba.bb.M()) >= 0)
                                                        Check = ba.bb.l() + Check + ba.bb.l();
                                                    readRow = readRow + Check + ba.bb.M();
                                                }
                                                else
                                                {
                                                    readRow = readRow + ba.bb.M();
                                                }
                                            }
                                            else
                                            {
                                                readRow = readRow + ba.bb.M();
                                            }
                                        }
                                    }

                                    // strip out separator field and boundary characters
                                    readRow = readRow + ba.bb.W();
                                    break;
                            }

                            _Writer.Write(readRow);

                        }
                        catch
                        {
                        }
                    }

                    _Writer.Close();
                    _Writer.Dispose();
                    _Writer = null;
                    iReturn = 0;
                }
                catch
                {
                }
            }
            catch
            {
            }
            return iReturn;
        }// WRITE_CSV()  
        //========================================================================
        /// <summary>
        /// Append compress file
        /// </summary>
        /// <returns></returns>
        internal int AppendCompressed()
        {
            // Writes the current DataHolder to the next free append file. It counts existing files
            // numbered from 0 up to the first gap, so with numbers 0 and 1 present the new file
            // gets number 2, and passes that number to TabWriteAppend through
            // Perk._Vars._Db_AppendCounter. Db_ReadAppended later reads these files after the base
            // file, and a successful full TAB_V1 Db_Write deletes them.
            int Records = 0;
            try
            {
                if (Perk.Pk.Db_DBFormat != PerkDb.Perk.DbFormat.TAB_V1)
                    throw new InvalidOperationException(w());

                bool Continue = true;
                int _Db_AppendCounter = 0;
                while (Continue)
                {
                    if (File.Exists(Perk.Pk.Db_PathName + g() + Perk.Pk.Db_FileName + H() + _Db_AppendCounter.ToString(h())))
                        _Db_AppendCounter++;
                    else
                        break;
                }
                Perk._Vars._Db_AppendCounter = _Db_AppendCounter;

                // Passes on TabWriteAppend's result: 0 when the file was written and -1 otherwise.
                Records = TabWriteAppend();
            }
            catch { }
            return (Records);
        }// AppendCompressed()

        //========================================================================
        internal int TabWriteAppend()
        {
            // Writes a compressed TAB_V1 file named by the base name, H() and the append counter
            // formatted with h(). It holds a header and the rows in DataHolder, capped by
            // Db_WriteMaxRecords. Uncompressed output is refused with X(), so _Writer is never
            // reached here, and FileMode.Create replaces a file with the same number if one
            // exists.
            int iReturn = -1;
            try
            {
                if (Perk.Pk.Db_UseCompression)
                    if (Perk.Pk.Db_DBFormat != PerkDb.Perk.DbFormat.TAB_V1)
                        throw new InvalidOperationException(L());
                // Forces TAB_V1 version write
                if (_MergedTable != null)
                    Perk.Pk.Db_UseCompression = true;

                // create the append file
                try
                {
                    if (Perk.Pk.Db_UseCompression)
                    {
                        fs = new FileStream(Perk.Pk.Db_PathName + g() +
                            Perk.Pk.Db_FileName + H() + Perk._Vars._Db_AppendCounter.ToString(h()), FileMode.Create);
                        gz = new GZipStream(fs, CompressionMode.Compress);
                        sw = new StreamWriter(gz);
                    }
                    else
                        throw new InvalidOperationException(X());

                    string readRow = A();

                    if (_MergedTable != null)
                    {
                        Perk._Setup = _MergedTable._Setup;
                    }

                    // build and save Headers
                    for (int i = 0; i <= Perk._Setup.FieldMap.DbFields.Count - 1; i++)
                    {
                        if (!string.IsNullOrEmpty(Perk._Setup.FieldMap.DbFields[i].ToString()))
                        {
                            readRow = readRow + Perk._Setup.FieldMap.DbFields[i].ToString() + Util.foField_V1;
                        }
                    }
                    readRow = readRow + Util.foLine_V1;
                    if (Perk.Pk.Db_DBFormat == PerkDb.Perk.DbFormat.TAB_V1)
                    {
                        if (Perk.Pk.Db_UseCompression)
                        {
                            sw.Write(readRow);
                        }
                        else
                        { _Writer.Write(readRow); }
                    }

                    int rows;

                    if (_MergedTable != null)
                    {
                        Perk.DataHolder = _MergedTable.DataHolder;
                    }

                    rows = Perk.DataHolder.Count;

                    if (Perk.Pk.Db_WriteMaxRecords > 0)
                    {
                        if (Perk.Pk.Db_WriteMaxRecords < Perk.DataHolder.Count)
                        {
                            rows = Perk.Pk.Db_WriteMaxRecords;
                        }
                    }

                    for (int i = 0; i <= rows - 1; i++)
                    {
                        // read each line
                        ArrayList fieldHolder = (ArrayList)Perk.DataHolder[i];
                        try
                        {
                            readRow = A();

                            bool Continue = true;

                            switch (Perk.Pk.Db_DBFormat)
                            {
                                case PerkDb.Perk.DbFormat.TAB_V1:
                                    for (int j = 0; j <= Perk._Setup.FieldMap.DbFields.Count - 1; j++)
                                    {
                                        if (!string.IsNullOrEmpty(Perk._Setup.FieldMap.DbFields[j].ToString()))
                                        {
                                            if (fieldHolder[j] != null)
                                            {
                                                // foField_V1 and foLine_V1 inside a value are
                                                // replaced with x(), so the value cannot end its
                                                // field or row early when TabRead_V1 reads the file
                                                // back.
                                                StringBuilder fh = new StringBuilder(fieldHolder[j].ToString());
                                                fh.Replace(Util.foField_V1, ba.bb.x());
                                                fh.Replace(Util.foLine_V1, ba.bb.x());
                                                readRow = readRow + fh.ToString() + Util.foField_V1;
                                                fh = null;
                                            }
                                            else
                                            {
                                                readRow = readRow + Util.foField_V1;
                                            }
                                        }
                                    }
                                    readRow = readRow + Util.foLine_V1;
                                    break;
                                case PerkDb.Perk.DbFormat.TEXT:
                                case PerkDb.Perk.DbFormat.TEXT_BYLINE:
                                    readRow = fieldHolder[0].ToString();
                                    break;
                            }

                            if (Continue)
                            {
                                if (Perk.Pk.Db_UseCompression)
                                {
                                    sw.Write(readRow);
                                }
                                else
                                { _Writer.Write(readRow); }
                            }
                        }
                        catch
                        {
                        }
                    }// For

                    // Same ending as TabWriteV1: merged output gets the V1 marker and stays open;
                    // otherwise sw is closed so the compressed data is complete on disk.
                    if (Perk.Pk.Db_UseCompression)
                    {
                        if (_MergedTable != null)
                        {
                            // add merge termination character on the way out
                            sw.Write(Merged1_V1);
                            sw.Write(Merged2_V1);
                            sw.Write(Merged3_V1);
                            sw.Write(Merged4_V1);
                        }
                        else
                        {
                            sw.Close();
                            sw.Dispose();
                            sw = null;
                        }
                    }
                    else
                    {
                        _Writer.Close();
                        _Writer.Dispose();
                        _Writer = null;
                    }

                    if (_MergedTable != null)
                    {
                        MergedInitialized = true;
                    }
                    iReturn = 0;
                }
                catch
                {
                }
            }
            catch
            {
            }
            return iReturn;
        }// Write_Append()
    }// PerkIO
}// ns
