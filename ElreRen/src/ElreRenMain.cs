/*
 * Serves as the front object for a scripture reader: the constructor stores the data and settings
 * paths in c_Vars and builds the helper objects, each given this instance. Most public methods
 * simply forward to one of those helpers: c_Books for text and navigation, c_Examine for word
 * study and Strong's data, c_Topics and c_Search. A few methods work directly on the table fields,
 * mainly tbNative, which exists only after LoadKJVVersion or LoadBSBVersion has run. Verse indexes
 * are strings with two characters for the book, three for the zero-based chapter and three for the
 * zero-based verse; word keys add a three-character word position.
 */
using PerkDsk2Memory;
using System;
using System.Collections.Generic;



namespace ElreRen
{
    public class ElreRenMain
    {
        /// <summary>
        /// Helper objects are created once in the constructor, each with this instance as its
        /// argument.
        /// </summary>
        internal Books c_Books;
        internal Words c_Examine;
        internal Cls_Perk c_Perk;
        public Csettings Settings;
        public Nav_Helper c_nav;
        internal Vars c_Vars;
        internal Csearch c_Search;
        internal Topics c_Topics;

        /// <summary>
        /// Of these tables, only tbNative is created in this class, by the two version loaders; the
        /// others are only read here.
        /// </summary>
        internal TabNative tbNative;
        public TabStrongs tbStrongs;
        internal TabThayer tbThayer;
        internal TabVersion tbVersion;

        internal TabTopicDetail tbTopicDetail;
        internal TabTopicMaster tbTopicMaster;
        internal TabTopicBooks tbTopicBooks;
        internal TabTopicText tbTopicText;
        /// <summary>
        /// Returns the same list instance, not a copy, so callers see and change the books that the
        /// index-based lookups below use.
        /// </summary>
        public List<CBook> TheBooks { get { return _TheBooks; } }
        private List<CBook> _TheBooks = new List<CBook>();
        public string Active_Strongs { get; set; }

        public int NewTestament_Start = 39;


        /// <summary>
        /// c_Vars is created and given both paths before any helper is built, so a helper
        /// constructor that reads c_Vars through this instance already sees them.
        /// </summary>
        public ElreRenMain (string PathName, string PathNameSettings)
        {

            c_Vars = new Vars();
            c_Vars.PathName = PathName;
            c_Vars.PathNameSettings = PathNameSettings;

            c_Books = new Books(this);
            c_Examine = new Words(this);
            c_Perk = new Cls_Perk(this);
            Settings = new Csettings(this);
            c_nav = new Nav_Helper(this);
            c_Search = new Csearch(this);
            c_Topics = new Topics(this);
        }


        #region Misc

        /// <summary>
        /// Turns an index such as "01002004" into "&lt;Book_Name of _TheBooks[1]&gt; 3:5": chapter
        /// "002" and verse "004" are zero-based and get 1 added, joined by HCm.Chr of tc_space and
        /// tc_colon. A string shorter than 8 characters or containing non-digits makes Substring or
        /// Convert throw.
        /// </summary>
        public string BookFromIndex(string curr_verse_index)
        {
            string cur_book = _TheBooks[Convert.ToInt32(curr_verse_index.Substring(0, 2))].Book_Name;
            string Chapter = (Convert.ToInt32(curr_verse_index.Substring(2, 3)) + 1).ToString();
            string Verse = (Convert.ToInt32(curr_verse_index.Substring(5, 3)) + 1).ToString();

            return cur_book + HCm.Chr(TPublicCm.tc_space) + Chapter + HCm.Chr(TPublicCm.tc_colon) + Verse;
        }
        #endregion
        #region Topics


        public List<string> GetTopicBooks ()
        {
            return c_Topics.GetTopicBooks();
        }

        public int GetTopicsLvw (TabTopicLvw tblvw, string txtTopic, string SelTag, bool isContains)
        {
            return c_Topics.GetTopicsLvw( tblvw,  txtTopic, SelTag, isContains);
        }
        #endregion
        #region Settings 
        /// <summary>
        /// Records the verse, cut to its first 8 characters, unless it equals the most recent
        /// history row. Only back-to-back repeats are skipped, so an earlier visit to the same
        /// verse is still added again. A null index adds nothing, and one shorter than 8 characters
        /// throws.
        /// </summary>
        public void AddVerseHist (string VerseIndex)
        {


            bool boo_AddHist = true;
            if (VerseIndex == null) return;
            if (Settings.tbVerseHist.Count > 0)
            {
                // Moves the table cursor to the last row so that GetString reads the newest entry.
                Settings.tbVerseHist.Index = Settings.tbVerseHist.Count - 1;
                if (Settings.tbVerseHist.GetString((int)TabVerseHist.EField.Index) == VerseIndex.Substring(0, 8))
                {
                    boo_AddHist = false;
                }
            }
            if (boo_AddHist == true)
            {
                // Data_Add comes first so the following SetString calls fill the newly added row.
                Settings.tbVerseHist.Pk.Data_Add();
                Settings.tbVerseHist.SetString((int)TabVerseHist.EField.Index, VerseIndex.Substring(0, 8));
                // The timestamp is stored as text in month/day/year order with a 12-hour clock.
                Settings.tbVerseHist.SetString((int)TabVerseHist.EField.DateTime, DateTime.Now.ToString("MM/dd/yyyy h:mm tt"));
            }
        }

