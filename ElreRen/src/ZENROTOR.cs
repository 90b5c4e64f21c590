using System;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using App.Resources;

namespace ElreRen
{
    public class CBook
    {
        public string Book_Abbrev;
        public string Book_Name;
        public int Max_Chapters;
        public string Search_Abbr;
        public string Alternate_Name;
    }

    public class BibleStore
    {
        List<CBook> _TheBooks = new List<CBook>();
        public List<CBook> TheBooks { get { return _TheBooks; } }

        public string Active_Strongs { get; set; }
        public string CurrVerse;
        internal int Initial_Testament;
        public bool Bg_Files_Loaded = false;
        /// <summary>
        /// This is the zero-based book index where the New Testament begins; SetTables compares the
        /// two-digit book prefix against it.
        /// </summary>
        public int NewTestament_Start = 39;
        public int Total_Books = 65;
        public bool Trial_IsActivated = false;
        internal Books c_Books;
        internal Words c_Examine;
        internal Cls_Perk c_Perk;
        public Csettings c_settings;
        public Nav_Helper c_nav;
        internal Vars c_Vars;
        internal Csearch c_Search;
        internal Topics c_Topics;

        internal TabNative tbNative;
        internal TabNative tbNativeKJV;
        internal TabNative tbNativeNT;
        internal TabNative tbNativeOT;
        public TabStrongs tbStrongs;
        public TabStrongs tbStrongsNT;
        public TabStrongs tbStrongsOT;
        public TabStrongs tbStrongsNTKJV;
        public TabStrongs tbStrongsOTKJV;
        public TabVersion tbVersion;
        public TabHeading tbHeading;
        internal TabVersion tbVersionNT;
        internal TabVersion tbVersionOT;

        internal TabTopicDetail tbTopicDetail;         //  Word-Detail search
        internal TabTopicMaster tbTopicMaster;         //  Word-Refernece search
        internal TabTopicBooks tbTopicBooks;          //  Retain Word-Reference search Books
        internal TabTopicText tbTopicText;             //  Retain Text-Sarch search for verses

        /// <summary>
        /// When set, the KJV word and Strongs tables replace the default native and Strongs tables
        /// in SetTables and SetStrongsForUse.
        /// </summary>
        public bool isNativeKJV = false;
        public bool isXrefMax = false;
        public bool isXrefMaxOverride = false;

