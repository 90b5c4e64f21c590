/*
 * Holds the enums and per-instance settings that describe a database file, how its records are
 * sorted, and its read and write limits, along with constant strings for missing dates, error text
 * and quote characters. The class is only data: internal fields with defaults and static quote
 * helpers, no logic of its own.
 */
using System;
using System.Windows.Forms;

namespace PerkDb
{

    public class Perk_Vars
    {
        #region _enum
        /// <summary>
        /// NotDefined is -1, outside the 0 to 11 range of the other members.
        /// </summary>
        public enum EDataType : int
        {
            Text = 0,
            DateTime = 1,
            DateOnly = 2,
            TimeOnly = 3,
            Currency = 4,
            Numeric = 5,
            Tiny = 6,
            Boolean_ = 7,
            Single_ = 8,
            SmallInt = 9,
            Decimal_ = 10,
            Double_ = 11,
            NotDefined = -1,
        }

        public enum ESortOrder : int
        {
            None = 0,
            Ascending = 1,
            Descending = 2,
        }

        /// <summary>
        /// The numbering differs from EDataType: Currency is 1 here but 4 there, so casting one
        /// enum to the other by its int value does not match names.
        /// </summary>
        public enum ESorted_By : int
        {
            Text = 0,
            Currency = 1,
            Numeric = 2,
            DateTime = 3,
            SmallInt = 4,
            TinyInt = 5,
            FixedText = 6,
        }

        public enum EListview_Selection_Type : int
        {
            Single_Selection = 0,
            Multiple_Selection = 1,
        }

        /// <summary>
        /// None follows an explicit -1, so it takes the value 0 by the implicit increment.
        /// </summary>
        public enum EFieldState
        {
            FieldIsNotDefined = -1,
            None,
        }

        /// <summary>
        /// No values are explicit, so members count up from 0 in order: Reserved_DbType is 0,
        /// Sort_FieldNum 5, Std_FieldNum 13, Std_KeepKeyIndex 22. Each of the first eight Sort_
        /// members sits 8 below its Std_ twin. Inserting a member shifts every later value.
        /// </summary>
        public enum EStateVars
        {
            // general
            Reserved_DbType,
            Reserved_DbUseCompression,
            Reserved_DbIsMerge,
            Reserved_Sort_DbPathName,
            Reserved_Sort_DbFileName,
            // non standard sort
            Sort_FieldNum,
            Sort_FieldName,
            Sort_FieldLen,
            Sort_FieldType,
            Sort_FieldCase,
            Sort_FieldFixed,
            Sort_Sorted_By,
            Sort_Order,
            // standard sort
            Std_FieldNum,
            Std_FieldName,
            Std_FieldLen,
            Std_FieldType,
            Std_FieldCase,
            Std_FieldFixed,
            Std_Sorted_By,
            Std_Order,
            // Specials
            Sort_KeepKeyIndex,
            Std_KeepKeyIndex,

        }
        #endregion

        #region _variables
        internal string _Db_PathName;
        internal string _Db_FileName;
        internal int _Db_AppendCounter;
        internal Perk.DbFormat _DbFormat = Perk.DbFormat.Unknown;
        internal bool _Db_NoBackupFile = false;
        internal bool _Db_UseEncryption = false;
        internal bool _Db_UseCompression = true;
        internal bool _Db_SkipFieldNotExist = false;
        internal int _Db_Index_Updated = -1;
        internal bool _Read_AllowDuplicateFields = false;
        internal int _Read_MaxRecords = 0;
        internal bool _Read_CancelRequest = false;
        internal EFieldState _SkipFieldKey = EFieldState.FieldIsNotDefined;
        internal int _Write_MaxRecords = 0;
        internal bool _Db_IsMergedDatabase = false;

        /// <summary>
        /// Convert.ToDateTime reads this text with the current culture, and day and month are both
        /// 1, so either order gives the same date; DATE_NOT_FOUND_STR keeps the identical text.
        /// </summary>
        internal DateTime DATE_NOT_FOUND = Convert.ToDateTime("1/1/0001 00:00:00");
        internal string DATE_NOT_FOUND_STR = "1/1/0001 00:00:00";
        internal string PerkFieldOutOfBounds = "Error in Perk [GetAllFieldsFromRecord] Field Out Of Bounds - ";
        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        internal static string Sort_Filler = " ";

        /// <summary>
        /// Quote markers that Setp_AddField takes out of field names: a single quote, a doubled
        /// single quote, and the double quote that replaces a lone single quote.
        /// </summary>
        internal static string Q() { return "'"; }
        internal static string D_Q() { return "''"; }
        internal static string DQ_Str = "\"";
        #endregion
    }
}
