/*
 * Builds three Perk tables (settings, bookmarks and verse history) and points each at the settings
 * folder taken from App.c_Vars. The constructor reads each one from disk only when asked to and
 * when its file exists. Property getters and setters then read and change the settings table's
 * user variables in memory only. The Save methods write a table back to the same path it was
 * given. SaveSettingsShutdown also trims bookmarks and history to their newest rows before
 * writing. TabSettings, TabBookMarks and TabVerseHist register their fields through
 * Perk.Initialize, while Tb_Merge adds fields one by one, as TabResults does.
 */
using System;
using System.Collections;
using System.IO;
using App.Resources;
using PerkDb;

namespace ElreRen
{
    /// <summary>
    /// Holds the settings, bookmarks and verse history tables from the settings folder, with typed
    /// accessors over the settings table's user variables.
    /// </summary>
    public class Csettings
    {
        /// <summary>
        /// Used only by the constructor, to reach c_Vars for the folder and file names.
        /// </summary>
        internal BibleStore App;
        /// <summary>
        /// Every string and float property reads and writes through this table. The constructor
        /// always assigns it, even when nothing is loaded.
        /// </summary>
        public TabSettings tbSettings;
        public TabBookMarks tbBookMarks;
        public TabVerseHist tbVerseHist;
        /// <summary>
        /// Each property reads or writes one user variable keyed by TabSettings.EVars. Nothing
        /// reaches disk until SaveSettings runs.
        /// </summary>
        public string Verse_Active
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Verse_Active);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Verse_Active, value);
            }
        }
        public string Intro_Closed
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Intro_Closed);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Intro_Closed, value);
            }
        }
        public string Ignore_Version
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Ingore_Version);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Ingore_Version, value);
            }
        }
        public string Last_Update
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Last_Update);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Last_Update, value);
            }
        }
        public string ShowReleaseNotes
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.ShowReleaseNotes);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.ShowReleaseNotes, value);
            }
        }
        public string GreekInspectorRect
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.GreekInspectorRect);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.GreekInspectorRect, value);
            }
        }
        public string SearchTopicsRect
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.SearchTopicsRect);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.SearchTopicsRect, value);
            }
        }
        public string BibleHubRect
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.BibleHubRect);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.BibleHubRect, value);
            }
        }
        public string BibleHubPinned
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.BibleHubPinned);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.BibleHubPinned, value);
            }
        }
        public string GreekInspectorPinned
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.GreekInspectorPinned);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.GreekInspectorPinned, value);
            }
        }
        public string SearchTopicsPinned
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.SearchTopicsPinned);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.SearchTopicsPinned, value);
            }
        }
        /// <summary>
        /// A missing or unparsable value reads as 0. The getter's TryParse and the setter's
        /// ToString both use the current culture.
        /// </summary>
        public float Verse_Height
        {
            get
            {
                // TryParse writes into the shared retn field, so retn keeps whatever the most
                // recent float getter parsed. Example: stored text "abc" fails to parse and reads
                // as 0, while "250" reads as 250.
                if (float.TryParse(tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Verse_Height), out retn))
                    return retn;
                else
                    return 0;
            }
            set
            {
                // Stored as text with the default ToString, so the getter's TryParse can read it
                // back under the same culture.
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Verse_Height, value.ToString());
            }
        }
        public float Examine_Width
        {
            get
            {
                if (float.TryParse(tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Examine_Width), out retn))
                    return retn;
                else
                    return 0;
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Examine_Width, value.ToString());
            }
        }
        public float CenterPanel_Width
        {
            get
            {
                if (float.TryParse(tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.CenterPanel_Width), out retn))
                    return retn;
                else
                    return 0;
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.CenterPanel_Width, value.ToString());
            }
        }
        /// <summary>
        /// Falls back to 12 when the stored value does not parse. The setter formats the value with
        /// the GetText260 text.
        /// </summary>
        public float Font_Size
        {
            get
            {
                if (float.TryParse(tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Font_Size), out retn))
                    return retn;
                else
                    return 12;
            }
            set
            {
                // Unlike the other float setters, this one passes a format string. The stored text
                // therefore follows the GetText260 format rather than the default one.
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Font_Size, value.ToString(StringTable.GetText260()));
            }
        }

        public string Ignore_Common
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Ignore_Common);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Ignore_Common, value);
            }
        }
        public string Icon_Override
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Icon_Override);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Icon_Override, value);
            }
        }
        public string NavtiveKJV
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Native_KJV);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Native_KJV, value);
            }
        }
        public string VerseKJV
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Verse_KJV);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Verse_KJV, value);
            }
        }


        public string Display_Ad_Last
        {
            get
            {
                return tbSettings.Pk.GetUserVariable((int)TabSettings.EVars.Display_Ad_Last);
            }
            set
            {
                tbSettings.Pk.SetUserVariable((int)TabSettings.EVars.Display_Ad_Last, value);
            }
        }

        /// <summary>
        /// A plain field, not a user variable, so it is never written by SaveSettings and is lost
        /// with this instance.
        /// </summary>
        public string NumDaysFree;
        /// <summary>
        /// Shared out-target for the float getters.
        /// </summary>
        internal float retn;

        /// <summary>
        /// Each table is pointed at the settings folder. When loadtables is false or its file is
        /// absent, the table starts empty.
        /// </summary>
        internal Csettings(BibleStore ih, bool loadtables)
        {
            App = ih;
            // Only the constructor runs; the object is dropped a few lines below without being
            // used.
            Tb_Merge TbMerge = new Tb_Merge();
            tbSettings = new TabSettings();
            // Path and file name are both set before any read. Db_Write in the Save methods relies
            // on the same pair, so saving writes here even when loadtables was false.
            tbSettings.Pk.Db_PathName = App.c_Vars.PathNameSettings;
            tbSettings.Pk.Db_FileName = App.c_Vars.FileName_Settings;
            // With loadtables false, the && stops before File.Exists, and no disk access happens
            // for this table. The path is built from the folder, the GetText391 text and the file
            // name.
            if (loadtables && File.Exists(tbSettings.Pk.Db_PathName + StringTable.GetText391() + tbSettings.Pk.Db_FileName))
            {
                tbSettings.Pk.Db_Read(false);
            }
            TbMerge = null;


            // Same pattern as the settings table, using the bookmarks file name.
            tbBookMarks = new TabBookMarks();
            tbBookMarks.Pk.Db_PathName = App.c_Vars.PathNameSettings;
            tbBookMarks.Pk.Db_FileName = App.c_Vars.FileName_Bookmarks;
            if (loadtables && File.Exists(tbBookMarks.Pk.Db_PathName + StringTable.GetText391() + tbBookMarks.Pk.Db_FileName))
            {
                tbBookMarks.Pk.Db_Read(false);
            }

            // Same pattern again, using the history file name.
            tbVerseHist = new TabVerseHist();
            tbVerseHist.Pk.Db_PathName = App.c_Vars.PathNameSettings;
            tbVerseHist.Pk.Db_FileName = App.c_Vars.FileName_History;
            if (loadtables && File.Exists(tbVerseHist.Pk.Db_PathName + StringTable.GetText391() + tbVerseHist.Pk.Db_FileName))
            {
                tbVerseHist.Pk.Db_Read(false);
            }


        }

        /// <summary>
        /// Orders bookmarks by BookNum and turns on lookup for that key.
        /// </summary>
        public void BookMarkSort()
        {
            tbBookMarks.Pk.Sort_Initialize();
            tbBookMarks.Pk.Sort_AddField((int)TabBookMarks.EField.BookNum);
            // Lookup is switched on before Sort_Sort, together with the BookNum sort field added
            // just above.
            tbBookMarks.Pk.Sort_SetLookup(true);
            tbBookMarks.Pk.Sort_Sort();
        }
        /// <summary>
        /// Writes only the settings table. Bookmarks and history need their own Save calls or
        /// SaveSettingsShutdown.
        /// </summary>
        public void SaveSettings()
        {
            tbSettings.Pk.Db_Write();
        }
        public void SaveBookMarks()
        {
            tbBookMarks.Pk.Db_Write();
        }
        public void SaveVerseHist()
        {
            tbVerseHist.Pk.Db_Write();
        }
        /// <summary>
        /// Saves settings, then trims bookmarks and history to their newest rows before saving
        /// them.
        /// </summary>
        public void SaveSettingsShutdown()
        {

            // Settings are written first and are never trimmed, unlike the two tables below.
            SaveSettings();

            // maximport is the row count that triggers trimming, and saveexportmax is the number
            // kept. The copy loop starts at Count - saveexportmax, which stays at zero or above
            // only while saveexportmax is no larger than maximport.
            int maximport = 30;
            int saveexportmax = 30;
            // Same pair for history: more than 100 rows triggers trimming, and 100 rows are kept.
            int maxhist = 100;
            int savehistmax = 100;
            // With more than 30 bookmarks, only the last 30 in storage order are kept. Example: 42
            // rows keeps rows 12 to 41.
            if (tbBookMarks.Count > maximport)
            {
                ArrayList aldata = new ArrayList();

                for (int i = tbBookMarks.Count - saveexportmax; i < tbBookMarks.Count; i++)
                {
                    aldata.Add(tbBookMarks.DataHolder[i]);
                }

                tbBookMarks.DataHolder = null;
                // The new list holds only the kept rows, in their old relative order.
                tbBookMarks.DataHolder = aldata;
                // Called after DataHolder is replaced, so the table works from the new list.
                tbBookMarks.Pk.Data_ReIndex();

                // Surviving bookmarks are renumbered 1..30 in BookNum using the GetText334 format.
                // Next_Key is set to the last number given, 30.
                int count = 0;
                for (int i = 0; i < tbBookMarks.Count; i++)
                {
                    count++;
                    // Moving Index makes SetString write into row i.
                    tbBookMarks.Index = i;
                    // The oldest kept row gets 1. Example: with 42 rows, old row 12 becomes
                    // BookNum 1 and old row 41 becomes 30, both in the GetText334 format.
                    tbBookMarks.SetString((int)TabBookMarks.EField.BookNum, count.ToString(StringTable.GetText334()));
                }
                // Updated only when trimming happens. With 30 or fewer bookmarks, Next_Key keeps
                // its earlier value.
                tbBookMarks.Pk.SetUserVariable((int)TabBookMarks.EVars.Next_Key, count.ToString(StringTable.GetText334()));
            }
            // Runs whether or not trimming took place.
            SaveBookMarks();

            // History over 100 rows keeps the last 100. Unlike bookmarks, the rows are not
            // renumbered.
            if (tbVerseHist.Count > maxhist)
            {
                ArrayList aldata = new ArrayList();
                // Example: 130 rows keeps rows 30 through 129, so the 30 oldest are dropped.
                for (int i = tbVerseHist.Count - savehistmax; i < tbVerseHist.Count; i++)
                {
                    aldata.Add(tbVerseHist.DataHolder[i]);
                }

                tbVerseHist.DataHolder = null;
                tbVerseHist.DataHolder = aldata;
                // The table is reindexed after DataHolder is swapped, in the same order as for
                // bookmarks.
                tbVerseHist.Pk.Data_ReIndex();
            }
            // Runs whether or not history was trimmed.
            SaveVerseHist();
        }
    }
    /// <summary>
    /// Settings live only in user variables; the single placeholder field gives the table a column.
    /// </summary>
    public class TabSettings : Perk
    {
        internal enum EField
        {
            PlaceHolder,
        }
        /// <summary>
        /// Properties pass the enum value, cast to int, as the variable index.
        /// </summary>
        public enum EVars
        {
            /// <summary>
            /// Each member's int value is its position. Inserting or reordering members changes the
            /// index that every later property passes to GetUserVariable and SetUserVariable.
            /// </summary>
            Verse_Active,
            ShowReleaseNotes,
            Kill_Date,
            Intro_Closed,
            Activated,
            Activation_Type,
            Ingore_Version,
            Last_Update,
            GreekInspectorRect,
            BibleHubRect,
            GreekInspectorPinned,
            BibleHubPinned,
            SearchTopicsPinned,
            SearchTopicsRect,
            Verse_Height,
            Examine_Width,
            CenterPanel_Width,
            Xref_Width,
            Font_Size,
            Ignore_Common,
            Icon_Override,
            Native_KJV,
            Verse_KJV,
            Display_Ad_Last,
        }
        public TabSettings()
        {
            // Registration goes through Perk.Initialize with the variable enum, the field enum and
            // the SDF format, rather than the field-by-field setup used by TabResults.
            Perk.Initialize(this, typeof(EVars), typeof(EField), DbFormat.SDF);
        }
    }
    /// <summary>
    /// Bookmarks are keyed by BookNum. Next_Key holds the last number assigned when bookmarks are
    /// trimmed at shutdown.
    /// </summary>
    public class TabBookMarks : Perk
    {
        public enum EField
        {
            /// <summary>
            /// Sort key for BookMarkSort. SaveSettingsShutdown rewrites it as 1..30 when trimming.
            /// </summary>
            BookNum, //Key
            Index,
        }

        public enum EVars
        {
            /// <summary>
            /// Written only during shutdown trimming, with the last BookNum assigned.
            /// </summary>
            Next_Key,
        }
        public TabBookMarks()
        {
            Perk.Initialize(this, typeof(EVars), typeof(EField), DbFormat.SDF);
        }
    }
    /// <summary>
    /// Verse history rows with Index and DateTime fields.
    /// </summary>
    public class TabVerseHist : Perk
    {
        public enum EField
        {
            Index,
            DateTime,
        }
        public enum EVars
        {
            /// <summary>
            /// Nothing in this class reads or writes a history variable. The lone member gives
            /// Perk.Initialize a variable enum.
            /// </summary>
            none,
        }
        public TabVerseHist()
        {
            Perk.Initialize(this, typeof(EVars), typeof(EField), DbFormat.SDF);
        }
    }
    class Tb_Merge : Perk
    {

        internal enum EField
        {
            Merge,
        }
        public Tb_Merge()
        {
            // An exception during field setup is caught and ignored, so the constructor returns
            // normally either way.
            try
            {

                // Fields are added in enum order, so the field index of Merge matches its enum
                // value, 0.
                foreach (int i in Enum.GetValues(typeof(EField)))
                {
                    Pk.Setup_AddField(Enum.GetName(typeof(EField), i));
                }

                // Format and the skip-missing-field flag are set before Setup_Close, the same
                // order TabResults uses.
                Pk.Db_DBFormat = DbFormat.SDF;
                Pk.Db_SkipFieldNotExist = true;
                Pk.Setup_Close();
            }
            catch (Exception)
            {
            }

        }

    }
 }
