/*
 * Builds the HTML pages for a word study: every occurrence of a strongs number, optionally
 * narrowed to one translated form; a strongs definition page with previous and next links; and a
 * verse breakdown listing each word with its strongs entry. Lookups go through tables held by
 * Host. Word records are keyed by an 8-character verse part plus a 3-digit word position, and
 * strongs records by a 5-character number such as "H0086". The occurrence and definition builders
 * swap Host.tbNative or Host.tbStrongs for a search and assign the saved tables back before a
 * normal return. Definition pages are remembered in fields so the next definition can push the
 * previous one into navigation history, and the occurrence search leaves a summary line in
 * Occurance_Header.
 */
using System;
using System.Linq;
using System.Text;

using M2;
using System.Threading;

namespace ElreRen
{
    /// <summary>
    /// Holds no lookup data of its own; every query reads and moves the record position of the
    /// tables on Host, so a call that runs between the steps of another would move the position
    /// that other call relies on.
    /// </summary>
    public class Words
    {
        /// <summary>
        /// The shared store whose tables, settings and navigation every method reads; some methods
        /// also replace its tbNative and tbStrongs for a while.
        /// </summary>
        internal BibleStore Host;
        /// <summary>
        /// Used for the class-name constants H_DETAILS and H_DEFINITION, and as the builder that
        /// ThayerExpand and ThayerExpandNested write through; the page-building methods make their
        /// own HtmlBuilder instead.
        /// </summary>
        internal HtmlBuilder Html;

        /// <summary>
        /// The last definition page built by LoadDefinitionStrongs, including its trailing line
        /// breaks; the next call pushes it into Host.c_nav history before building a new one.
        /// </summary>
        internal string Definition_Prior_Html;
        /// <summary>
        /// The strongs number that Definition_Prior_Html was built for, pushed into history
        /// together with it.
        /// </summary>
        internal string Definition_Prior_Strongs;
        /// <summary>
        /// Summary line written after each successful occurrence search; a search that throws
        /// leaves the previous value in place.
        /// </summary>
        internal string Occurance_Header;

        /// <summary>
        /// Creates its own HtmlBuilder; the tables on ih are used as they stand at the time each
        /// method runs.
        /// </summary>
        public Words(BibleStore ih)
        {
            Host = ih;
            Html = new HtmlBuilder();
        }