        public BibleStore(string PathName, string PathNameSettings)
        {
            // The paths are set on c_Vars before the helpers are created, because the helpers
            // receive this store and read its state.
            c_Vars = new Vars();
            c_Vars.PathName = PathName;
            c_Vars.PathNameSettings = PathNameSettings;
            c_Books = new Books(this);
            c_Examine = new Words(this);
            c_settings = new Csettings(this, true);
            c_Perk = new Cls_Perk();
            c_nav = new Nav_Helper(this);
            c_Search = new Csearch(this);
            c_Topics = new Topics(this);
            c_Vars.CurrentVersion = StringTable.GetText0();
        }
        /// <summary>
        /// Load current version if not done yet  
        /// </summary>
        public void LoadVersionStartup()
        {
            // Only one testament is loaded per call: the New Testament if missing, otherwise the
            // Old Testament if missing. A second call is needed to load both.
            if (tbVersionNT == null)
            {
                c_Books.LoadVersionNT(); 
            }
            else if (tbVersionOT == null) { c_Books.LoadVersionOT(); }

        }
        /// <summary>
        /// Sets the appropriate Strongs tables used for definitions and occurances for the Old and New Testaments
        /// </summary>
        /// <param name="StrongsNumber"></param>
        public void SetStrongsForUse(string StrongsNumber)
        {
            // The New Testament table is the default; when isNativeKJV is set, the KJV table
            // replaces it.
            tbStrongs = tbStrongsNT;
            if (isNativeKJV) tbStrongs = tbStrongsNTKJV;
            // Only the first character of the Strongs number is tested. When it matches the Old
            // Testament prefix, the Old Testament table replaces the New Testament default chosen
            // above. An empty string throws here.
            if (StrongsNumber.Substring(0, 1) == StringTable.GetText1())
            {
                tbStrongs = tbStrongsOT;
                if (isNativeKJV) tbStrongs = tbStrongsOTKJV;
            }
        }
        /// <summary>
        /// Sets the version, native and Strongs tables for the testament of a verse index key 
        /// </summary>
        /// <param name="versenum">the verse index to seek</param>
        public void SetTables(string versenum)
        {
            // The first two characters of a verse index are the zero-based book number; books at
            // or after NewTestament_Start use the New Testament tables. For example, "39000000" is
            // the first New Testament book, and "38000000" is still the Old Testament.
            if (Convert.ToInt32(versenum.Substring(0, 2)) >= NewTestament_Start)
            {
                if (tbVersionNT == null)
                {
                    // Initial_Testament is 0 only before any testament has been chosen, so the
                    // first call loads the needed version table itself on this thread. Later calls
                    // instead wait for Bg_Files_Loaded to be set elsewhere.
                    if (Initial_Testament == 0)
                    {
                        c_Books.LoadVersionNT();
                        // This positions the newly loaded table on the requested verse; callers
                        // such as GetVerse_Active look the verse up again after SetTables returns.
                        tbVersionNT.Pk.Lookup(versenum);
                    }
                    else
                    {
                        // The wait polls every 10 ms with no timeout while holding the lock on
                        // this object. If Bg_Files_Loaded never becomes true, this call and any
                        // other caller locking the same object block indefinitely.
                        lock (this)
                        {
                            while (Bg_Files_Loaded == false)
                            {
                                Thread.Sleep(10);
                            }
                        }
                    }
                }

                // tbVersion, tbNative and tbStrongs are shared current-table slots that other
                // methods read. After this block they all point at the same testament as versenum.
                tbVersion = tbVersionNT;
                if (!isNativeKJV) tbNative = tbNativeNT; else tbNative = tbNativeKJV;
                // This passes a fixed prefix rather than a real Strongs number, only to pick the
                // testament-specific Strongs table.
                SetStrongsForUse(StringTable.GetText2());
                // Recording the testament here makes every later call for a missing table take the
                // wait path rather than loading it directly.
                Initial_Testament = 1;

            }
            else
            {
                // This is the Old Testament branch. It follows the same load-or-wait rule as the
                // New Testament branch above and ends with Initial_Testament set to 2.
                if (tbVersionOT == null)
                {
                    if (Initial_Testament == 0)
                    {
                        c_Books.LoadVersionOT();
                        tbVersionOT.Pk.Lookup(versenum);
                    }
                    else
                    {
                        lock (this) // wait for background load to complete
                        {
                            while (Bg_Files_Loaded == false)
                            {
                                Thread.Sleep(10);
                            }
                        }
                    }
                }
                tbVersion = tbVersionOT;
               
                if (!isNativeKJV) tbNative = tbNativeOT; else tbNative = tbNativeKJV;
                SetStrongsForUse(StringTable.GetText1());
                Initial_Testament = 2;

            }

        }
        /// <summary>
        /// Loads the previous verse occurrences,from Strongs list, 
        /// contained in the CurrVerse string provided by ZENROTOR 
        /// </summary>
        /// <param name="StrongsNum"></param>
        /// <param name="TranslatedAs"></param>
        /// <returns></returns>
        public string LoadOccurancesStrongsTranslated(string StrongsNum, string TranslatedAs)
        {
            return c_Examine.LoadOccurancesStrongs(StrongsNum, TranslatedAs);
        }
        public string BookFromIndex(String curr_verse_index)
        {
            // A verse index is laid out as 2 digits of book, 3 of chapter and 3 of verse, all
            // zero-based. "00002004" gives the first book, chapter 3, verse 5. Strings shorter
            // than 8 characters throw.
            string BookName = TheBooks[(Convert.ToInt32(curr_verse_index.Substring(0, 2)))].Book_Name;
            string Chapter = (Convert.ToInt32(curr_verse_index.Substring(2, 3)) + 1).ToString();
            string Verse = (Convert.ToInt32(curr_verse_index.Substring(5, 3)) + 1).ToString();
            return BookName + StringTable.GetText3() + Chapter + StringTable.GetText4() + Verse;
        }
        public List<string> GetTopicBooks()
        {
            return c_Topics.GetTopicBooks();
        }
        /// <summary>
        /// Returns the topics matching the search,results to the passed list box TabTopicLvw ctl 
        /// </summary>
        /// <param name="tblvw"></param>
        /// <param name="txtTopic"></param>
        /// <param name="SelTag"></param>
        /// <param name="isContains"></param>
        /// <returns></returns>
        public int GetTopicsLvw(TabTopicLvw tblvw, string txtTopic, string SelTag, bool isContains)
        {
            return c_Topics.GetTopicsLvw(tblvw, txtTopic, SelTag, isContains);
        }
        /// <summary>
        /// Adds a verse index to the history list, if it's different to the last 
        /// </summary>
        /// <param name="VerseIndex"></param>
        public void AddVerseHist(string VerseIndex)
        {
            bool Doadd = true;
            // A null index is ignored and nothing is added to the history.
            if (VerseIndex == null)
                return;
            if ((c_settings.tbVerseHist.Count > 0))
            {
                // The cursor is moved to the last history row so that only the most recent entry
                // is compared. Repeats that are not consecutive are still added.
                c_settings.tbVerseHist.Index = c_settings.tbVerseHist.Count - 1;
                // Only the 8-character verse part is compared and stored, so any trailing word
                // position in VerseIndex is dropped.
                if (c_settings.tbVerseHist.GetString((int)TabVerseHist.EField.Index) == VerseIndex.Substring(0, 8))
                    Doadd = false;
            }
            if (Doadd)
            {
                c_settings.tbVerseHist.Pk.Data_Add();
                c_settings.tbVerseHist.SetString((int)TabVerseHist.EField.Index, VerseIndex.Substring(0, 8));
                // A timestamp is stored beside each history entry in column 1.
                c_settings.tbVerseHist.SetString((int)TabVerseHist.EField.DateTime, DateTime.Now.ToString(StringTable.GetText5()));
            }
        }
        public bool IsLastChapter(string VerseIndex)
        {
            // The last chapter is defined by both a book code and a chapter code, so moving to the
            // next chapter from here has nowhere to go.
            if ((VerseIndex.Substring(0, 2) == StringTable.GetText6()) && (VerseIndex.Substring(2, 3) == StringTable.GetText7()))
                return true;
            else
                return false;
        }
        public bool IsLastBook(string VerseIndex)
        {
            if (VerseIndex.Substring(0, 2) == StringTable.GetText6())
                return true;
            else
                return false;
        }
        public bool IsFirstChapter(string VerseIndex)
        {
            // The first chapter is the first book together with its first chapter code; earlier
            // positions do not exist.
            if ((VerseIndex.Substring(0, 2) == StringTable.GetText8()) && (VerseIndex.Substring(2, 3) == StringTable.GetText9()))
                return true;
            else
                return false;
        }
        public bool IsFirstBook(string VerseIndex)
        {
            if (VerseIndex.Substring(0, 2) == StringTable.GetText8())
                return true;
            else
                return false;
        }
        /// <summary>
        /// Gets the Lastchapter for the Book passed 
        /// </summary>
        /// <param name="bookidx"></param>
        /// <returns></returns>
        public int GetMaxChapters(int bookidx)
        {
            return TheBooks[bookidx].Max_Chapters;
        }
        /// <summary>
        /// Gets the full verse name from a verse index Book 1 chapter 1 verse 1
        /// </summary>
        /// <returns></returns>
        public string GetBookVerseFull(string VerseIndex)
        {
            return c_Books.GetBookVerseFull(VerseIndex);

        }
        /// <summary>
        /// Gets the full book name from a verse index 
        /// </summary>
        /// <returns></returns>
        public string GetBookFull(string VerseIndex)
        {
            return c_Books.GetBookFull(VerseIndex);
        }
        /// <summary>
        /// Gets the full verse name from a verse index in short table form
        /// </summary>
        /// <returns></returns>
        public string GetBookVerseAbbrev(string VerseIndex)
        {
            return c_Books.GetBookVerseAbbrev(VerseIndex);

        }
        /// <summary>
        /// Gets the full verse name from a verse index in short table form
        /// </summary>
        /// <returns></returns>
        public string GetBookChapterAbrev(string VerseIndex)
        {
            return c_Books.GetBookChapterAbrev(VerseIndex);
        }
        public int GetMaxVerses(string VerseIndex)
        {
            return c_Books.GetMaxVerses(VerseIndex);
        }
        /// <summary>
        /// Loads a chapter returns a string, use b_chapter index as guide 
        /// </summary>
        /// <param name="VerseIndex">Verseindex to the book chapter and verse required
        /// First verse of chapter returned </param>
        /// <returns></returns>
        public string LoadChapter(string VerseIndex)
        {
            // The chapter, and the words examined with it, are read from its own testament's tables.
            SetTables(VerseIndex);
            return c_Books.LoadChapter(VerseIndex);
        }