        #endregion
        #region Main 

        /// <summary>
        /// True only for book "65", chapter "021" (zero-based: the last book's 22nd chapter), compared
        /// as text; used to stop forward chapter navigation.
        /// </summary>
        public bool IsLastChapter(string VerseIndex)
        {
            if (VerseIndex.Substring(0,2) == "65" && VerseIndex.Substring(2, 3) == "021") 
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Compares only the two book characters, so any chapter or verse of book "65" counts.
        /// </summary>
        public bool IsLastBook(string VerseIndex)
        {
            if (VerseIndex.Substring(0, 2) == "65"  ) 
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only for book "00", chapter "000", the zero-based first chapter of the first book.
        /// </summary>
        public bool IsFirstChapter(string VerseIndex)
        {
            if (VerseIndex.Substring(0, 2) == "00" && VerseIndex.Substring(2, 3) == "000") 
            {
                return true;
            }
            return false;
        }

        public void LoadVersion()
        {
            c_Books.LoadVersion();
        }


        /// <summary>
        /// Compares only the book characters, so any chapter of book "00" counts.
        /// </summary>
        public bool IsFirstBook(string VerseIndex)
        {
            if (VerseIndex.Substring(0, 2) == "00" )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// bookidx is a zero-based position in _TheBooks; a value outside the list throws.
        /// </summary>
        public int GetMaxChapters (int bookidx)
        {
            return _TheBooks[bookidx].Max_Chapters;
        }
        public string GetBookVerseFull(string VerseIndex)
        {
            return c_Books.GetBookVerseFull(VerseIndex);
         }
        public string GetBookFull(string VerseIndex)
        {
            return c_Books.GetBookFull(VerseIndex);
        }
        public string GetBookVerseAbbrev(string VerseIndex)
        {
            return c_Books.GetBookVerseAbbrev(VerseIndex);
        }
        public string GetBookChapterAbrev(string VerseIndex)
        {
            return c_Books.GetBookChapterAbrev(VerseIndex);
        }

        public int GetMaxVerses (string VerseIndex)
        {
            return c_Books.GetMaxVerses(VerseIndex);
        }

        public string LoadChapter(string VerseIndex)
        {

            return c_Books.LoadChapter( VerseIndex);
        }
        public string LoadAcknowlege()
        {
            return c_Books.LoadAcknowlege();  
        }
        public string GetPrevChapter (string Verseindex )
        {
            return c_Books.GetPrevChapter(Verseindex);
        }
        public string GetPrevBook (string Verseindex )
        {
            return c_Books.GetPrevBook(Verseindex);
        }
        public string GetPrevVerse (string Verseindex )
        {
            return c_Books.GetPrevVerse(Verseindex);  
        }
        public string GetPrevStrongs(string Strongsnum)
        {
            return c_Examine.GetPrevStrongs(Strongsnum);
        }

        public string GetNextChapter (string Verseindex )
        {
            return c_Books.GetNextChapter(Verseindex);
        }
        public string GetNextBook (string Verseindex )
        {
            return c_Books.GetNextBook(Verseindex);
        }
        public string GetNextVerse(string Verseindex)
        {
            return c_Books.GetNextVerse(Verseindex);    
        }

        public string GetNextStrongs(string Strongsnum)
        {
            return c_Examine.GetNextStrongs(Strongsnum);
        }
        #endregion
        #region Examine

        public string   LoadDefinition (string Verseindex, string WordPos )
        {
            return c_Examine.LoadDefinition(Verseindex, WordPos);
        }

        public string TextNeuter(string input)
        {
            return c_Examine.TextNeuter(input);
        }
        public string LoadDefinitionStrongs (string Strongs)
        {
            return c_Examine.LoadDefinitionStrongs(Strongs);
        }
       
        /// <summary>
        /// Looks up only the first 5 characters of the given number in tbStrongs, so extra trailing
        /// characters are ignored and a shorter string throws.
        /// </summary>
        public bool ValidateStrongsNumber(string Strongs)
        {
            bool returnvalue = false;
            if (tbStrongs.Pk.Lookup(Strongs.Substring(0, 5)))
            {
                returnvalue = true;
            }
            return returnvalue;
        }



       /// <summary>
       /// True when the whole given key exists in tbNative, which must already be loaded by one of
       /// the version loaders.
       /// </summary>
       public bool ValidateNextExamine(string VerseIndex)
        {
            bool returnvalue = false;
            if (tbNative.Pk.Lookup(VerseIndex ))
            {
                returnvalue = true;
            }
            return returnvalue;
        }

        /// <summary>
        /// Gives the position of the verse's last word, or "000" when the verse's first-word key is
        /// not found.
        /// </summary>
        public string ReturnLastWord (string VerseIndex)
        {
            string posOut = "000";  
            if (tbNative.Pk.Lookup(VerseIndex + posOut))
            {
                // This relies on Lookup leaving Index on the matched row: the cursor steps forward
                // until a row's first 8 characters stop matching the verse, then steps back one.
                // For example, with words "000" to "012", it stops on the next verse's first row,
                // returns to the "012" row, and characters 8–10 give "012".
                do { tbNative.Index += 1; } while (tbNative.GetString((int)TabNative.EField.Word_Index).Substring(0, 8) == VerseIndex);
                tbNative.Index -= 1;
                posOut =  tbNative.GetString((int)TabNative.EField.Word_Index).Substring(8, 3);
            }
            return posOut;
        }
 

        public string SkipCommonWords(string VerseIndex)
        {
            return c_Examine.SkipCommonWords(VerseIndex);
         }

        public string LoadExamine (string WordAnalidx, string Width)
        {

             return c_Examine.LoadExamine ( WordAnalidx,  Width);

         }
        #endregion
        #region Topics 


 

        public string LoadTopics( string Verse_Active)
        {
            return c_Topics.LoadTopics(Verse_Active);
        }

        public string GetTopicFirstIndex()
        {
            return c_Topics.Topic_FirstIndex;
        }

        public string LoadTopicReferences(string TopicIndex)
        {
            return c_Topics.LoadTopicReferences(TopicIndex);
        }

        public string LoadTopicDefinition(string TopicIndex)
        {
            return c_Topics.LoadTopicDefinition(TopicIndex);
        }

        public string LoadOccurances(string VerseIndex, string WordPos)
        {
            return c_Examine.LoadOccurances(VerseIndex, WordPos);
        }
        
        public string LoadSearchHeader ()
        {
            return c_Search.Search_Header;
        }
        public string LoadOccurancesHeader()
        {
            return c_Examine.Occurance_Header;
        }

        public string LoadOccurancesStrongs(string StrongsNum)
        {
            return c_Examine.LoadOccurancesStrongs(StrongsNum);
        }

        #endregion
        #region Search Related
        public string SearchVerseNum(string SearchString)
        {
            return c_Search.SearchVerseNum(SearchString);

        }

        public string FindInVerses (string SearchString)
        {
            return c_Search.FindInVerses  ( SearchString);
         }


        public string FindDefintion(string SearchString)
        {
            return c_Search.FindDefintion(SearchString);
         }
        public string FindReturnHighlight()
        {
            return c_Search.FindReturnHighlight();
        } 

        #endregion

        #region Verse Compare 
        /// <summary>
        /// A versenum that is absent from the table gives an empty string.
        /// </summary>
        public string GetVerse_Active(string versenum)
        {
            // A found key leaves the table cursor on that row, so the Scripture field read next
            // belongs to versenum.
            if (!tbVersion.Pk.Lookup(versenum))
                return "";
            return C_Html.FixFormatting(tbVersion.GetString((int)TabVersion.EField.Scripture), true);

        }
        #endregion


        public void LoadTopicTables()
        {
            c_Topics.LoadTopicTables();
        }


        /// <summary>
        /// Each call replaces tbNative with a fresh table, so the lookups that use tbNative switch
        /// to the newly read word file. Compression, path and file name are set before Db_Read
        /// because the read uses them. CurrentVersion is set to the matching tag.
        /// </summary>
        public void LoadKJVVersion ()
        {
            tbNative = new TabNative();
            tbNative.Pk.Db_UseCompression = true;
            tbNative.Pk.Db_PathName = c_Vars.PathName;
            tbNative.Pk.Db_FileName = c_Vars.FileName_Words_KJV;
            c_Vars.CurrentVersion = "KJV";
            tbNative.Pk.Db_Read(true);
        }
        /// <summary>
        /// Same as LoadKJVVersion, but reads FileName_Words and tags the version "BSB".
        /// </summary>
        public void LoadBSBVersion()
        {
            tbNative = new TabNative();
            tbNative.Pk.Db_UseCompression = true;
            tbNative.Pk.Db_PathName = c_Vars.PathName;
            tbNative.Pk.Db_FileName = c_Vars.FileName_Words;
            c_Vars.CurrentVersion = "BSB";
            tbNative.Pk.Db_Read(true);  
        }
    }
}