        /// <summary>
        /// Finds the strongs number of one word and lists all its occurrences. The word key is
        /// VerseIndex followed by WordPos padded to three digits, so WordPos "7" gives VerseIndex +
        /// "007", and a null WordPos converts to 0 and gives "000". When no record matches, the
        /// number stays empty and LoadOccurancesStrongs returns an empty string. A WordPos that is
        /// not a number makes Convert.ToInt32 throw, and the error is rethrown as a plain
        /// Exception.
        /// </summary>
        internal string LoadOccurances(string VerseIndex, string WordPos)
        {
            //return all occurances of a word

            string strongs_num = "";
            try
            {

                //get the strongs number for this word
                if (Host.tbNative.Pk.Lookup(VerseIndex + Convert.ToInt32(WordPos).ToString("d3")) == true)
                { strongs_num = Host.tbNative.GetString((int)TabNative.EField.Strong_Number); }          
            }
            catch { throw new Exception(); }

            return LoadOccurancesStrongs(strongs_num); //return all occurances of this word

        }
        /// <summary>
        /// Lists every occurrence of StrongsNumber whose word, after HashText, equals Translatedas.
        /// An empty Translatedas accepts every word, and "~" accepts only words that HashText
        /// reduces to nothing. Underscores in Translatedas stand for spaces and trailing spaces are
        /// dropped, which matches the link targets built under "References Expanded" in
        /// LoadDefinitionStrongs. Apart from this filter and the header wording, it follows the
        /// one-argument overload step for step.
        /// </summary>
        internal string LoadOccurancesStrongs(string StrongsNumber, string Translatedas)
        {
            //return all occurances of a strongs number in the entire bible.  

            //First search just the old testament or new testament depending on selection.
            //new testament will not have old testament words
            //old testament will have both old and new testament words

            int occ_count = 0;
            // Filled from the strongs table only when the start record is found, and read after
            // the try block to build Occurance_Header.
            string strongs_def = "";
            // Set when the loop stops on the limit rather than on the end of the number's run of
            // records.
            bool xrefmax = false;

            //if there is no strongs phrase just return an empty string
            if (string.IsNullOrEmpty(StrongsNumber) == true) { return ""; }


            StringBuilder sb = new StringBuilder();

            //switch to the correct table before we search
            TabNative tbNativesave = Host.tbNative;
            // Both tables are saved before anything is swapped; they are assigned back at the end
            // of the try block and again in the catch block.
            TabStrongs tbstrongssave = Host.tbStrongs;
            try
            {

                // Picks the word table to walk. With a non-KJV native text, "G0026" uses
                // tbNativeNT and "H0086" uses tbNativeOT; with KJV both use tbNativeKJV. A
                // StrongsNumber shorter than five characters makes a later Substring throw, and
                // the catch block then restores the tables.
                if (Host.isNativeKJV == false)
                {                    
                    //check the first character...if it's an H then search in the Old Testament
                    Host.tbNative = Host.tbNativeNT;

                    if (StrongsNumber.Substring(0, 1) == "H")
                    {
                        Host.tbNative = Host.tbNativeOT;
                    }
                }
                else
                    Host.tbNative = Host.tbNativeKJV;
 


                StringBuilder xref_sb = new StringBuilder();

                HtmlBuilder hhtml = new HtmlBuilder();

                // Cleared on every search and set again only when this search hits the limit, so
                // after a successful call it describes that search.
                Host.isXrefMax = false;

                //limit on xreferences
                //isXrefMaxOverride turns off xref limits
                int xref_max = 4000;                
                // Any non-empty Ignore_Common setting lifts the limit in the same way as
                // isXrefMaxOverride.
                if (Host.isXrefMaxOverride == true || Host.c_settings.Ignore_Common != "") xref_max = 999999;

                //retrieve the word details
                if (Host.tbNative.Pk.Lookup_Std(StrongsNumber.Substring(0, 5) + "00000") == true)
                {

                    // The lookup key above is the 5-character number followed by "00000", so
                    // "G0026" gives "G002600000", and the walk starts at the Std_Index that lookup
                    // leaves. When the lookup fails, no occurrences are listed, but the definition
                    // block is still built.
                    if (strongs_def == "")
                    {
                        // The definition is read from whichever strongs table is current, because
                        // SetStrongsForUse only runs further down.
                        if (Host.tbStrongs.Pk.Lookup(StrongsNumber.Substring(0, 5)) == true)
                        {
                            strongs_def = Host.tbStrongs.GetString((int)TabStrongs.EField.Native_English);
                        }
                    }

                    xref_sb.Append(hhtml.NewLine());

                    // Only the first five characters take part in the comparisons, so numbers that
                    // differ after them count as the same word.
                    string strongsnum_save = StrongsNumber.Substring(0, 5);

                    string prev_ref = "";

                    string wordstrongsnum = "";
                    // The walk follows the Std ordering and stops at the first record whose
                    // 5-character prefix differs, so only the consecutive run of records for this
                    // number is visited.
                    int Std_Index_Save = Host.tbNative.Std_Index;

                    //iterate forward from the first occurance
                    for (int i = Std_Index_Save; i < Host.tbNative.Count; i++)
                    {

                        // Std_Index is reassigned from i at the top of every pass, so the walk
                        // does not rely on the table position surviving the GetVerseDetail call
                        // below.
                        Host.tbNative.Std_Index = i;

                        wordstrongsnum = Host.tbNative.Std_GetString((int)TabNative.EField.Strong_Number);

                        if (wordstrongsnum.Substring(0, 5) != strongsnum_save) //break if not longer the same strongs number
                        {
                            break;
                        }


                        strongsnum_save = wordstrongsnum.Substring(0, 5);

                        // The limit is tested before a record is counted. With 4000, the flag is
                        // set on the next record of the same number after 4000 have been listed,
                        // while a number with exactly 4000 listed ends on the prefix change with
                        // the flag clear. Records that the filter rejects still reach this test
                        // but never add to occ_count.
                        if (occ_count == xref_max) //limits to xxx
                        {
                            xrefmax = true;
                            break;

                        }

                        // occ_count only grows on records that pass the filter, so while it sits
                        // on a multiple of 100, including 0, every rejected record yields as well.
                        if (occ_count % 100 == 0)
                        {
                            System.Threading.Thread.Yield(); //yielding a thread to allow a quicker app response!
                        }


                        // HashText turns a table word "love," into "Love", and the comparison is
                        // case-sensitive. A filter "love_" becomes "love " and then "love" before
                        // it is compared. Because && binds tighter than ||, the last case means
                        // Translatedas is "~" and the hashed word is empty.
                        string textword = HashText(Host.tbNative.Std_GetString((int)TabNative.EField.Word));
                        if (Translatedas == "" || Translatedas.Replace('_', ' ').TrimEnd(' ') == textword || Translatedas == "~" && textword == "")
                        {

                            // Word_Index is the 11-character word key; its first eight characters
                            // name the verse, which GetVerseDetail lists in full with this word in
                            // bold.
                            string versenum = Host.tbNative.Std_GetString((int)TabNative.EField.Word_Index);
                            prev_ref = versenum.Substring(0, 8);

                            occ_count += 1;
                            // Each occurrence is one NCSCRIPTURE link around the verse reference
                            // and the verse's words, followed by a new line and a line break.
                            xref_sb.Append(hhtml.LinkStart(nav.NCSCRIPTURE, versenum));                            
                            // Bold is called for its effect on hhtml, ahead of the Text call that
                            // writes the reference.
                            hhtml.Bold();                            
							xref_sb.Append(hhtml.Text(Host.c_Books.GetBookVerseAbbrev(versenum)));


                            xref_sb.Append(hhtml.NewLine());
                            //expand on the details string by adding additional verses


                            GetVerseDetail(ref xref_sb, hhtml, versenum);


                            xref_sb.Append(hhtml.LinkEnd());


                            xref_sb.Append(hhtml.NewLine());
                            xref_sb.Append(hhtml.LineBreak());
                        }
                    }

                }

                // The word table is put back as soon as the walk is done; the definition lookup
                // below uses only the strongs table.
                Host.tbNative = tbNativesave;


                //strongs definition search
                string strongs_html = "";

                // The strongs table chosen for this number stays in place until after
                // BereanCopyright, so the footer text comes from the same table as the definition.
                Host.SetStrongsForUse(StrongsNumber);

                // Without a matching strongs record the page still gets its header, count,
                // occurrence list and footer; only the definition block is left out.
                if (Host.tbStrongs.Pk.Lookup(StrongsNumber.Substring(0, 5)) == true)
                {
                    hhtml.ClassName(Html.H_DETAILS);
                    hhtml.Bold();
                    // The header repeats the filter with underscores shown as spaces, so "love_"
                    // is shown as "love ".
                    if (Translatedas == "")
                        strongs_html += hhtml.Text("The Word ");
                    else
                        strongs_html += hhtml.Text("The Word translated/annotated as " + Translatedas.Replace('_', ' '));


                    strongs_html += hhtml.NewLine();
                    // ENDSPAN follows the native word and SPANSTYLE precedes the number; both
                    // strings come from the strongs table.
                    strongs_html += (Host.tbStrongs.GetString((int)TabStrongs.EField.Native_English));
                    strongs_html += " " + Host.tbStrongs.GetString((int)TabStrongs.EField.Native_Word) + Host.tbStrongs.ENDSPAN;
                    strongs_html += Host.tbStrongs.SPANSTYLE + Host.tbStrongs.GetString((int)TabStrongs.EField.Strong_Number);
                    strongs_html += hhtml.NewLine();
                }



                sb.Append(hhtml.Header_HTML(false, Host.c_settings.Font_Size));
                sb.Append(strongs_html);



                if (xrefmax == true)
                {
                    // The count shown with "(limit)" is the number of records listed, not the
                    // number that exist.
                    sb.Append("<br>" + occ_count.ToString() + " records (limit)<br>" + xref_sb.ToString());
                    Host.isXrefMax = true;
                }
                else
                {
                    sb.Append("<br>" + occ_count.ToString() + " records found<br>" + xref_sb.ToString());
                }

                BereanCopyright(hhtml, ref sb);
                sb.Append(hhtml.Footer());

                // Assigned back only after BereanCopyright has read its footer from the chosen
                // table.
                Host.tbStrongs = tbstrongssave;
            }
            catch
            {
                // The switched tables are put back before the error is passed on.
                Host.tbNative = tbNativesave;
                Host.tbStrongs = tbstrongssave;
                throw new Exception();
            }


            // Without a definition the header falls back to a generic text.
            if (strongs_def != "")
            {
                // With strongs_def "love" and 12 listed, the header reads "12 occurances of
                // <b>love</b> shown.</br>"; a limited search puts "<b>(" in front of the same
                // text.
                if (xrefmax == true)
                {
                    Occurance_Header = "<b>(" + occ_count.ToString() + " occurances of <b>" + strongs_def + "</b> shown.</br>";
                }
                else
                {
                    Occurance_Header = occ_count.ToString() + " occurances of <b>" + strongs_def + "</b> shown.</br>";
                }
            }
            else
                Occurance_Header = "occurances shown.<br>";

            return sb.ToString();
        }