        /// <summary>
        /// Loads the text for acknowledgements, for display on a form etc
        /// use CRLF to output multilines to the form or tb 
        /// </summary>
        /// <returns></returns>
        public string LoadAcknowlege()
        {
            return c_Books.LoadAcknowlege();
        }
        /// <summary>
        /// Use to Get the Prev Chapter, checks for the break condition where no more chapters exist 
        /// </summary>
        /// <param name="Verseindex"> A verse index to retrieve the 
        /// verse,from the previous chapter,b_chapter from books table</param>
        /// <returns></returns>
        public string GetPrevChapter(string Verseindex)
        {
            return c_Books.GetPrevChapter(Verseindex);
        }
        /// <summary>
        /// Move db cursor to specified position 
        /// If no verse exists returns cursor Back 1 step
        /// </summary>
        /// <param name="versenum">
        /// A verse object as Bbbccc v,where B is the book,b is the chapter, v is the verse</param>
        /// <returns></returns>
        public string TbVersionLookup(string versenum)
        {
            return c_Books.TbVersionLookup(versenum);
        }
        /// <summary>
        /// Use to Get the Prev  Book,checks for the break condition where no more books exist 
        /// </summary>
        /// <param name="Verseindex"> A verse index to retrieve the 
        /// verse,from the previous book</param>
        /// <returns></returns>
        public string GetPrevBook(string Verseindex)
        {
            return c_Books.GetPrevBook(Verseindex);
        }
        /// <summary>
        /// Use to Get the previous verse 
        /// </summary>
        /// <param name="Verseindex"> A verse index to retrieve the 
        /// verse from the previous verse,can span chapters and books</param>
        /// <returns></returns>
        public string GetPrevVerse(string Verseindex)
        {
            return c_Books.GetPrevVerse(Verseindex);
        }
        public string GetPrevStrongs(string Strongsnum)
        {
            return c_Examine.GetPrevStrongs(Strongsnum);
        }
        public string GetNextChapter(string Verseindex)
        {
            return c_Books.GetNextChapter(Verseindex);
        }
        public string GetNextBook(string Verseindex)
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
        /// <summary>
        /// Loads a definition matching the word position in the verse index parameter 
        /// </summary>
        /// <param name="Verseindex"></param>
        /// <param name="WordPos"></param>
        /// <returns></returns>
        public string LoadDefinition(string Verseindex, string WordPos)
        {
            return c_Examine.LoadDefinition(Verseindex, WordPos);
        } // end LoadDefinition

