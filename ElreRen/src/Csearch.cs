/*
 * Turns typed references into verse index strings, searches every verse for a run of words, and
 * searches dictionary definitions for a word, returning the two searches as HTML pages.
 * FindInVerses points App.tbVersion first at the New Testament table and then at the Old Testament
 * table, letting SearchVersion add matching rows to a TabResults table; it then restores the saved
 * table, sorts the rows and hands them to FindResults. FindDefinition does the same with
 * App.tbStrongs: it runs SearchDictionary over five definition fields per testament into a
 * TabDefinitions table, then groups the rows by Strong_Number. FindResults stores the first listed
 * verse index, which FindReturnHighlight returns afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using App.Resources;
using PerkDb;

namespace ElreRen
{
    /// <summary>
    /// Keeps the BibleStore whose current-table fields the searches switch for a while and then put
    /// back.
    /// </summary>
    public class Csearch
    {
        internal BibleStore App;
        /// <summary>
        /// Set by FindResults to the VerseIndex of the first row it lists. Stays null until a verse
        /// search has run.
        /// </summary>
        string FindFirstVerse;
        /// <summary>
        /// Holds the count-and-search-text line of the last verse search that found rows. A search
        /// with no rows leaves the previous value in place.
        /// </summary>
        internal string Search_Header;
        public Csearch(BibleStore ih)
        {
            App = ih;
        }
        /// <summary>
        /// Builds an index string by position: the first two characters are the book index, the
        /// next part is the zero-based chapter, and the verse follows from position five. On an
        /// invalid reference it returns the GetText202 value, which the method itself also compares
        /// against to mean "no book found". A good book with a bad chapter or verse returns the
        /// deepest valid level rather than failing.
        /// </summary>
        public string SearchVerseNum(string str)
        {
            try
            {

                //getWord
                str = str.Replace(StringTable.GetText356(), StringTable.GetText4());
                string[] tokens = str.Split(' ');
                // A single word must be a whole book abbreviation, name or alternate name,
                // compared in upper case. A bare number is rejected.
                if (tokens.Length == 1) // if 1 Word, is it valid Book or 
                {
                    if (Int32.TryParse(tokens[0], out _)) //if number return
                    {
                        return StringTable.GetText202();
                    }

                    //see if it is a Valid Book, and make to for case insenitive search
                    str = str.ToUpper();
                    for (int i = 0; i < App.TheBooks.Count; i++)
                    {
                        if (str == App.TheBooks[i].Book_Abbrev.ToUpper() || str == App.TheBooks[i].Book_Name.ToUpper() || (App.TheBooks[i].Alternate_Name != null && str == App.TheBooks[i].Alternate_Name.ToUpper()))
                        {
                            // The format is expected to give two characters, because later steps
                            // read the book index back with Substring(0, 2).
                            return i.ToString(StringTable.GetText8()) + StringTable.GetText357();
                        }
                    }

                    return (StringTable.GetText202());

                }

                else if (tokens.Length == 0)
                {
                    return StringTable.GetText202();
                }

                else //see if 2 or three words and 1st word is number, or book, next is , book or number
                {
                    string convertstring = StringTable.GetText202();
                    int i = 0;

                    // A leading number is accepted only if it equals one of three string-table
                    // values. It is then joined to the next word by the GetText3 separator, and i
                    // moves to 1 so that word is read as the book name.
                    if (Int32.TryParse(tokens[0], out _)) //if first is number
                    {

                        if (tokens[i] == StringTable.GetText358() || tokens[i] == StringTable.GetText359() || tokens[i] == StringTable.GetText360())
                        {
                            convertstring = tokens[i] + StringTable.GetText3();  //valid start,  let convert book
                            i++;

                        }
                        else
                        {
                            return StringTable.GetText202();
                        }
                    }

                    // With a leading number, two words mean number plus book, and three words add
                    // a chapter:verse part. Without one, a third word is never read because
                    // tokens.Length is not i + 2, so only the book is returned.
                    if (tokens.Length == 2 || tokens.Length == 3)
                    {
                        // Only the name word is upper-cased. The prefix from the leading number is
                        // used as it stands.
                        string bookstring = convertstring + tokens[i].ToUpper();
                        string finalstring = StringTable.GetText202();

                        for (int bi = 0; bi < App.TheBooks.Count; bi++)
                        {
                            bool wasfound = false;
                            if (bookstring == App.TheBooks[bi].Book_Abbrev.ToUpper())
                            {
                                wasfound = true;
                            }

                            else if (bookstring == App.TheBooks[bi].Book_Name.ToUpper())
                            {
                                wasfound = true;
                            }

                            else if ((App.TheBooks[bi].Alternate_Name != null && bookstring == App.TheBooks[bi].Alternate_Name.ToUpper()))
                            {
                                wasfound = true;
                            }

                            // Search_Abbr is compared as stored, with no upper-casing, and only
                            // for book strings of two or more characters.
                            if (bookstring.Length >= 2 && bookstring == App.TheBooks[bi].Search_Abbr)
                            {
                                wasfound = true;
                            }

                            // The first book that matches wins, so an abbreviation shared by two
                            // books resolves to the one with the lower index.
                            if (wasfound)
                            {
                                finalstring = bi.ToString(StringTable.GetText8()) + StringTable.GetText357();
                                break; //break out of loop
                            }

                        }

                        if (finalstring == StringTable.GetText202())
                        {
                            return StringTable.GetText202();
                        }

                        // The reference part must be the word right after the book name.
                        if (tokens.Length == i + 2) //there is a last string to convert to chapter and verse number
                        {
                            string[] cv = tokens[i + 1].Split(':');

                            // More than one colon, as in "3:16:2", rejects the whole reference,
                            // including the book.
                            if (cv.Length > 2)
                            {
                                return StringTable.GetText202();
                            }

                            // A chapter that is not a number (or an empty one, after a trailing
                            // space) gives the book alone; a verse that is not a number gives the
                            // book and chapter.
                            for (int cvi = 0; cvi < cv.Length; cvi++)
                            {
                                if (!Int32.TryParse(cv[cvi], out _))
                                {
                                    if (cvi == 0) { return finalstring; }
                                    // Cutting cv down to one element keeps the chapter and drops
                                    // the bad verse. The loop then ends because cvi has reached
                                    // the new length.
                                    Array.Resize(ref cv, 1);
                                }
                            }


                            // The chapter must be from 1 to Max_Chapters inclusive and is stored
                            // zero-based. For example, "3" in a book with 5 chapters passes (2 is
                            // less than 5) and is stored as 2. "6" fails, and only the book string
                            // is returned.
                            if (Convert.ToInt32(cv[0]) - 1 >= 0 && Convert.ToInt32(cv[0]) - 1 < App.TheBooks[Convert.ToInt32(finalstring.Substring(0, 2))].Max_Chapters)
                            {
                                finalstring = finalstring.Substring(0, 2) + (Convert.ToInt32(cv[0]) - 1).ToString(StringTable.GetText9()) + StringTable.GetText9();
                            }
                            else
                            {
                                return finalstring;
                            }

                            if (cv.Length == 2)
                            {
                                // The book-plus-chapter string is what GetMaxVerses is given, so
                                // the chapter must already be converted at this point.
                                int maxverseinchapter = App.GetMaxVerses(finalstring);

                                // The verse must be from 1 to the chapter's maximum. Outside that
                                // range, the book-and-chapter string is returned without a verse.
                                if (Convert.ToInt32(cv[1]) > maxverseinchapter || Convert.ToInt32(cv[1]) < 1)
                                {
                                    return finalstring;
                                }
                                else
                                {
                                    // Keeps book and chapter (the first five characters) and adds
                                    // the zero-based verse, so verse 7 is written as 6.
                                    return finalstring.Substring(0, 5) + (Convert.ToInt32(cv[1]) - 1).ToString(StringTable.GetText9());
                                }
                            }

                            return finalstring;
                        }
                        else
                        {
                            return finalstring;
                        }

                    }

                    return StringTable.GetText202();

                }

            }
            catch
            {
                // Any failure reaches the caller as a plain Exception that carries none of the
                // original details.
                throw new Exception();
            }
        }
        /// <summary>
        /// Returns the first result's verse index from the last FindResults call, or the GetText202
        /// value if that call listed nothing.
        /// </summary>
        internal string FindReturnHighlight()
        {
            return FindFirstVerse;
        }
        internal string FindInVerses(string SearchString)
        {
            try
            {
                TabResults tbResults = new TabResults();
                HtmlBuilder html = new HtmlBuilder();
                // Removes every punctuation character but keeps the spaces, so "love, joy" becomes
                // "love joy". The word count stays the same.
                SearchString = SearchString.Where(c => !char.IsPunctuation(c)).Aggregate(new StringBuilder(), (current, next) => current.Append(next), sbb => sbb.ToString());
                // SearchVersion reads whichever table App.tbVersion points to, so the current one
                // is saved here and put back after both passes.
                TabVersion tbVersion_save = App.tbVersion;

                // The New Testament table is loaded only the first time it is needed.
                if (App.tbVersionNT == null)
                {
                    App.c_Books.LoadVersionNT();
                }

                App.tbVersion = App.tbVersionNT;
                SearchVersion(SearchString, tbResults);

                if (App.tbVersionOT == null)
                {
                    App.c_Books.LoadVersionOT();
                }

                // The second pass adds to the same tbResults, so the rows of both testaments are
                // sorted together below.
                App.tbVersion = App.tbVersionOT;
                SearchVersion(SearchString, tbResults);

                App.tbVersion = tbVersion_save;

                if (tbResults.Count > 0)
                {
                    // Sort keys, in order: Words_Skipped, then Is_NewTestament, then VerseIndex.
                    // Rows with equal skip counts are therefore next to each other.
                    tbResults.Pk.Sort_Initialize();
                    tbResults.Pk.Sort_AddField((int)TabResults.EField.Words_Skipped, 1);
                    tbResults.Pk.Sort_AddField((int)TabResults.EField.Is_NewTestament, 1);
                    tbResults.Pk.Sort_AddField((int)TabResults.EField.VerseIndex, 8);
                    tbResults.Pk.Sort_Sort();
                }

                // The header shows the search text without its punctuation, not as it was typed.
                return FindResults(tbResults, SearchString);

            }
            catch
            {
                throw new Exception();
            }
        }
        /// <summary>
        /// Checks each row of App.tbVersion for all the search words in the same order, with other
        /// words allowed in between. Take the words "GOD WORLD" and the verse "For God so loved the
        /// world". "God" matches with m = 1. "so", "loved" and "the" make skipped = 3. "world"
        /// makes s = 2, which ends the scan. Since m equals 2, a row is added with Words_Skipped 3.
        /// </summary>
        private void SearchVersion(string SearchString, TabResults tbResults)
        {
            //Split Search String into String Array

            // Empty tokens (two spaces, or a space left where punctuation was taken out) are
            // dropped, since no verse word can match them; a search with no words finds nothing.
            string[] srcstr = SearchString.ToUpper().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // RemoveEmptyEntries drops the empty words that double spaces leave behind. Without
            // it, an empty search word could never match and would block every verse.
            if (srcstr.Length == 0) { return; }
            List<string> instr_copy = new List<string>();
            for (int i = 0; i < App.tbVersion.Count; i++)
            {
                // Setting Index chooses the row that the next GetString calls read from.
                App.tbVersion.Index = i;
                string instr = HtmlBuilder.FixFormatting(App.tbVersion.GetString((int)TabVersion.EField.Scripture), true);
                List<string> instr_array = FixQuotes(instr.Split(' '));
                int a = 0;
                int s = 0;
                int m = 0;
                int skipped = 0;
                while (a < instr_array.Count)
                {
                    // Each verse word is compared only with the next unmatched search word,
                    // ignoring case. After a search word matches, later verse words are never
                    // checked against it again.
                    if (srcstr[s].ToUpper() == instr_array[a].ToUpper())
                    {
                        // The copy is taken fresh at a verse's first match, so markers added while
                        // scanning an earlier verse do not carry over.
                        if (m == 0)
                        {
                            instr_copy = FixQuotes(instr.Split(' '));
                        }
                        // The GetText274 and GetText275 pair marks the matched word in the stored
                        // copy. TranslateBold converts definition markers into this same pair.
                        instr_copy[a] = StringTable.GetText274() + instr_copy[a] + StringTable.GetText275();
                        m = m + 1;
                        s = s + 1;
                        if (s == srcstr.Length)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Counts only the verse words that fall after the first match. Words
                        // before it do not affect the sort.
                        if (m > 0)
                        {
                            skipped = skipped + 1;
                        }
                    }
                    a = a + 1;

                }
                // A verse counts as a hit only when every search word was found in order. A
                // partial run adds no row.
                if (m == srcstr.Length)
                {
                    tbResults.Pk.Data_Add();
                    StringBuilder sb = new StringBuilder();
                    int a2 = 0;
                    while (a2 < instr_copy.Count)
                    {
                        // Words containing the GetText361 text are left out of the stored verse.
                        // Every other word is followed by the GetText3 separator.
                        if (instr_copy[a2].Contains(StringTable.GetText361()))
                        {

                        }
                        else
                            sb.Append(instr_copy[a2] + StringTable.GetText3());
                        a2 = a2 + 1;
                    }

                    tbResults.SetString((int)TabResults.EField.Verse, sb.ToString());
                    tbResults.SetString((int)TabResults.EField.Match_Count, m.ToString());
                    tbResults.SetString((int)TabResults.EField.Words_Skipped, skipped.ToString());
                    tbResults.SetString((int)TabResults.EField.VerseIndex, App.tbVersion.GetString((int)TabVersion.EField.Chapter_Index));

                    // The first two characters of Chapter_Index are the book number. Books
                    // numbered NewTestament_Start or higher get the GetText358 flag, and the
                    // others get GetText359.
                    if (Convert.ToInt32(App.tbVersion.GetString((int)TabVersion.EField.Chapter_Index).Substring(0, 2)) >= App.NewTestament_Start)
                    {
                        tbResults.SetString((int)TabResults.EField.Is_NewTestament, StringTable.GetText358());
                    }
                    else
                    {
                        tbResults.SetString((int)TabResults.EField.Is_NewTestament, StringTable.GetText359());
                    }

                }

            }
        }
        /// <summary>
        /// Keeps only the words that contain at least one character that is not punctuation. An
        /// empty word has no such character, so it is dropped as well. Word order is kept.
        /// </summary>
        private List<string> FixQuotes(string[] instr)
        {
            List<string> output = new List<string>();



            // A single token equal to the GetText202 value is returned as it is instead of being
            // filtered.
            if (instr.Length == 1 && instr[0] == StringTable.GetText202())
            {
                output.Add(StringTable.GetText202());
                return output;
            }


            for (int i = 0; i < instr.Length; i++)
            {
                bool AddWord = true;
                string converted = instr[i];

                for (int j = 0; j < converted.Length; j++)
                {
                    char a = converted[j];
                    if (!char.IsPunctuation(a))
                    {
                        AddWord = false;
                        break;
                    }
                }

                if (AddWord == false)
                {
                    output.Add(instr[i]);
                }
            }

            return output;
        }
        /// <summary>
        /// Builds the results page and starts FindFirstVerse over, so FindReturnHighlight reflects
        /// only this list.
        /// </summary>
        private string FindResults(TabResults tbResults, string SearchString)
        {
            try
            {
                FindFirstVerse = StringTable.GetText202();
                HtmlBuilder html = new HtmlBuilder();
                StringBuilder sb = new StringBuilder();

                sb.Append(html.Header_HTML(false, App.c_settings.Font_Size));
                html.Bold();
                html.ClassName(StringTable.GetText212());
                sb.Append(html.Text(StringTable.GetText362()));
                sb.Append(StringTable.GetText340());
                sb.Append(StringTable.GetText340());
                // Without rows, only a message that repeats the search text is written.
                if (tbResults.Count == 0)
                {
                    sb.Append(StringTable.GetText363() + SearchString + StringTable.GetText306());
                }
                else
                {

                    html.Bold();
                    sb.Append(tbResults.Count.ToString() + StringTable.GetText364() + SearchString + StringTable.GetText306());
                    Search_Header = tbResults.Count.ToString() + StringTable.GetText364() + SearchString + StringTable.GetText306();
                    sb.Append(StringTable.GetText228());
                    sb.Append(StringTable.GetText228());
                    bool newHeader = false;
                    bool oldHeader = false;

                    for (int i = 0; i < tbResults.Count; i++)
                    {
                        tbResults.Index = i;
                        string id = tbResults.GetString((int)TabResults.EField.VerseIndex);

                        // Each heading is written at most once, before the first row of its kind.
                        // One heading is for rows whose Words_Skipped equals GetText365, the other
                        // for the rest. Because Words_Skipped is the first sort key, the rows with
                        // that value sit together.
                        if (tbResults.GetString((int)TabResults.EField.Words_Skipped) == StringTable.GetText365()
                            && newHeader == false)
                        {
                            newHeader = true;
                            html.Bold();
                            sb.Append(html.Text(StringTable.GetText366()));
                            sb.Append(StringTable.GetText354());
                        }

                        if (tbResults.GetString((int)TabResults.EField.Words_Skipped) != StringTable.GetText365()
                            && oldHeader == false)
                        {
                            oldHeader = true;
                            html.Bold();
                            sb.Append(html.Text(StringTable.GetText367()));
                            sb.Append(StringTable.GetText354());
                        }

                        if (FindFirstVerse == StringTable.GetText202())
                        {
                            FindFirstVerse = id;
                        }

                        // Each result is a link that carries its VerseIndex, followed by the bold
                        // book-verse abbreviation and the marked verse text.
                        sb.Append(html.LinkStart(StringTable.GetText368(), id));
                        html.Bold();
                        sb.Append(html.Text(App.c_Books.GetBookVerseAbbrev(id)));
                        sb.Append(StringTable.GetText228());
                        sb.Append(tbResults.GetString((int)TabResults.EField.Verse));
                        sb.Append(html.LinkEnd());
                        sb.Append(StringTable.GetText228());
                        sb.Append(StringTable.GetText228());
                        sb.Append(StringTable.GetText218());
                    }

                }

                sb.Append(html.Footer());
                return sb.ToString();
            }
            catch
            {
                throw new Exception();
            }

        }
        /// <summary>
        /// Searches the definition fields of both testaments for a single word and returns an HTML
        /// page. Entries are grouped by Strong_Number, with one line per matching field.
        /// </summary>
        internal string FindDefinition(string SearchString)
        {
            try
            {
                TabDefinitions TabDef = new TabDefinitions();
                HtmlBuilder html = new HtmlBuilder();
                StringBuilder sback = new StringBuilder();

                int partialsearch = 0;
                // A trailing GetText369 chooses prefix matching (1) and a trailing GetText370
                // chooses substring matching (2). Anything else gives whole-word matching (0). The
                // first test wins if both would apply.
                if (SearchString.Trim().EndsWith(StringTable.GetText369()))
                {
                    partialsearch = 1;
                }
                else if (SearchString.Trim().EndsWith(StringTable.GetText370()))
                {
                    partialsearch = 2;
                }

                sback.Append(html.Header_HTML(false, App.c_settings.Font_Size));

                html.Bold();
                html.ClassName(StringTable.GetText212());

                // Only the first space-separated word is searched. If more words were typed, the
                // GetText373 note is added to the heading.
                string[] splitstring = SearchString.Trim().Split(' ');

                sback.Append(html.Text(StringTable.GetText371() + splitstring[0] + StringTable.GetText372()));
                if (splitstring.Length > 1)
                {
                    sback.Append(StringTable.GetText373());
                }





                // SearchDictionary compares it with upper-cased words that have no punctuation, so
                // the search word is put into the same form here.
                SearchString = splitstring[0].Trim().ToUpper();
                SearchString = SearchString.Where(c => !char.IsPunctuation(c)).Aggregate(new StringBuilder(), (current, next) => current.Append(next), sbb => sbb.ToString());

                TabStrongs tbStrongs_save;

                tbStrongs_save = App.tbStrongs;

                // When isNativeKJV is set, the KJV versions of the tables are searched instead.
                // The saved table is put back once both testaments are done.
                App.tbStrongs = App.tbStrongsNT;

                if (App.isNativeKJV)
                {
                    App.tbStrongs = App.tbStrongsNTKJV;
                }

                // The last argument is true only for the Thayer and Briggs fields, which
                // SearchDictionary passes through ThayerExpand before matching.
                SearchDictionary((int)TabStrongs.EField.Strongs_Def, (int)TabDefinitions.EField.Strongs_Def, TabDef, SearchString, partialsearch, false);
                SearchDictionary((int)TabStrongs.EField.Berean_Def, (int)TabDefinitions.EField.Berean_Def, TabDef, SearchString, partialsearch, false);
                SearchDictionary((int)TabStrongs.EField.Thayer_Def, (int)TabDefinitions.EField.Thayer_Def, TabDef, SearchString, partialsearch, true);
                SearchDictionary((int)TabStrongs.EField.Briggs_Def, (int)TabDefinitions.EField.Briggs_Def, TabDef, SearchString, partialsearch, true);
                SearchDictionary((int)TabStrongs.EField.TranslatedAs, (int)TabDefinitions.EField.TranslatedAs, TabDef, SearchString, partialsearch, false);

                App.tbStrongs = App.tbStrongsOT;

                if (App.isNativeKJV)
                {
                    App.tbStrongs = App.tbStrongsOTKJV;
                }

                SearchDictionary((int)TabStrongs.EField.Strongs_Def, (int)TabDefinitions.EField.Strongs_Def, TabDef, SearchString, partialsearch, false);
                SearchDictionary((int)TabStrongs.EField.Berean_Def, (int)TabDefinitions.EField.Berean_Def, TabDef, SearchString, partialsearch, false);
                SearchDictionary((int)TabStrongs.EField.Thayer_Def, (int)TabDefinitions.EField.Thayer_Def, TabDef, SearchString, partialsearch, true);
                SearchDictionary((int)TabStrongs.EField.Briggs_Def, (int)TabDefinitions.EField.Briggs_Def, TabDef, SearchString, partialsearch, true);
                SearchDictionary((int)TabStrongs.EField.TranslatedAs, (int)TabDefinitions.EField.TranslatedAs, TabDef, SearchString, partialsearch, false);

                App.tbStrongs = tbStrongs_save;


                // SearchDictionary adds one row per matching field, so one entry can give several
                // rows. Sorting by Strong_Number places them side by side for the grouping below.
                TabDef.Pk.Sort_Initialize();
                TabDef.Pk.Sort_AddField((int)TabDefinitions.EField.Strong_Number);
                TabDef.Pk.Sort_Sort();

                string strongnumber = StringTable.GetText202();
                for (int i = 0; i < TabDef.Count; i++)
                {
                    TabDef.Index = i;

                    // A new Strong_Number opens a new group. The previous group's link is closed
                    // first, except before the first group.
                    if (TabDef.GetString((int)TabDefinitions.EField.Strong_Number) != strongnumber)
                    {

                        if (strongnumber != StringTable.GetText202())
                        {
                            sback.Append(html.LinkEnd());
                        }


                        sback.Append(StringTable.GetText228());
                        sback.Append(StringTable.GetText374());
                        sback.Append(html.LinkStart(StringTable.GetText375(), TabDef.GetString((int)TabDefinitions.EField.Strong_Number)));
                        html.Bold();
                        string gloss = StringTable.GetText376();
                        // An Occurances value above 1 chooses the GetText377 wording. Any other
                        // value keeps GetText376.
                        if (Convert.ToInt32(TabDef.GetString((int)TabDefinitions.EField.Occurances)) > 1)
                        {
                            gloss = StringTable.GetText377();
                        }
                        sback.Append(html.Text(TabDef.GetString((int)TabDefinitions.EField.Native_English)) + StringTable.GetText297() + TabDef.GetString((int)TabDefinitions.EField.Native_Word) + StringTable.GetText378() + TabDef.GetString((int)TabDefinitions.EField.Strong_Number) + StringTable.GetText379() + TabDef.GetString((int)TabDefinitions.EField.Occurances) + gloss);
                        sback.Append(StringTable.GetText228());
                    }
                    strongnumber = TabDef.GetString((int)TabDefinitions.EField.Strong_Number);
                    html.Bold();
                    // Each row has only the one field its SearchDictionary call filled, so this
                    // chain finds that field. If more than one were filled, the order Berean,
                    // Strongs, Thayer, Briggs, TranslatedAs would decide.
                    if (TabDef.GetString((int)TabDefinitions.EField.Berean_Def) != StringTable.GetText202())
                    {
                        sback.Append(html.Text(StringTable.GetText380()));
                        sback.Append(TranslateBold(TabDef.GetString((int)TabDefinitions.EField.Berean_Def)));
                    }
                    else if (TabDef.GetString((int)TabDefinitions.EField.Strongs_Def) != StringTable.GetText202())
                    {
                        sback.Append(html.Text(StringTable.GetText381()));
                        sback.Append(TranslateBold(TabDef.GetString((int)TabDefinitions.EField.Strongs_Def)));
                    }
                    else if (TabDef.GetString((int)TabDefinitions.EField.Thayer_Def) != StringTable.GetText202())
                    {
                        sback.Append(html.Text(StringTable.GetText382()));
                        sback.Append(TranslateBold(TabDef.GetString((int)TabDefinitions.EField.Thayer_Def)));
                    }
                    else if (TabDef.GetString((int)TabDefinitions.EField.Briggs_Def) != StringTable.GetText202())
                    {
                        sback.Append(html.Text(StringTable.GetText383()));
                        sback.Append(TranslateBold(TabDef.GetString((int)TabDefinitions.EField.Briggs_Def)));
                    }
                    else if (TabDef.GetString((int)TabDefinitions.EField.TranslatedAs) != StringTable.GetText202())
                    {

                        sback.Append(html.Text(StringTable.GetText384()));

                        // Word_Position is where the first match marker sits in the joined text.
                        // It is -1 if none was found, which falls into the short branch below.
                        int startMatch = Convert.ToInt32(TabDef.GetString((int)TabDefinitions.EField.Word_Position));
                        string fullstring = TabDef.GetString((int)TabDefinitions.EField.TranslatedAs);
                        int fullsize = fullstring.Length;
                        // Long text is cut short. Take length 1200 with the match at 800: excess
                        // is 1200 - 800 + 150 = 550, and buildBubble holds characters 650 to 1199.
                        // The output is the first 250 characters, then GetText385, then 250
                        // characters starting at 650, then GetText386. A match at 500 or earlier
                        // keeps the first 500 characters only.
                        if (fullstring.Length > 500)
                        {
                            if (startMatch > 500)
                            {
                                int excess = fullsize - startMatch + 150;
                                string buildBubble = fullstring.Substring(startMatch - 150, excess);
                                int buildsize = 250;
                                if (buildBubble.Length < 250)
                                {
                                    buildsize = buildBubble.Length;
                                }
                                fullstring = fullstring.Substring(0, 250) + StringTable.GetText385() + buildBubble.Substring(0, buildsize) + StringTable.GetText386();
                            }
                            else
                            {
                                fullstring = fullstring.Substring(0, 500) + StringTable.GetText386();
                            }
                        }

                        sback.Append(TranslateBold(fullstring));
                    }
                    sback.Append(StringTable.GetText275());
                    sback.Append(StringTable.GetText340());
                }

                // If no group was opened, the last link is not closed. A not-found message with
                // the searched word is written instead.
                if (strongnumber != StringTable.GetText202())
                {
                    sback.Append(html.LinkEnd());
                }
                else
                {
                    sback.Append(StringTable.GetText387() + splitstring[0]);
                }

                sback.Append(html.Footer());

                return sback.ToString();
            }
            catch
            {
                throw new Exception();
            }
        }
        /// <summary>
        /// Replaces the GetText388 and GetText389 markers that SearchDictionary wrote with the
        /// GetText275 and GetText274 pair. The closing marker is replaced first.
        /// </summary>
        private string TranslateBold(string instr)
        {
            instr = instr.Replace(StringTable.GetText388(), StringTable.GetText275());
            instr = instr.Replace(StringTable.GetText389(), StringTable.GetText274());
            return instr;
        }
        /// <summary>
        /// Scans every row of App.tbStrongs and adds a TabDefinitions row for each entry whose
        /// inEField text holds the search word. The text is stored with every matching word marked,
        /// along with the entry's number, words and occurrence count.
        /// </summary>
        private void SearchDictionary(int inEField, int outEField, TabDefinitions TabDef, string SearchString, int partialsearch, bool isThayer)
        {
            try
            {

                string instr;
                string outstr;
                for (int i = 0; i < App.tbStrongs.Count; i++)
                {
                    App.tbStrongs.Index = i;

                    instr = App.tbStrongs.GetString(inEField);
                    if (isThayer)
                    {
                        instr = App.c_Examine.ThayerExpand(instr, false);
                    }

                    // A space is not punctuation, so outstr splits into as many words as instr.
                    // Index j therefore names the same word in both arrays.
                    outstr = instr.Where(c => !char.IsPunctuation(c)).Aggregate(new StringBuilder(), (current, next) => current.Append(next), sbb => sbb.ToString());

                    string[] outstra = outstr.Split(' ');
                    string[] instra = new string[0];
                    bool match = false;
                    for (int j = 0; j < outstra.Length; j++)
                    {
                        bool isfound = false;
                        // SearchString comes in already upper-cased, so only the definition word
                        // is upper-cased before the chosen exact, prefix or substring test.
                        if (partialsearch == 0 && outstra[j].ToUpper() == SearchString)
                        {
                            isfound = true;
                        }
                        else if (partialsearch == 1 && outstra[j].ToUpper().StartsWith(SearchString))
                        {
                            isfound = true;
                        }
                        else if (partialsearch == 2 && outstra[j].ToUpper().Contains(SearchString))
                        {
                            isfound = true;
                        }

                        if (isfound)
                        {
                            if (!match)
                            {
                                match = true;
                                // The original text is split only on the first hit, so entries
                                // without a match are never split twice.
                                instra = instr.Split(' ');
                            }

                            // Every matching word in the entry is marked, not just the first one.
                            instra[j] = StringTable.GetText389() + instra[j] + StringTable.GetText388();
                        }
                    }

                    if (match)
                    {
                        match = false;
                        TabDef.Pk.Data_Add();
                        TabDef.SetString(outEField, string.Join(StringTable.GetText3(), instra));
                        TabDef.SetString((int)TabDefinitions.EField.Strong_Number, App.tbStrongs.GetString((int)TabStrongs.EField.Strong_Number));
                        TabDef.SetString((int)TabDefinitions.EField.Native_English, App.tbStrongs.GetString((int)TabStrongs.EField.Native_English));
                        TabDef.SetString((int)TabDefinitions.EField.Native_Word, App.tbStrongs.GetString((int)TabStrongs.EField.Native_Word));
                        TabDef.SetString((int)TabDefinitions.EField.Occurances, App.tbStrongs.GetString((int)TabStrongs.EField.Occurs));
                        // The GetText390 text is searched for in the joined, marked text, and its
                        // first position becomes Word_Position. FindDefinition uses that number to
                        // place the excerpt.
                        int position = string.Join(StringTable.GetText3(), instra).IndexOf(StringTable.GetText390());
                        TabDef.SetString((int)TabDefinitions.EField.Word_Position, position.ToString());
                    }
                }


            }
            catch
            {
                throw new Exception();
            }
        }
    }
    /// <summary>
    /// Holds the verse-search rows in memory. Callers read and write fields with (int)EField, which
    /// relies on the constructor adding one field per member in enum order.
    /// </summary>
    class TabResults : Perk
    {

        internal enum EField
        {
            VerseIndex,
            Verse,
            Match_Count,
            Words_Skipped,
            Is_NewTestament,
        }
        public TabResults()
        {

            foreach (int i in Enum.GetValues(typeof(EField)))
            {
                Pk.Setup_AddField(Enum.GetName(typeof(EField), i));
            }

            Pk.Db_DBFormat = DbFormat.SDF;
            Pk.Db_SkipFieldNotExist = true;
            Pk.Setup_Close();

        }

    }
    /// <summary>
    /// Holds the definition-search rows. Fields are added by enum name in declaration order, so
    /// each EField value cast to int is the field number used by GetString and SetString.
    /// </summary>
    class TabDefinitions : Perk
    {

        internal enum EField
        {
            Strong_Number,
            Native_English,
            Native_Word,
            Strongs_Def,
            Berean_Def,
            Thayer_Def,
            TranslatedAs,
            Field_Found,
            Occurances,
            Word_Position,
            Briggs_Def,
        }
        /// <summary>
        /// Fields must be added before Setup_Close, so the format options are set last and then the
        /// setup is closed.
        /// </summary>
        public TabDefinitions()
        {

            foreach (int i in Enum.GetValues(typeof(EField)))
            {
                Pk.Setup_AddField(Enum.GetName(typeof(EField), i));
            }

            Pk.Db_DBFormat = DbFormat.SDF;
            Pk.Db_SkipFieldNotExist = true;
            Pk.Setup_Close();

        }

    }
}