        /// <summary>
        /// Normalises a table word for comparison with a translated-as filter. It removes , ; _ ! ?
        /// ] and :, trims the result, and upper-cases the first character, so " love;" gives
        /// "Love". A word made only of these characters gives "". Other punctuation, such as a full
        /// stop, is kept.
        /// </summary>
        private string HashText(string word)
        {
            //hashes the text to match the appropriate keyword translation
            //we're deliberately not going to translate the characters within the text....such as comma's..this will make it difficult but not impossible

            word = word.Replace(",", ""); //commma
            word = word.Replace(";", ""); //semi colon
            word = word.Replace("_", ""); //_
            word = word.Replace("!", ""); //exclaimation
            word = word.Replace("?", ""); //question
            word = word.Replace("]", ""); //single ]
            word = word.Replace(":", ""); //:
            word = word.Trim();



            // Tested after trimming so that First() never meets an empty string. Only the first
            // character is upper-cased, using the current culture, and the rest keep their case.
            if (string.IsNullOrEmpty(word) == true) { return ""; }

            //capitalise the first letter
            word = word.First().ToString().ToUpper() + word.Substring(1);



            return word;

        }

        /// <summary>
        /// Lists every occurrence of StrongsNumber without a filter, and is the form that
        /// LoadOccurances calls. Table choice, limit, table restore and header match the
        /// two-argument overload, except that every record in the run is listed and the definition
        /// block always opens with "The Word ".
        /// </summary>
        internal string LoadOccurancesStrongs(string StrongsNumber)
        {
            //return all occurances of a strongs number in the entire bible.  

            //First search just the old testament or new testament depending on selection.
            //new testament will not have old testament words
            //old testament will have both old and new testament words

            int occ_count = 0;
            string strongs_def = "";
            bool xrefmax = false;

            //if there is no strongs phrase just return an empty string
            if (string.IsNullOrEmpty(StrongsNumber) == true) { return ""; }


            StringBuilder sb = new StringBuilder();

            //switch to the correct table before we search
            TabNative tbNativesave = Host.tbNative;
            TabStrongs tbstrongssave = Host.tbStrongs;
            try
            {

                // Same table choice as the two-argument form: any number not starting with "H",
                // such as one starting with "G", walks tbNativeNT unless the native text is KJV.
                if (Host.isNativeKJV == false)
                {

                    //check the first character...if it's an H then search in the Old Testament
                    Host.tbNative = Host.tbNativeNT;

                    if (StrongsNumber.Substring(0, 1) == "H")
                    {
                        Host.tbNative = Host.tbNativeOT;
                    }
                }
                else
                    Host.tbNative = Host.tbNativeKJV;



                StringBuilder xref_sb = new StringBuilder();

                HtmlBuilder hhtml = new HtmlBuilder();

                Host.isXrefMax = false;

                //limit on xreferences
                //isXrefMaxOverride turns off xref limits
                int xref_max = 4000;                
                if (Host.isXrefMaxOverride == true || Host.c_settings.Ignore_Common != "") xref_max = 999999;

                //retrieve the word details
                if (Host.tbNative.Pk.Lookup_Std(StrongsNumber.Substring(0, 5) + "00000") == true)
                {

                    if (strongs_def == "")
                    {
                        if (Host.tbStrongs.Pk.Lookup(StrongsNumber.Substring(0, 5)) == true)
                        {
                            strongs_def = Host.tbStrongs.GetString((int)TabStrongs.EField.Native_English);
                        }
                    }

                    xref_sb.Append(hhtml.NewLine());

                    string strongsnum_save = StrongsNumber.Substring(0, 5);

                    string prev_ref = "";

                    string wordstrongsnum = "";
                    // Std_Index is read after Lookup_Std, so the walk begins at the record the
                    // lookup found.
                    int Std_Index_Save = Host.tbNative.Std_Index;

                    //iterate forward from the first occurance
                    for (int i = Std_Index_Save; i < Host.tbNative.Count; i++)
                    {

                        Host.tbNative.Std_Index = i;

                        wordstrongsnum = Host.tbNative.Std_GetString((int)TabNative.EField.Strong_Number);

                        if (wordstrongsnum.Substring(0, 5) != strongsnum_save) //break if not longer the same strongs number
                        {
                            break;
                        }


                        strongsnum_save = wordstrongsnum.Substring(0, 5);

                        // Here every record in the run is counted, so with the default 4000 the
                        // 4001st record sets xrefmax and is not listed.
                        if (occ_count == xref_max) //limits to xxx
                        {
                            xrefmax = true;
                            break;

                        }

                        // occ_count rises on every pass here, so the thread yields once per 100
                        // records listed.
                        if (occ_count % 100 == 0)
                        {
                            System.Threading.Thread.Yield(); //yielding a thread to allow a quicker app response!
                        }

                             string versenum = Host.tbNative.Std_GetString((int)TabNative.EField.Word_Index);
                            prev_ref = versenum.Substring(0, 8);

                                occ_count += 1;
                                xref_sb.Append(hhtml.LinkStart(nav.NCSCRIPTURE, versenum));

                                hhtml.Bold();                                
								xref_sb.Append(hhtml.Text(Host.c_Books.GetBookVerseAbbrev(versenum)));

                                xref_sb.Append(hhtml.NewLine());
                                //expand on the details string by adding additional verses
                                GetVerseDetail(ref xref_sb, hhtml, versenum);

                                xref_sb.Append(hhtml.LinkEnd());                                
                                xref_sb.Append(hhtml.NewLine());
                                xref_sb.Append(hhtml.LineBreak());
                        
                    }

                }

                // Restored before the strongs lookup, as in the filtered form.
                Host.tbNative = tbNativesave;


                //strongs definition search
                string strongs_html = "";

                Host.SetStrongsForUse(StrongsNumber);

                //we need to lookup the exact strongs number
                if (Host.tbStrongs.Pk.Lookup(StrongsNumber.Substring(0, 5)) == true)
                {
                    hhtml.ClassName(Html.H_DETAILS);
                    hhtml.Bold();
                    strongs_html += hhtml.Text("The Word ");
                    strongs_html += hhtml.NewLine();
                    
                    strongs_html += (Host.tbStrongs.GetString((int)TabStrongs.EField.Native_English));
                    strongs_html += " " + Host.tbStrongs.GetString((int)TabStrongs.EField.Native_Word) + Host.tbStrongs.ENDSPAN;
                    strongs_html += Host.tbStrongs.SPANSTYLE + Host.tbStrongs.GetString((int)TabStrongs.EField.Strong_Number);
                    strongs_html += hhtml.NewLine();
                }



                sb.Append(hhtml.Header_HTML(false, Host.c_settings.Font_Size));
                sb.Append(strongs_html);


                if (xrefmax == true)
                {
                    sb.Append("<br>" + occ_count.ToString() + " records (limit)<br>" + xref_sb.ToString());
                    Host.isXrefMax = true;
                }
                else
                {
                    sb.Append("<br>" + occ_count.ToString() + " records found<br>" + xref_sb.ToString());
                }

                BereanCopyright(hhtml, ref sb);
                sb.Append(hhtml.Footer());

                Host.tbStrongs = tbstrongssave;
            }
            catch
            {
                // The switched tables are put back before the error is passed on.
                Host.tbNative = tbNativesave;
                Host.tbStrongs = tbstrongssave;
                throw new Exception();
            }


            // Without a strongs definition the header is the generic text, even when records were
            // listed.
            if (strongs_def != "")
            {
                if (xrefmax == true)
                {
                    Occurance_Header = "<b>(" + occ_count.ToString() + " occurances of <b>" + strongs_def + "</b> shown.</br>";
                }
                else
                {
                    Occurance_Header = occ_count.ToString() + " occurances of <b>" + strongs_def + "</b> shown.</br>";
                }
            }
            else
                Occurance_Header = "occurances shown.<br>";


            return sb.ToString();

        }