        /// <summary>
        /// Removes strongs numbering from words, also << and >> are changed to " and \r
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string TextNeuter(string input)
        {
            return c_Examine.TextNeuter(input);

        }

        public string LoadDefinitionStrongs(string Strongs)
        {
            return c_Examine.LoadDefinitionStrongs(Strongs);
        } // end LoadDefinitionStrongs
        /// <summary>
        /// Validates the word position in the Strongs table 
        /// </summary>
        /// <param name="Strongs"></param>
        /// <returns></returns>
        public bool ValidateStrongsNumber(string Strongs)
        {
            bool Valid = false;
            // Strongs must be at least 5 characters long, otherwise Substring throws. It depends
            // on tbStrongs already having been set by SetStrongsForUse or SetTables.
            if (tbStrongs.Pk.Lookup(Strongs.Substring(0, 5)))
            {
                // at least match the first 5 letters of the strongs number 
                // a hebrew number is 5 e.g. H6030
                // since a greek number is very openended e.g. references the parsing,
                // we will only check the first 5 positions for a match 
                Valid = true;
            }
            return Valid;
        }
        /// <summary>
        /// Validates the verse index to the native version table, 
        /// use this to validate previous or next verses etc 
        /// </summary>
        /// <param name="VerseIndex"></param>
        /// <returns></returns>
        public bool ValidateNextExamine(string VerseIndex)
        {
            bool Valid = false;
            if (tbNative.Pk.Lookup(VerseIndex))
            {
                Valid = true;
            }
            return Valid;
        }
        public string ReturnLastWord(string VerseIndex)
        {
            String WordPos = StringTable.GetText9();
            // This looks up the verse with the first-word suffix appended, then steps forward
            // while the first 8 characters still match the verse. It then steps back one to land
            // on the last word row of that verse.
            if (tbNative.Pk.Lookup(VerseIndex + WordPos))
            {
                do
                {
                    tbNative.Index += 1;
                } while (tbNative.Index > 0 && tbNative.GetString((int)TabNative.EField.Word_Index).Substring(0, 8) == VerseIndex);
                tbNative.Index -= 1;
                // Characters 8 to 10 of a native row key hold the word position. If the lookup
                // fails, the suffix used for the lookup is returned unchanged.
                WordPos = tbNative.GetString((int)TabNative.EField.Word_Index).Substring(8, 3);
            }
            return WordPos;
        }
        /// <summary>
        /// Moves to the next tbNative verseindex for this book
        /// </summary>
        /// <returns></returns>
        public string SkipCommonWords(string VerseIndex)
        {
            return c_Examine.SkipCommonWords(VerseIndex);
        }//End SkipCommonWords
        /// <summary>
        /// Looks up the verse and returns first occurance of itself, 
        /// if called from Examine form,or all occurrences if called from occurrence form
        /// returns a csv string of SWLib,Text Verse Index
        /// </summary>
        /// <param name="WordAnalidx"></param>
        /// <returns></returns>
        public string LoadExamine(string WordAnalidx)
        {
            return c_Examine.LoadExamine(WordAnalidx);
        }
        /// <summary>
        /// Use this method to retrieve the topics 
        /// the first index of the tbTopicMaster is retained which can be used
        /// to retrieve details of a topic first index is given by GetTopicFirstIndex 
        /// </summary>
        /// <param name="Verse_Active"></param>
        /// <returns></returns>
        public string LoadTopics(string Verse_Active)
        {
            return c_Topics.LoadTopics(Verse_Active);
        }// end LoadTopics
        /// <summary>
        /// Generally is used after LoadTopics 
        /// returns index to the first topic in the list
        /// </summary>
        /// <returns></returns>
        public string GetTopicFirstIndex()
        {
            return c_Topics.Topic_FirstIndex;
        }
        /// <summary>
        /// Loads references for the selected Topic 
        /// </summary>
        /// <param name="TopicIndex"></param>
        /// <returns></returns>
        public string LoadTopicReferences(string TopicIndex)
        {
            return c_Topics.LoadTopicReferences(TopicIndex);
        } // end LoadTopicReferences
        /// <summary>
        /// Returns the description/ definition of the topic passed 
        /// </summary>
        /// <param name="TopicIndex"></param>
        /// <returns></returns>
        public string LoadTopicDefinition(string TopicIndex)
        {
            return c_Topics.LoadTopicDefinition(TopicIndex);
        }
        /// <summary>
        /// Loads the previous verse occurrences,
        /// contained in the CurrVerse string provided by ZENROTOR 
        /// </summary>
        /// <param name="VerseIndex"></param>
        /// <param name="WordPos"></param>
        /// <returns></returns>
        public string LoadOccurances(string VerseIndex, string WordPos)
        {
            return c_Examine.LoadOccurances(VerseIndex, WordPos);
        }
        /// <summary>
        /// Returns the header for formatting the search found results
        /// </summary>
        /// <returns></returns>
        public string LoadSearchHeader()
        {
            return c_Search.Search_Header;
        }//end LoadSearchHeader
        /// <summary>
        /// Returns the header for formatting the occurances results
        /// </summary>
        /// <returns></returns>
        public string LoadOccurancesHeader()
        {
            return c_Examine.Occurance_Header;
        }//end LoadOccurancesHeader
        /// <summary>
        /// Loads the previous verse occurrences,from Strongs list, 
        /// contained in the CurrVerse string provided by ZENROTOR 
        /// </summary>
        /// <param name="StrongsNum"></param>
        /// <returns></returns>
        public string LoadOccurancesStrongs(string StrongsNum)
        {
            return c_Examine.LoadOccurancesStrongs(StrongsNum);
        }

