/*
 * Holds one table in memory as a list of rows, each row an ArrayList of field values reached by
 * field position, with two cursors over it: Index selects DataRow and Std_Index selects
 * Std_DataRow. Initialize registers fields and user variables from enum types and then closes
 * setup. The constructor builds helper objects that take this instance as parent and work on its
 * shared lists and counters; Perk_Data, for one, edits DataHolder and refreshes _Count after each
 * change.
 */
using System;
using System.Collections;

namespace PerkDb
{
    public class Perk
    {
        /// <summary>
        /// Members without an initializer number from 0, so Unknown is 0 and TAB is 5; the aliases
        /// below also equal 5, so a comparison or switch cannot tell any of them from TAB.
        /// </summary>
        public enum DbFormat
        {
            Unknown,
            CSV,
            TAB_V1,
            TEXT,
            TEXT_BYLINE,
            TAB,
            // Names the other parts give their tables; each is read and written as TAB, the
            // format that keeps user variables and the saved lookup.
            Normal = TAB,
            SDF = TAB,
            Variable = TAB,
            fml_Semi = TAB,
            Names_Use = TAB
        }

        /// <summary>
        /// Fields are registered in the ascending value order Enum.GetValues returns, which is what
        /// lets the indexers take an enum member cast to int. EVars may be null for a table with no
        /// user variables. Format and SkipFieldNotExist are set before Setup_Close, and compression
        /// after it.
        /// </summary>
        static public void Initialize(Perk pk, System.Type EVars, System.Type EField,
            DbFormat format)
        {
            foreach (int i in Enum.GetValues(EField))
            {
                pk.Pk.Setup_AddField(Enum.GetName(EField, i));
            }
            if (EVars != null)
            {
                foreach (int i in Enum.GetValues(EVars))
                {
                    pk.Pk.Setup_AddUserVariable(Enum.GetName(EVars, i));
                }
            }
            pk.Pk.Db_DBFormat = format;
            pk.Pk.Db_SkipFieldNotExist = true;
            pk.Pk.Setup_Close();
            pk.Pk.Db_UseCompression = true;
        }

        public Perk_LIstview ListView;
        public Perk_Pk Pk;

        internal Perk_IO _IO;
        internal Perk_Setup _Setup;
        internal Perk_DB _DB;
        internal Perk_Sort _Sort;
        internal Perk_Data _Data;
        internal Perk_Lookup _Lookup;
        internal Perk_Vars _Vars;

        /// <summary>
        /// Cached row count that Perk_Data sets from DataHolder.Count after each change; null slots
        /// left by deletion are still counted.
        /// </summary>
        internal int _Count;
        internal int _Index;
        internal int _Std_Index;

        internal ArrayList DataFields;
        internal ArrayList DFields;
        internal ArrayList DataRow;
        internal ArrayList Std_DataRow;
        public ArrayList DataHolder;
        public ArrayList Std_DataHolder;

        public ArrayList StateVarValues;
        public ArrayList StateVariables;
        public ArrayList UserVarValues;
        public ArrayList UserVariables;


        public ArrayList LookupArray;
        public ArrayList Std_LookupArray;

        public String LookupArray_SortedField;
        public String Std_LookupArray_SortedField;


        // Constructor
        public Perk()
        {
            _Vars = new Perk_Vars();
            DataHolder = new ArrayList();
            // Both names start as the same list, so the Std_ cursor walks the very rows the main
            // cursor edits until DataHolder is replaced, as Dta_ReIndex and Dta_Clear do.
            Std_DataHolder = DataHolder;

            StateVariables = new ArrayList();
            StateVarValues = new ArrayList();
            UserVariables = new ArrayList();
            UserVarValues = new ArrayList();

            _Setup = new Perk_Setup(this);

            // must be after setup to get size of fields
            Pk = new Perk_Pk(this);
            ListView = new Perk_LIstview(this);
            _IO = new Perk_IO(this);
            _DB = new Perk_DB();

            _Sort = new Perk_Sort(this);
            _Lookup = new Perk_Lookup(this);
            _Data = new Perk_Data(this);
        }
        

        // Properties

        //
        // Count of records, including entries marked as deleted
        //
        public int Count
        {
            get { return _Count; }
        }

        //
        //      Accesses the value in the current row of a specified field.
        //
        internal string this[int fieldEnum]
        {
            // Values come back through ToString, so a row must be current and the slot non-null,
            // or the read throws.
            get { return DataRow[fieldEnum].ToString(); }
            set { DataRow[fieldEnum] = value; }
        }

        public string GetString(int fieldEnum)
        {
            return DataRow[fieldEnum].ToString();
        }
        public void SetString(int fieldEnum, String value)
        {
            DataRow[fieldEnum] = value;
        }
        public string Std_GetString(int fieldEnum)
        {
            return Std_DataRow[fieldEnum].ToString();
        }
        public void Std_SetString(int fieldEnum, String value)
        {
            Std_DataRow[fieldEnum] = value;

        }

        public int Index
        {
            get { return _Index; }
            set
            {
                _Index = value;
                // A value outside 0..Count-1 stores -1 but leaves DataRow on the row it last
                // pointed to; with three rows, Index = 3 gives -1, while Index = 2 makes DataRow
                // the third row.
                if (_Index >= 0 && DataHolder.Count > 0 && _Index < DataHolder.Count)
                {
                    DataRow = (System.Collections.ArrayList) DataHolder[value];
                }
                else
                {
                    _Index = -1;
                }
            }
        }

        public int Std_Index
        {
            get { return _Std_Index; }
            set
            {
                _Std_Index = value;
                if (_Std_Index >= 0 && Std_DataHolder.Count > 0 && _Std_Index < Std_DataHolder.Count)
                {
                    Std_DataRow = (System.Collections.ArrayList) Std_DataHolder[value];
                }
                else
                {
                    _Std_Index = -1;
                }
            }
        }
    }
}