        //return a strongs number definition
        internal string LoadDefinition(string Verseindex, string WordPos)
        {
            // Builds the word key the same way as LoadOccurances, VerseIndex plus WordPos padded
            // to three digits. It returns an empty string when no word record matches or the
            // record has no strongs number.
            try
            {
                string strongs_num = "";

                //get the strongs number for this word
                if (Host.tbNative.Pk.Lookup(Verseindex + Convert.ToInt32(WordPos).ToString("d3")) == true)
                { 
                    strongs_num = Host.tbNative.GetString((int)TabNative.EField.Strong_Number); 
                }

                if (strongs_num == "") return "";
                return LoadDefinitionStrongs(strongs_num);
            }
            catch { throw new Exception(); }
        }

        /// <summary>
        /// Builds the definition page for StrongsNumber and remembers it for history. The page from
        /// the previous call is pushed into Host.c_nav first, so history gets it even when this
        /// call returns early for an empty number. The strongs table is swapped by SetStrongsForUse
        /// and assigned back before a normal return. A number shorter than five characters throws,
        /// and the error is rethrown as a plain Exception.
        /// </summary>
        internal string LoadDefinitionStrongs(string StrongsNumber)
        {
            //return a strongs number definition


            string linkleft = "";
            string linkright = "";

            try
            {

                if (!string.IsNullOrEmpty(Definition_Prior_Html))
                {
                    Host.c_nav.DefinitionHistAdd(Definition_Prior_Html, Definition_Prior_Strongs);
                }



                // An empty number returns before Active_Strongs, the two fields or the table
                // change, but after the history push above.
                if (StrongsNumber == "") { return ""; }

                // Active_Strongs keeps only the 5-character prefix, the same part that every
                // lookup here uses.
                Host.Active_Strongs = StrongsNumber.Substring(0, 5);

                TabStrongs tbStrongs_save = Host.tbStrongs;
                Host.SetStrongsForUse(StrongsNumber);




                HtmlBuilder html = new HtmlBuilder();

                StringBuilder sb = new StringBuilder();

                sb.Append(html.Header_HTML(false, Host.c_settings.Font_Size));



                //now we need to select the strongs record as we're pointing to search
                if (Host.tbStrongs.Pk.Lookup(StrongsNumber.Substring(0, 5)) == true)
                {

                    // The left link is shown unless this is the first record and the right link
                    // unless it is the last; they point at the previous and the next record.
                    if (Host.tbStrongs.Index > 0)
                    {
                        // DataHolder rows are ArrayLists, and column 0 of the neighbouring row is
                        // taken as its number: at record 10 the left link targets row 9 and the
                        // right link targets row 11.
                        linkleft = nav.NCSTRONGS + ((System.Collections.ArrayList)Host.tbStrongs.DataHolder[Host.tbStrongs.Index - 1])[0];
                        sb.Append(html.AddLeftLink(linkleft));
                    }

                    if (Host.tbStrongs.Index != Host.tbStrongs.Count - 1)
                    {

                        linkright = nav.NCSTRONGS + ((System.Collections.ArrayList)Host.tbStrongs.DataHolder[Host.tbStrongs.Index + 1])[0];
                        sb.Append(html.AddRightLink(linkright));
                    }


                    html.ClassName(Html.H_DEFINITION);

                    html.Bold();

                    string strongs_def = Host.tbStrongs.GetString((int)TabStrongs.EField.Native_English);
                    string native_word = Host.tbStrongs.GetString((int)TabStrongs.EField.Native_Word);

                    sb.Append(html.Text(strongs_def) + " " + native_word + Host.tbStrongs.ENDSPAN);
                    // Field 8 is always written after " Neuter ", even when it is empty.
                    sb.Append(html.Text(" Neuter " + Host.tbStrongs.GetString(8))); ;
                    // The stripped form is added only when field 8 starts with "G"; an empty field
                    // 8 adds nothing.
                    if (Host.tbStrongs.GetString(8).StartsWith("G")) { sb.Append(" Neuter " + TextNeuter(strongs_def)); }
                    sb.Append(html.NewLine());                    
                    sb.Append(html.NewLine());
                    

                    // Each optional section below is written only when its field is non-empty, so
                    // an entry with few fields yields a short page.
                    string strtmp = Host.tbStrongs.GetString((int)TabStrongs.EField.Pronounce);

                    if (strtmp != "")
                    {
                        html.Bold();
                        sb.Append(html.Text("PhoneticPronounciation: "));
                        sb.Append(html.Text(strtmp));
                        sb.Append(html.NewLine());
                    }

                    // Field 7 goes through DefinitionExtractLinks, so an "H" or "G" reference with
                    // digits inside it becomes a link to that strongs page.
                    strtmp = Host.tbStrongs.GetString(7);

                    if (strtmp != "")
                    {
                        html.Bold();
                        sb.Append(html.Text("Pronounciation: "));
                        sb.Append(html.Text(DefinitionExtractLinks(strtmp)));
                        sb.Append(html.NewLine());
                    }

                    //greek only - strongs number phonetics
                    strtmp = Host.tbStrongs.GetString(10);
                    // The transliteration in field 9 is written only inside this test on field 10,
                    // so it is hidden whenever field 10 is empty.
                    if (strtmp != "")
                    {
                        html.Bold();
                        sb.Append(html.Text("Phonetic (Strongs): "));
                        sb.Append(Host.tbStrongs.GetString(9)); //transliteration
                        sb.Append(html.Text(" (" + Host.tbStrongs.GetString(10) + ")"));
                        sb.Append(html.UnBold());
                        sb.Append(html.NewLine());
                    }



                    // Field 3 is tested after trimming, so a field of spaces counts as empty; its
                    // text also goes through DefinitionExtractLinks.
                    strtmp = Host.tbStrongs.GetString(3);

                    if (strtmp.Trim() != "")
                    {
                        html.Bold();
                        sb.Append(html.Text("Possible Translations: "));
                        sb.Append(html.UnBold());
                        sb.Append(html.Text(DefinitionExtractLinks(strtmp)));
                        sb.Append(html.NewLine());
                        sb.Append(html.UnBold());
                    }


                    //greek strongs dictionary
                        html.Bold();

                        strtmp = Host.tbStrongs.GetString(2);

                        if (strtmp.Trim() != "")
                        {
                            sb.Append(html.Text("Appearance: "));
                            sb.Append(html.UnBold());
                            sb.Append(html.Text(strtmp));
                            sb.Append(html.UnBold());
                            sb.Append(html.NewLine());
                        }

                        //end table
                        sb.Append(html.TableEnd());


                        // Both dictionary fields go through ThayerExpand with line breaks, which
                        // lays out their <1> and <0> markers as numbered and lettered sections.
                        strtmp = Host.tbStrongs.GetString((int)TabStrongs.EField.Thayer_Def);

                        if (strtmp.Trim() != "")
                        {
                            html.Bold();
                            sb.Append(html.Text("Greek-English LSJ: "));
                            sb.Append(html.Text(ThayerExpand(strtmp, true)));
                        }

                    if(Host.tbStrongs.GetString((int)TabStrongs.EField.Briggs_Def).Trim() != "")
                    {
                        html.Bold();
                        sb.Append(html.Text("Greek LSJ: "));
                        sb.Append(html.Text(ThayerExpand(Host.tbStrongs.GetString((int)TabStrongs.EField.Briggs_Def),true)));

                    }

                    // TranslatedAs holds a comma-separated list in which each item carries a word
                    // before an opening parenthesis.
                    bool refsexpanded = false;
                    string references = "";

                    strtmp = Host.tbStrongs.GetString((int)TabStrongs.EField.TranslatedAs);

                    if (strtmp.Trim() != "")
                    {
                        refsexpanded = true;
                        references = strtmp;

                    }


                    if (refsexpanded == true)
                    {
                        html.Bold();
                        sb.Append(html.Text("References Expanded: "));
                        // Splitting on commas means a comma inside an item's parentheses would
                        // split that item in two.
                        string[] splt = references.Split(',');

                        var sbtmp = new StringBuilder();
                        foreach (var item in splt)
                        {
                            // The link target is the text before "(", with leading spaces removed
                            // and the remaining spaces turned into underscores, so " love (12)"
                            // gives "love_"; the link text keeps the whole item. An item with no
                            // "(" makes IndexOf return -1, Substring throws, and the whole page
                            // fails.
                            var book = item.Substring(0, item.IndexOf('(')).TrimStart();
                            sbtmp.Append("<a href=\"" + nav.NCTRANSLATEDAS + book.Replace(' ', '_') + "\">" + item + "</a>");
                        }

                        sb.Append(html.Text(sbtmp.ToString()));
                        sb.Append(html.UnBold());

                    }


                    //copyright 
                    html.ClassName(Html.H_DETAILS);

                    sb.Append(html.NewLine());
                    BereanCopyright(html, ref sb);
                }


                sb.Append(html.Footer());

                //add 20 <br>
                for (int j = 0; j < 20; j++)
                {
                    sb.Append(html.NewLine());
                }

                // The page is stored with its padding, so the next call pushes exactly what this
                // call returned.
                Definition_Prior_Html = sb.ToString();
                Definition_Prior_Strongs = StrongsNumber;

                // Puts back the strongs table that was current on entry.
                Host.tbStrongs = tbStrongs_save;

                return Definition_Prior_Html;
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Reduces accented text to plain letters. A character above code 192 is replaced by the
        /// letter from the table below, or dropped when it has no entry, while code 192 and below
        /// is copied as it is. Using the marked values, "agápē" gives "agape".
        /// </summary>
        internal string TextNeuter(string input)
            {
            char[] instr = input.ToCharArray();
            string outstr = "";
            foreach(char c in instr)
            {
                if(c > 192)
                    {
                    // A space stands for "no entry", so no character can be mapped to a space.
                    char ch = ' ';
                    if (c == 7763) { ch = 'o'; }
                    else if (c == 7703) { ch = 'e'; }
                    else if (c == 226) { ch = 'a'; } //â
                    else if (c == 193) { ch = 'A'; } //Á

                    else if (c == 225) { ch = 'a'; } //á
                    else if (c == 275) { ch = 'e'; } //ē
                    else if (c == 250) { ch = 'u'; } //ú
                    else if (c == 233) { ch = 'e'; } //é
                    else if (c == 333) { ch = 'o'; } //ō
                    else if (c == 7727) { ch = 'i'; } //ī
                    else if (c == 243) { ch = 'o'; } //ó
                    else if (c == 253) { ch = 'y'; } //ý
                    else if (c == 237) { ch = 'i'; } //í
                    else if (c == 238) { ch = 'i'; } //î

                    else if (c == 239) { ch = 'i'; } //ï
                    else if (c == 251) { ch = 'u'; } //û
                    else if (c == 255) { ch = 'y'; } //ÿ
                    else if (c == 232) { ch = 'e'; } //è
                    else if (c == 8217) { ch = '’'; } //’
                    else if (c == 201) { ch = 'E'; } //É
                    else if (c == 7702) { ch = 'E'; } //Ě
                    else if (c == 274) { ch = 'E'; } //Ē

                    else if (c == 236) { ch = 'i'; } //ì
                    else if (c == 375) { ch = 'y'; } //ŷ
                    else if (c == 224) { ch = 'a'; } //à
                    else if (c == 7701) { ch = 'e'; } //ě
                    else if (c == 7761) { ch = 'o'; } //ở
                    else if (c == 332) { ch = 'O'; } //Ō

                    if (ch != ' ') { outstr += ch.ToString(); }

                    }
           
                else
                    {
                        outstr += c.ToString();
                    }

            }
            return outstr;

        }
        
        /// <summary>
        /// Copies Instr one character at a time and turns strongs references into NCSTRONGS links.
        /// A reference must end at a space or at the end of the string. "H86," fails TryParse
        /// because of the comma, so its H is copied as text and the digits follow as plain
        /// characters. A capital G or H starting an ordinary word such as "Greek" is copied the
        /// same way, as is a G or H in the last position.
        /// </summary>
        internal string DefinitionExtractLinks(string Instr)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                //Add links to expressions that have G or H - ie Hades (h86)
                for (int i = 0; i < Instr.Length; i++)
                {

                    // A strongs reference is an H or G followed by digits up to the next space or
                    // the end of the string, for example "see H86 here" links "H86" to the padded
                    // number "H0086".
                    if (Instr.Substring(i, 1) == "H" || Instr.Substring(i, 1) == "G")
                    {
                        //make sure it's not a plural
                        int space_index = Instr.IndexOf(" ", i);
                        if (space_index < 0) { space_index = Instr.Length; }


                        // The parsed value is formatted with "d4", so "G26" links to "G0026" while
                        // the link text stays "G26".
                        if (int.TryParse(Instr.Substring(i + 1, space_index - i - 1), out _))
                        {
                            sb.Append("<a href=\"" + nav.NCSTRONGS + Instr.Substring(i, 1) + int.Parse(Instr.Substring(i + 1, space_index - i - 1)).ToString("d4") + "\">" + Instr.Substring(i, space_index - i) + "</a>");
                            // i is set to one before the space so that the loop's i++ lands on the
                            // space, which is then copied as an ordinary character.
                            i = space_index - 1;
                            continue;
                        }
                        else
                        {
                            sb.Append(Instr.Substring(i, 1)); //must be the greek alphabet - not a strongs code
                        }
                    }
                    else

                    {
                        sb.Append(Instr.Substring(i, 1));
                    }
                }

                return sb.ToString();
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Returns the position of the first word in the verse that has a letter and whose strongs
        /// prefix is not in C_commonWords.commonwords, starting from the position in characters 8
        /// to 10 of VerseIndex. Each skipped word adds one: starting at 2, with words 2 and 3
        /// common and word 4 not, the result is "4", unpadded. If VerseIndex is not found, the
        /// start is returned unchanged; if every remaining word is skipped, the result is one past
        /// the last word.
        /// </summary>
        internal string SkipCommonWords(string VerseIndex)
        {
            try
            {
                //obtains the difference between the index of the first non common word (and a common word(count by number), used for navigation by the user.

                int index_start = Convert.ToInt32(VerseIndex.Substring(8, 3));
                if (Host.tbNative.Pk.Lookup(VerseIndex) == true)
                {
                    int index_save = Host.tbNative.Index;
                    for (int i = index_save; i < Host.tbNative.Count; i++)
                    {
                        Host.tbNative.Index = i;
                        // The first record is never tested for a new verse, so starting at a word
                        // whose key ends in "000" still examines that word.
                        if (i > index_save)
                            if (Host.tbNative.GetString((int)TabNative.EField.Word_Index).EndsWith("000"))
                            {
                                break;
                            }  //must be new verse - skip to new verse

                        // A word with no letters, such as punctuation, is skipped whatever its
                        // strongs number.
                        var word = Host.tbNative.GetString((int)TabNative.EField.Word);
                        var hasletters = word.Any(x => char.IsLetter(x));

                        if (hasletters == true && C_commonWords.commonwords.Contains(Host.tbNative.GetString((int)TabNative.EField.Strong_Number).Substring(0, 5)) == false)
                        {
                            break;
                        }

                        index_start += 1;

                    }

                }

                return index_start.ToString();
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Builds the verse breakdown page: navigation links, the verse header from GetAnlyHeader,
        /// then the word grid from GetWordsInVerse. Both helpers append "000" to VerseIndex for
        /// their lookup, so VerseIndex is expected to be the 8-character verse part.
        /// </summary>
        internal string LoadExamine(string VerseIndex)
        {
            //shows all words in a verse with greek or hebrew cross reference numbers.

            try
            {

                HtmlBuilder html = new HtmlBuilder();

                StringBuilder sb = new StringBuilder();

                sb.Append(html.Header_HTML(false, Host.c_settings.Font_Size));


                // The first and last verse indexes get no previous or next link; both links pass
                // the verse part alone, each with its own code.
                if (VerseIndex.Substring(0, 8) != "00000000")
                {
                    sb.Append(html.AddLeftLink(nav.NCEXAMINE + VerseIndex.Substring(0, 8)));
                }

                //verseindex Next Verse
                if (VerseIndex.Substring(0, 8) != "65021020")
                {
                    sb.Append(html.AddRightLink(nav.NCEXAMINENEXT + VerseIndex.Substring(0, 8)));
                }


                // GetWordsInVerse repeats the lookup itself, so it does not depend on where
                // GetAnlyHeader leaves the Index of tbNative.
                sb.Append(GetAnlyHeader(html, VerseIndex));

                sb.Append(GetWordsInVerse(html, VerseIndex));


                sb.Append(html.Footer());

                sb.Append(html.NewLine());
                for (int j = 0; j < 2; j++)
                {
                    sb.Append(html.LineBreak());
                }

                sb.Append(html.NewLine());

                return sb.ToString();
            }
            catch
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Appends the words of the verse named by the first eight characters of versenum, starting
        /// at its word 000. The word whose full key equals versenum is shown in bold. Words without
        /// letters are left out, except that word, which is shown as character 1006. A line break
        /// is added when the next verse starts; when the table ends inside the verse, no break is
        /// added.
        /// </summary>
        void GetVerseDetail(ref StringBuilder sb, HtmlBuilder html, string versenum)
        {
            //for a verse passed in adds the words in the verse to the stringbuilder
            try
            {

                if (Host.tbNative.Pk.Lookup(versenum.Substring(0, 8) + "000") == true)
                {
                    int Index_Save = Host.tbNative.Index;

                    string verseNumber = versenum.Substring(0, 8);

                    for (int i = Index_Save; i < Host.tbNative.Count; i++)
                    {
                        Host.tbNative.Index = i;

                        string vnum = Host.tbNative.GetString((int)TabNative.EField.Word_Index);

                        if (vnum.Substring(0, 8) != verseNumber)
                        {

                            sb.Append(html.LineBreak());
                            break;

                        } //must be new verse - skip to new verse


                        string txtvalue = Host.tbNative.GetString((int)TabNative.EField.Word).Trim();


                        bool isVerseReference = false;
                        //first check if this is the verse we're looking up..if so then bold
                        if (versenum == vnum)
                        {
                            // Bold is set just before this word's Text call, so it applies to that
                            // word.
                            html.Bold();
                            isVerseReference = true;
                        }

                        var hasletters = txtvalue.Any(x => char.IsLetter(x));
                        if (hasletters == true)
                        {                            
                            sb.Append(html.Text(txtvalue) + " ");
                        }
                        else
                        {
                            if (isVerseReference == true)
                            {
                                sb.Append(html.Text(html.Text(((char)1006).ToString()) + " "));
                            }

                        }

                    }
                }

            }
            catch
            {
                throw new Exception();
            }

        }

        /// <summary>
        /// Builds the word grid for one verse. Each word is an NCEXAMINEVERSE link carrying the
        /// verse part plus a running count j padded to three digits, followed by the word, field 3
        /// and the Native_English field of its strongs entry. j starts at 0 and rises per record,
        /// so it matches the word position only while positions run 000, 001, 002 without gaps.
        /// Words with no letter or digit show character 1006. An unknown verse returns a single new
        /// line.
        /// </summary>
        private string GetWordsInVerse(HtmlBuilder html, string VerseIndex)
        {

            //shows all the words in a given verse
            //-word gap => show char 1006


            try
            {
                int j = 0; //counter for creating an EOL
                bool eolended = false;

                StringBuilder sb = new StringBuilder();

                if (Host.tbNative.Pk.Lookup(VerseIndex + "000") == true)
                {
                    int Index_Save = Host.tbNative.Index;


                    string strongsnumtmp = "";

                    for (int i = Index_Save; i < Host.tbNative.Count; i++)
                    {
                        Host.tbNative.Index = i;
                        if (i > Index_Save)
                            if (Host.tbNative.GetString((int)TabNative.EField.Word_Index).EndsWith("000"))
                            {
                                break;
                            }  //must be new verse - skip to new verse


                        html.Bold();

                        string txtvalue = Host.tbNative.GetString((int)TabNative.EField.Word);
                        bool isletterorNumber = (txtvalue.Any(x => char.IsLetter(x)) || txtvalue.Any(x => char.IsNumber(x)));


                        sb.Append(html.LinkStart(nav.NCEXAMINEVERSE, (VerseIndex.Substring(0, 8) + j.ToString("d3"))));
                        j++;


                        if (txtvalue == "" || isletterorNumber == false)
                        {
                            sb.Append(" " + html.Text(((char)1006).ToString()));
                        }
                        else
                        {
                            sb.Append(" " + html.Text(txtvalue));
                        }


                        //look up the greek
                        strongsnumtmp = Host.tbNative.GetString((int)TabNative.EField.Strong_Number);

                        // The test below reads tbStrongs.Index rather than the return value of
                        // this lookup.
                        Host.tbStrongs.Pk.Lookup(strongsnumtmp.Substring(0, 5));
                        if (Host.tbStrongs.Index >= 0)
                        {
                            sb.Append(html.Text("<br>"));
                            sb.Append(html.Text(Host.tbStrongs.GetString(3)));
                            sb.Append(html.Text("(" + Host.tbStrongs.GetString((int)TabStrongs.EField.Native_English) + Host.tbStrongs.ENDSPAN));
                        }


                        sb.Append(html.LinkEnd());
                        // j has already been incremented, so the break comes after words 7, 14, 21
                        // and so on.
                        if (j % 7 == 0) //if 7 words on this row then start a new line
                        {
                            sb.Append(html.LineBreak());
                            eolended = true;
                        }
                    }
                }
                else
                    return html.NewLine();

                // A final break is added only when no row break happened.
                if (eolended == false)
                {
                    sb.Append(html.LineBreak());
                }


                string words_html = sb.ToString();

                //load the copyright info
                string footer = Host.tbStrongs.Pk.GetUserVariable((int)TabStrongs.EVars.Footer);






                html.ClassName(Html.H_DETAILS);
                return words_html + html.NewLine() + html.Text(footer);


            }
            catch
            {
                throw new Exception();
            }

        }


        #region text gump expander 

        /// <summary>
        /// Lays out dictionary text marked with &lt;1&gt;, &lt;0&gt; and &lt;/h2&gt;. Text before
        /// the first "&lt;1&gt;" is written as an introduction. ThayerExpandNested then labels the
        /// "&lt;0&gt; " items that follow, and text after the next "&lt;/h2&gt;" found from where
        /// the nested walk stopped is appended as a tail. With uselinebreaks, LineBreak separates
        /// the introduction and a NewLine closes the result; otherwise NewLine is used. A single
        /// leading "{" is removed first.
        /// </summary>
        internal string ThayerExpand(string instr, bool uselinebreaks)
        {
            try
            {

                StringBuilder sb = new StringBuilder();

                //expand on nested {} tags

                //if Thayer then there are {} tags that need to be expanded
                int pointer = 0;
                int Nestlevel = 0;

                if (instr.StartsWith("{")) { instr = instr.Substring(1, instr.Length - 1); }

                // Tested with > 0, so a marker at position 0 adds no leading break even with
                // uselinebreaks.
                if (instr.IndexOf("<1>") > 0)
                {
                    if (uselinebreaks == true)
                        sb.Append(Html.LineBreak());
                }

                // Text with no "<1>" marker at all has no sections to expand and is returned as it
                // is, so plain entries show their text under their LSJ heading.
                if (instr.IndexOf("<1>") >= 0)
                {
                    sb.Append(instr.Substring(0, instr.IndexOf("<1>")).Trim());
                    if (uselinebreaks == true)
                        sb.Append(Html.LineBreak());
                    else
                        sb.Append(Html.NewLine());
                    // pointer starts after the first marker, and the nested walk begins at level
                    // 0, so the items directly after it are numbered 1, 2, 3.
                    pointer = instr.IndexOf("<1>") + "<1>".Length;
                }
                else
                { return instr; }

                //nestlevel indicates if doing numbers or letters - level 0 is 1,2,3 level1 is a,b,c etc for every nesting
                //if nest level 0

                ThayerExpandNested(sb, instr, ref pointer, ref Nestlevel, uselinebreaks);


                // After a closing marker, pointer holds that marker's last character, so this
                // search finds the next "</h2>" rather than the one just consumed. The tail is
                // appended only when at least one character follows that marker.
                if (pointer < instr.Length)
                {
                    var pt = instr.IndexOf("</h2>", pointer);
                    if (pt > 0)
                    {
                        if (pt < instr.Length - 5)
                        {
                            sb.Append(instr.Substring(pt + 5, instr.Length - pt - 5));
                        }
                    }
                }

                if (uselinebreaks == true)
                    sb.Append(Html.NewLine());

                return sb.ToString(); ;
            }
            catch
            {
                throw new Exception();
            }

        }
        /// <summary>
        /// Walks instr from pointer and writes one labelled line per "&lt;0&gt; " item. Labels are
        /// running numbers at even nest levels and running letters at odd ones. The counters are
        /// local to each call, so every nested block restarts at 1 or a, and the outer block
        /// continues its own count afterwards. A "&lt;1&gt;" recurses one level deeper; a
        /// "&lt;/h2&gt;" ends this level, lowers nestlevel and returns the index of that marker's
        /// last character.
        /// </summary>
        private int ThayerExpandNested(StringBuilder sb, string instr, ref int pointer, ref int nestlevel, bool uselinebreaks)
        {

            //returns nestlevel and position in instr

            try
            {

                if (instr.Length == pointer) { return pointer; } //at the end of the 



                bool isnum = false;
                char alphacounter = 'a';
                int numcounter = 0;

                // isnum is fixed on entry, so changes that deeper calls make to nestlevel do not
                // alter this level's labels.
                if (nestlevel % 2 == 0) { isnum = true; }

                // The loop stops five characters short of the end so that the three-, four- and
                // five-character Substring checks below never run past the string; a marker in the
                // last five characters is never seen.
                for (int i = pointer; i < instr.Length - 5; i++)
                {
                    // An item runs from after "<0> " to the next "<1>" searched from i + 5, and
                    // its trimmed text is followed by ". ". So "<0> love<1>" yields "1: love. " at
                    // level 0 and "a: love. " at level 1. An item with no later "<1>" gives endpos
                    // -1, and the Substring throws.
                    if (instr.Substring(i, 4) == "<0> ")
                    {
                        StringBuilder word = new StringBuilder();
                        int endpos = instr.IndexOf("<1>", i + 5);

                        if (uselinebreaks == true)
                        {
                            // With line breaks, an item starts with one NewLine per nest level, so
                            // level 0 items get none and deeper items are pushed further down;
                            // without line breaks each item gets exactly one.
                            for (int j = 0; j < nestlevel; j++)
                            {
                                word.Append(Html.NewLine());
                            }
                        }
                        else
                        {
                            word.Append(Html.NewLine());
                        }


                        //labels

                        if (isnum == true)
                        {
                            numcounter++;
                            if (uselinebreaks == true)
                            {
                                Html.Bold();
                            }
                            word.Append(Html.Text(numcounter.ToString() + ": "));
                        }
                        else
                        {
                            if (uselinebreaks == true)
                            {
                                Html.Bold();

                            }
                            word.Append(Html.Text(alphacounter.ToString() + ": "));
                        }


                        word.Append(instr.Substring(i + 4, endpos - i - 4).Trim() + ". ");
                        if (uselinebreaks == true)
                        {
                            word.Append(Html.NewLine());
                        }
                        else
                        {
                            word.Append(Html.NewLine());
                        }

                        sb.Append(Html.Text(word.ToString()));
                        alphacounter += (char)1;

                        // pointer is set one before the "<1>" that ended the item, and the loop's
                        // i++ then lands on it, so the next pass sees that marker and recurses.
                        pointer = endpos - 1;
                        i = pointer;

                        continue;

                    }


                    if (instr.Substring(i, 3) == "<1>")
                    {
                        // The deeper call starts after the marker; its returned index is assigned
                        // to i, and i++ then steps past the "</h2>" that ended it.
                        pointer = i + 3;
                        nestlevel += 1;

                        pointer = ThayerExpandNested(sb, instr, ref pointer, ref nestlevel, uselinebreaks);

                        i = pointer;
                        continue;
                    }

                    if (instr.Substring(i, 5) == "</h2>")
                    {
                        // Both pointer and the return value hold the marker's last character;
                        // callers move one further before reading on.
                        nestlevel -= 1;
                        pointer = i + 4;
                        return i + 4;
                    }
                }

                return pointer;
                ;
            }
            catch
            {
                throw new Exception();
            }
        }

        #endregion





        #region other


        /// <summary>
        /// Appends the Footer user variable of whichever strongs table is current, as H_DETAILS
        /// text. When the footer should match the entry, it has to run before a swapped tbStrongs
        /// is put back.
        /// </summary>
        private void BereanCopyright(HtmlBuilder html, ref StringBuilder sb)
        {
            try
            {
                //load the copyright info
                string footer = Host.tbStrongs.Pk.GetUserVariable((int)TabStrongs.EVars.Footer);

                html.ClassName(Html.H_DETAILS);
                sb.Append(html.Text(footer));
            }
            catch
            {
                throw new Exception();
            }

        }


        /// <summary>
        /// Writes the book name from BookFromIndex, the current version name, and the verse's words
        /// that contain letters, separated by spaces, as plain text. It stops when characters 8 to
        /// 10 of a word key read "000". When the verse is not found, it returns a fixed message
        /// instead, and LoadExamine puts that message into the page.
        /// </summary>
        internal string GetAnlyHeader(HtmlBuilder html, string VerseIndex)
        {

            try
            {
                StringBuilder sb = new StringBuilder();

                if (Host.tbNative.Pk.Lookup(VerseIndex + "000") == true)
                {
                    html.ClassName(Html.H_DEFINITION);
                    html.Bold();
                    sb.Append(html.Text(Host.BookFromIndex(VerseIndex)));
                    html.Bold();
                    sb.Append(html.Text(html.NewLine() + Host.c_Vars.CurrentVersion));
                    sb.Append(" contains the following words: " + html.NewLine());

                    int Index_Save = Host.tbNative.Index;

                    for (int i = Index_Save; i < Host.tbNative.Count; i++)
                    {
                        Host.tbNative.Index = i;
                        if (i > Index_Save)
                            if (Host.tbNative.GetString((int)TabNative.EField.Word_Index).Substring(8, 3) == "000")
                            { break; } //must be new verse - skip to new verse

                        string txtvalue = Host.tbNative.GetString((int)TabNative.EField.Word);
                        var hasletters = txtvalue.Any(x => char.IsLetter(x));
                        if (hasletters == true)
                        {
                            sb.Append(txtvalue + " ");
                        }

                    }

                    sb.Append(html.NewLine());
                }
                else
                    return "Not a valid verse to lookup.<br>";


                return sb.ToString();
            }
            catch
            {
                throw new Exception();
            }
        }

        //for handling the keyword and strongs number search results

        #region strongs search backward/forward 
        internal string GetPrevStrongs(string StrongsNum)
        {
            // Finds StrongsNum, steps the strongs table back one record, and returns that record's
            // number, leaving the table positioned there. An unknown number returns an empty
            // string.
            try
            {
                if (Host.tbStrongs.Pk.Lookup(StrongsNum) == false) { return ""; }
                Host.tbStrongs.Index = Host.tbStrongs.Index - 1;

                return Host.tbStrongs.GetString((int)TabStrongs.EField.Strong_Number);
            }
            catch
            {
                throw new Exception();
            }
        }

        internal string GetNextStrongs(string StrongsNum)
        {
            // Same as GetPrevStrongs, but steps forward one record and leaves the table positioned
            // there.
            try
            {
                if (Host.tbStrongs.Pk.Lookup(StrongsNum) == false) { return ""; }
                Host.tbStrongs.Index = Host.tbStrongs.Index + 1;

                return Host.tbStrongs.GetString((int)TabStrongs.EField.Strong_Number);
            }
            catch
            {
                throw new Exception();
            }
        }


        #endregion

        #endregion
    }

}