        public string SearchVerseNum(string SearchString)
        {
            return c_Search.SearchVerseNum(SearchString);
        }
        /// <summary>
        /// Searches the verses for the search string
        /// </summary>
        /// <param name="SearchString"></param>
        /// <returns></returns>
        public String FindInVerses(String SearchString)
        {
            return c_Search.FindInVerses(SearchString);
        }
        /// <summary>
        /// Searches the definitions for the search string
        /// </summary>
        /// <param name="SearchString"></param>
        /// <returns></returns>
        public String FindDefinition(String SearchString)
        {
            return c_Search.FindDefinition(SearchString);
        }

        public string FindReturnHighlight()
        {
            return c_Search.FindReturnHighlight();
        }
        public String GetVerse_Active(String versenum)
        {
            // SetTables must run first so that tbVersion points at the testament of versenum
            // before the lookup.
            SetTables(versenum);
            if (!tbVersion.Pk.Lookup(versenum))
                return StringTable.GetText202();
            return HtmlBuilder.FixFormatting(tbVersion.GetString((int)TabVersion.EField.Scripture),true);
        }
        public void LoadTopicTables()
        {
            c_Topics.LoadTopicTables(); 
        }
        public void LoadKJVVersion()
        {
            // The KJV word and Strongs tables are read from disk only once. Later calls only
            // switch CurrentVersion.
            if (tbNativeKJV == null)
            {
                tbNativeKJV = new TabNative();
                tbNativeKJV.Pk.Db_UseCompression = true;
                tbNativeKJV.Pk.Db_PathName = c_Vars.PathName;
                tbNativeKJV.Pk.Db_FileName = c_Vars.FileName_Words_KJV;
                tbNativeKJV.Pk.Db_Read(true);
                tbStrongsNTKJV = new TabStrongs();
                tbStrongsNTKJV.Pk.Db_UseCompression = true;
                tbStrongsNTKJV.Pk.Db_PathName = c_Vars.PathName;
                tbStrongsNTKJV.Pk.Db_FileName = StringTable.GetText10();
                tbStrongsNTKJV.Pk.Db_Read(true);
                tbStrongsOTKJV = new TabStrongs();
                tbStrongsOTKJV.Pk.Db_UseCompression = true;
                tbStrongsOTKJV.Pk.Db_PathName = c_Vars.PathName;
                tbStrongsOTKJV.Pk.Db_FileName = StringTable.GetText11();
                tbStrongsOTKJV.Pk.Db_Read(true);
            }
            // The KJV word and Strongs tables replace the current ones, as LoadBSBVersion restores them.
            SetTables(CurrVerse);
            c_Vars.CurrentVersion = StringTable.GetText12();
        }
        public void LoadBSBVersion()
        {
            // Calling SetTables with the current verse restores the default native tables when
            // isNativeKJV is false. CurrVerse must already hold a valid verse index.
            SetTables(CurrVerse);
            c_Vars.CurrentVersion = StringTable.GetText0();
        }
        public void LoadHeadings()
        {
            // Each call creates and reads a new heading table, replacing any earlier one.
            tbHeading = new TabHeading();
            tbHeading.Pk.Db_UseCompression = true;
            tbHeading.Pk.Db_PathName = c_Vars.PathName;
            tbHeading.Pk.Db_FileName = StringTable.GetText13();
            tbHeading.Pk.Db_Read(true);
        }

    }//end class BibleStore
}
