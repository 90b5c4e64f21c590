/*
 * Keeps a book table and navigation methods for scripture tables keyed by verse indexes of at
 * least eight characters: two digits of book, three of zero-based chapter and three of zero-based
 * verse. The constructor fills the shared BibleStore's TheBooks list, and each position in that
 * list is the book number an index carries. The heading builders read names and chapter counts
 * from it. Navigation methods parse an index, step by book, chapter or verse, and confirm the
 * result by looking it up in ihv.tbVersion, which moves that table's current row. LoadChapter and
 * GetMaxVerses walk rows forward from a chapter's first row and then put the position back.
 */
using App.Resources;
using System;
using System.Text;

namespace ElreRen
{
    // Methods handling Bible book operations.

    class Books
    {
        /// <summary>
        /// Shared store that every method reads or moves: TheBooks, the version, heading and
        /// Strongs tables, the settings and the load flag. It is set once in the constructor, so
        /// all later calls work on the same table positions as the rest of the program.
        /// </summary>
        private readonly BibleStore ihv;

        // Build the book Table

        internal Books(BibleStore ih)
        {
            // Any failure while the table is built is rethrown as a plain Exception with no
            // message or inner exception. The same holds in every try block below.
            try
            {
                // The reference must be stored before the Add calls, because they all go through
                // ihv.
                ihv = ih;

                // Entries are appended in order, and a book's list position is the number that
                // Convert.ToInt32(VerseIndex.Substring(0, 2)) gives elsewhere. This first entry is
                // book 0. Nothing clears TheBooks first, so positions match book numbers only when
                // the list starts empty. Max_Chapters is a count while the chapter field in an
                // index is zero-based, so this book's last chapter is stored as 49.
                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText14(),
                    Book_Abbrev = StringTable.GetText15(),
                    Max_Chapters = 50,
                    Search_Abbr = StringTable.GetText16()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText17(),
                    Book_Abbrev = StringTable.GetText18(),
                    Max_Chapters = 40,
                    Search_Abbr = StringTable.GetText19()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText20(),
                    Book_Abbrev = StringTable.GetText21(),
                    Max_Chapters = 27,
                    Search_Abbr = StringTable.GetText22()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText23(),
                    Book_Abbrev = StringTable.GetText24(),
                    Max_Chapters = 36,
                    Search_Abbr = StringTable.GetText25()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText26(),
                    Book_Abbrev = StringTable.GetText27(),
                    Max_Chapters = 34,
                    Search_Abbr = StringTable.GetText28()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText29(),
                    Book_Abbrev = StringTable.GetText30(),
                    Max_Chapters = 24,
                    Search_Abbr = StringTable.GetText31()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText32(),
                    Book_Abbrev = StringTable.GetText33(),
                    Max_Chapters = 21,
                    Search_Abbr = StringTable.GetText34()
                });

                // Several entries, this one first, pass the same string as both name and
                // abbreviation. Abbreviated headings therefore show the full name for those books.
                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText35(),
                    Book_Abbrev = StringTable.GetText35(),
                    Max_Chapters = 4,
                    Search_Abbr = StringTable.GetText36()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText37(),
                    Book_Abbrev = StringTable.GetText38(),
                    Max_Chapters = 31,
                    Search_Abbr = StringTable.GetText39()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText40(),
                    Book_Abbrev = StringTable.GetText41(),
                    Max_Chapters = 24,
                    Search_Abbr = StringTable.GetText42()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText43(),
                    Book_Abbrev = StringTable.GetText44(),
                    Max_Chapters = 22,
                    Search_Abbr = StringTable.GetText45()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText46(),
                    Book_Abbrev = StringTable.GetText47(),
                    Max_Chapters = 25,
                    Search_Abbr = StringTable.GetText48()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText49(),
                    Book_Abbrev = StringTable.GetText50(),
                    Max_Chapters = 29,
                    Search_Abbr = StringTable.GetText51()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText52(),
                    Book_Abbrev = StringTable.GetText53(),
                    Max_Chapters = 36,
                    Search_Abbr = StringTable.GetText54()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText55(),
                    Book_Abbrev = StringTable.GetText55(),
                    Max_Chapters = 10,
                    Search_Abbr = StringTable.GetText56()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText57(),
                    Book_Abbrev = StringTable.GetText58(),
                    Max_Chapters = 13,
                    Search_Abbr = StringTable.GetText59()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText60(),
                    Book_Abbrev = StringTable.GetText61(),
                    Max_Chapters = 10,
                    Search_Abbr = StringTable.GetText62()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText63(),
                    Book_Abbrev = StringTable.GetText63(),
                    Max_Chapters = 42,
                    Search_Abbr = StringTable.GetText64()
                });

                // This is the only entry that sets Alternate_Name, and it has the largest chapter
                // count, 150.
                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText65(),
                    Book_Abbrev = StringTable.GetText66(),
                    Max_Chapters = 150,
                    Search_Abbr = StringTable.GetText67(),
                    Alternate_Name = StringTable.GetText68()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText69(),
                    Book_Abbrev = StringTable.GetText70(),
                    Max_Chapters = 31,
                    Search_Abbr = StringTable.GetText71()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText72(),
                    Book_Abbrev = StringTable.GetText73(),
                    Max_Chapters = 12,
                    Search_Abbr = StringTable.GetText74()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText75(),
                    Book_Abbrev = StringTable.GetText76(),
                    Max_Chapters = 8,
                    Search_Abbr = StringTable.GetText77()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText78(),
                    Book_Abbrev = StringTable.GetText79(),
                    Max_Chapters = 66,
                    Search_Abbr = StringTable.GetText80()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText81(),
                    Book_Abbrev = StringTable.GetText82(),
                    Max_Chapters = 52,
                    Search_Abbr = StringTable.GetText83()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText84(),
                    Book_Abbrev = StringTable.GetText85(),
                    Max_Chapters = 5,
                    Search_Abbr = StringTable.GetText86()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText87(),
                    Book_Abbrev = StringTable.GetText88(),
                    Max_Chapters = 48,
                    Search_Abbr = StringTable.GetText89()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText90(),
                    Book_Abbrev = StringTable.GetText91(),
                    Max_Chapters = 12,
                    Search_Abbr = StringTable.GetText92()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText93(),
                    Book_Abbrev = StringTable.GetText94(),
                    Max_Chapters = 14,
                    Search_Abbr = StringTable.GetText95()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText96(),
                    Book_Abbrev = StringTable.GetText96(),
                    Max_Chapters = 3,
                    Search_Abbr = StringTable.GetText97()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText98(),
                    Book_Abbrev = StringTable.GetText98(),
                    Max_Chapters = 9,
                    Search_Abbr = StringTable.GetText99()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText100(),
                    Book_Abbrev = StringTable.GetText101(),
                    Max_Chapters = 1,
                    Search_Abbr = StringTable.GetText102()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText103(),
                    Book_Abbrev = StringTable.GetText103(),
                    Max_Chapters = 4,
                    Search_Abbr = StringTable.GetText104()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText105(),
                    Book_Abbrev = StringTable.GetText106(),
                    Max_Chapters = 7,
                    Search_Abbr = StringTable.GetText107()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText108(),
                    Book_Abbrev = StringTable.GetText109(),
                    Max_Chapters = 3,
                    Search_Abbr = StringTable.GetText110()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText111(),
                    Book_Abbrev = StringTable.GetText112(),
                    Max_Chapters = 3,
                    Search_Abbr = StringTable.GetText113()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText114(),
                    Book_Abbrev = StringTable.GetText115(),
                    Max_Chapters = 3,
                    Search_Abbr = StringTable.GetText116()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText117(),
                    Book_Abbrev = StringTable.GetText118(),
                    Max_Chapters = 2,
                    Search_Abbr = StringTable.GetText119()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText120(),
                    Book_Abbrev = StringTable.GetText121(),
                    Max_Chapters = 14,
                    Search_Abbr = StringTable.GetText122()
                });

                // This is position 38, the last book IsOldTestament counts as Hebrew.
                // GetPrevChapter reads its Max_Chapters, 4, to build the last Old Testament
                // chapter, 3 as a zero-based value.
                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText123(),
                    Book_Abbrev = StringTable.GetText124(),
                    Max_Chapters = 4,
                    Search_Abbr = StringTable.GetText125()
                });

                // Position 39 is the first book for which IsOldTestament returns false.
                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText126(),
                    Book_Abbrev = StringTable.GetText127(),
                    Max_Chapters = 28,
                    Search_Abbr = StringTable.GetText128()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText129(),
                    Book_Abbrev = StringTable.GetText129(),
                    Max_Chapters = 16,
                    Search_Abbr = StringTable.GetText130()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText131(),
                    Book_Abbrev = StringTable.GetText131(),
                    Max_Chapters = 24,
                    Search_Abbr = StringTable.GetText132()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText133(),
                    Book_Abbrev = StringTable.GetText133(),
                    Max_Chapters = 21,
                    Search_Abbr = StringTable.GetText134()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText135(),
                    Book_Abbrev = StringTable.GetText135(),
                    Max_Chapters = 28,
                    Search_Abbr = StringTable.GetText136()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText137(),
                    Book_Abbrev = StringTable.GetText138(),
                    Max_Chapters = 16,
                    Search_Abbr = StringTable.GetText139()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText140(),
                    Book_Abbrev = StringTable.GetText141(),
                    Max_Chapters = 16,
                    Search_Abbr = StringTable.GetText142()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText143(),
                    Book_Abbrev = StringTable.GetText144(),
                    Max_Chapters = 13,
                    Search_Abbr = StringTable.GetText145()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText146(),
                    Book_Abbrev = StringTable.GetText147(),
                    Max_Chapters = 6,
                    Search_Abbr = StringTable.GetText148()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText149(),
                    Book_Abbrev = StringTable.GetText150(),
                    Max_Chapters = 6,
                    Search_Abbr = StringTable.GetText151()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText152(),
                    Book_Abbrev = StringTable.GetText153(),
                    Max_Chapters = 4,
                    Search_Abbr = StringTable.GetText154()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText155(),
                    Book_Abbrev = StringTable.GetText156(),
                    Max_Chapters = 4,
                    Search_Abbr = StringTable.GetText157()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText158(),
                    Book_Abbrev = StringTable.GetText159(),
                    Max_Chapters = 5,
                    Search_Abbr = StringTable.GetText160()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText161(),
                    Book_Abbrev = StringTable.GetText162(),
                    Max_Chapters = 3,
                    Search_Abbr = StringTable.GetText163()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText164(),
                    Book_Abbrev = StringTable.GetText165(),
                    Max_Chapters = 6,
                    Search_Abbr = StringTable.GetText166()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText167(),
                    Book_Abbrev = StringTable.GetText168(),
                    Max_Chapters = 4,
                    Search_Abbr = StringTable.GetText169()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText170(),
                    Book_Abbrev = StringTable.GetText171(),
                    Max_Chapters = 3,
                    Search_Abbr = StringTable.GetText172()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText173(),
                    Book_Abbrev = StringTable.GetText174(),
                    Max_Chapters = 1,
                    Search_Abbr = StringTable.GetText175()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText176(),
                    Book_Abbrev = StringTable.GetText177(),
                    Max_Chapters = 13,
                    Search_Abbr = StringTable.GetText178()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText179(),
                    Book_Abbrev = StringTable.GetText180(),
                    Max_Chapters = 5,
                    Search_Abbr = StringTable.GetText181()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText182(),
                    Book_Abbrev = StringTable.GetText183(),
                    Max_Chapters = 5,
                    Search_Abbr = StringTable.GetText184()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText185(),
                    Book_Abbrev = StringTable.GetText186(),
                    Max_Chapters = 3,
                    Search_Abbr = StringTable.GetText187()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText188(),
                    Book_Abbrev = StringTable.GetText189(),
                    Max_Chapters = 5,
                    Search_Abbr = StringTable.GetText190()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText191(),
                    Book_Abbrev = StringTable.GetText192(),
                    Max_Chapters = 1,
                    Search_Abbr = StringTable.GetText193()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText194(),
                    Book_Abbrev = StringTable.GetText195(),
                    Max_Chapters = 1,
                    Search_Abbr = StringTable.GetText196()
                });

                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText197(),
                    Book_Abbrev = StringTable.GetText33(),
                    Max_Chapters = 1,
                    Search_Abbr = StringTable.GetText198()
                });

                // This is the 66th and last entry appended, at position 65.
                ihv.TheBooks.Add(new CBook()
                {
                    Book_Name = StringTable.GetText199(),
                    Book_Abbrev = StringTable.GetText200(),
                    Max_Chapters = 22,
                    Search_Abbr = StringTable.GetText201()
                });
            }
            catch
            {
                // The caught exception is discarded, so whatever failed does not reach the
                // caller's message.
                throw new Exception();
            }
        }

        // Build and return a 3 letter abbreviated book/verse heading
        internal string GetBookVerseAbbrev(string VerseIndex)
        {
            try
            {
                // Every heading begins with GetText202, the same string that navigation methods
                // return when a lookup fails.
                string s = StringTable.GetText202();
                // The first two characters choose the TheBooks entry. A non-numeric prefix or a
                // number past the table's end throws and is rethrown below.
                s += ihv.TheBooks[Convert.ToInt32(VerseIndex.Substring(0, 2))].Book_Abbrev;
                // Chapter and verse are stored zero-based and shown one-based. For an index
                // beginning 01002004, this gives book 1's abbreviation, then GetText3, then 3,
                // then GetText4, then 5.
                s = s + StringTable.GetText3() + (Convert.ToInt32(VerseIndex.Substring(2, 3)) + 1).ToString() + StringTable.GetText4() +
                    (Convert.ToInt32(VerseIndex.Substring(5, 3)) + 1).ToString();
                return s;
            }
            catch
            {
                throw new Exception();
            }
        }

        // Build and return the entire book/verse heading
        internal string GetBookVerseFull(string VerseIndex)
        {
            try
            {
                // The steps match GetBookVerseAbbrev except that Book_Name replaces Book_Abbrev.
                // The same example index shows book 1's full name with 3 and 5.
                string s = StringTable.GetText202();
                s += ihv.TheBooks[Convert.ToInt32(VerseIndex.Substring(0, 2))].Book_Name;
                s = s + StringTable.GetText3() + (Convert.ToInt32(VerseIndex.Substring(2, 3)) + 1).ToString() + StringTable.GetText4() +
                    (Convert.ToInt32(VerseIndex.Substring(5, 3)) + 1).ToString();
                return s;
            }
            catch
            {
                throw new Exception();
            }
        }

        // Build and return the full book name
        internal string GetBookFull(string VerseIndex)
        {
            try
            {
                // Only the first two characters are read, so any index long enough for them gives
                // a result.
                string s = StringTable.GetText202();
                s += ihv.TheBooks[Convert.ToInt32(VerseIndex.Substring(0, 2))].Book_Name;
                return s;
            }
            catch
            {
                throw new Exception();
            }
        }

        // Build and return the abbreviated book/chapter heading
        internal string GetBookChapterAbrev(string VerseIndex)
        {
            try
            {
                // This uses the abbreviation and the one-based chapter with no verse. An index
                // beginning 01002 gives book 1's abbreviation, GetText3 and 3.
                string s = StringTable.GetText202();
                s += ihv.TheBooks[Convert.ToInt32(VerseIndex.Substring(0, 2))].Book_Abbrev;
                s = s + StringTable.GetText3() + (Convert.ToInt32(VerseIndex.Substring(2, 3)) + 1).ToString();
                return s;
            }
            catch
            {
                throw new Exception();
            }
        }

        // Return true if end of current chapter is reached.
        internal bool GetChapterCheckEnd()
        {
            try
            {
                // This reads the current row of ihv.tbVersion, not an argument. It returns true
                // when that row's verse part equals GetText9, the suffix LoadChapter appends to
                // find a chapter's first row. After a forward step, reaching such a row means the
                // previous chapter has no rows left.
                if (ihv.tbVersion.GetString((int)TabVersion.EField.Chapter_Index).Substring(5, 3) == StringTable.GetText9())
                {
                    // End of current chapter reached.
                    return true;
                }
                return false;
            }
            catch
            {
                throw new Exception();
            }
        }


        // Return maximum chapters from given verse index
        internal int GetMaxChapters(string VerseIndex)
        {
            try
            {
                // The method has no bounds check of its own. An out-of-range book number throws
                // inside the try and is rethrown as a plain Exception.
                return ihv.TheBooks[Convert.ToInt32(VerseIndex.Substring(0, 2))].Max_Chapters;
            }
            catch
            {
                throw new Exception();
            }
        }

        // If hebrew passage, return true, false if greek
        internal bool IsOldTestament(string versenum)
        {
            // Books 0 to 38 count as Hebrew and 39 upward as Greek, so 38 returns true and 39
            // returns false. This method has no try block: a short or non-numeric string throws
            // ArgumentOutOfRangeException or FormatException straight to the caller.
            if (Convert.ToInt32(versenum.Substring(0, 2)) > 38)
            {
                // Greek pasage
                return false;
            }
            else
            {
                // Hebrew passage
                return true;
            }
        }

        // Table Version lookup.
        internal string TbVersionLookup(string versenum)
        {
            // The position is saved first because a failed Lookup may leave the table somewhere
            // else. On a miss, the position is put back and GetText202 is returned. On a hit,
            // versenum comes back unchanged and the table stays on that row.
            int OldIndex = ihv.tbVersion.Index;
            if (!ihv.tbVersion.Pk.Lookup(versenum))
            {
                // Reset to previous if invalid
                ihv.tbVersion.Index = OldIndex;
                return StringTable.GetText202();
            }
            else
                return versenum;
        }

        // Return the beginning of the previous book
        internal string GetPrevBook(string versenum)
        {
            try
            {
                // This parses before the wrap test, so a non-numeric prefix throws even when the
                // wrap case would have applied.
                int bookID = Convert.ToInt32(versenum.Substring(0, 2));

                // SetTables runs before the lookup because TbVersionLookup searches whatever
                // ihv.tbVersion is at that moment.
                if (versenum.Substring(0, 2) == StringTable.GetText203())
                {
                    // Wrap around to last book;
                    ihv.SetTables(StringTable.GetText204());
                    return TbVersionLookup(StringTable.GetText204());
                }
                // Book 0 has no earlier book, so it stays at 0 and the result is book 0's start
                // again.
                if (bookID > 0)
                {
                    bookID--;
                }

                // The book number is formatted with GetText8 and given the GetText205 suffix to
                // form the start key. That key still has to exist in the current table, or the
                // result is GetText202.
                return TbVersionLookup(bookID.ToString(StringTable.GetText8()) + StringTable.GetText205());
            }
            catch
            {
                throw new Exception();
            }
        }

        // Return the next chapter
        internal string GetNextChapter(string versenum)
        {
            try
            {
                // OldIndex is saved here but not used in this method; TbVersionLookup restores the
                // position itself on a miss.
                int OldIndex = ihv.tbVersion.Index;
                // Only the first five characters, book and chapter, are compared, so any verse in
                // the wrap chapter triggers the wrap.
                if (versenum.Substring(0, 5) == StringTable.GetText206())
                {
                    // Wrap around to the first NT chapter;
                    ihv.SetTables(StringTable.GetText207());
                    return TbVersionLookup(StringTable.GetText207());
                }

                int book = Convert.ToInt32(versenum.Substring(0, 2));
                int chap = Convert.ToInt32(versenum.Substring(2, 3));

                // Chapters are zero-based, so Max_Chapters - 1 is the last chapter. For book 0,
                // with 50 chapters, chapter 49 becomes book 1, chapter 0. Chapter 10 would simply
                // become 11.
                if (ihv.TheBooks[book].Max_Chapters - 1 == chap)
                {
                    // End of current book, advance to next book
                    if (book < ihv.Total_Books)
                    {
                        book++;
                        chap = 0;
                    }
                }
                else chap++;

                // GetText9 serves both as the format for the three-digit chapter and as the verse
                // suffix. The key therefore points at the first row of the target chapter.
                return TbVersionLookup(book.ToString(StringTable.GetText8()) + chap.ToString(StringTable.GetText9()) + StringTable.GetText9());
            }
            catch
            {
                throw new Exception();
            }
        }

        // Return the previous chapter
        internal string GetPrevChapter(string versenum)
        {
            try
            {
                // The wrap compares book and chapter only, like GetNextChapter, and it moves the
                // tables with GetText204 before the lookup.
                if (versenum.Substring(0, 5) == StringTable.GetText208())
                {
                    // Wrap around to the last OT chapter;
                    ihv.SetTables(StringTable.GetText204());
                    string book = StringTable.GetText209();
                    // The last Old Testament chapter comes from book 38: its Max_Chapters of 4
                    // gives chapter 3 in zero-based form. GetText209 supplies the book part of the
                    // key.
                    int chap = ihv.TheBooks[38].Max_Chapters - 1;
                    return TbVersionLookup(book + chap.ToString(StringTable.GetText9()) + StringTable.GetText9());
                }

                int book1 = Convert.ToInt32(versenum.Substring(0, 2));
                int chap1 = Convert.ToInt32(versenum.Substring(2, 3));

                // At chapter 0 the method moves to the previous book's last chapter; for example,
                // book 1 chapter 0 becomes book 0 chapter 49. Book 0 chapter 0 has no earlier book
                // and gives its own key back.
                if (chap1 == 0)
                {
                    // Beginning of current book
                    // Move back to previous book if available
                    if (book1 > 0)
                    {
                        book1--;
                        chap1 = ihv.TheBooks[book1].Max_Chapters - 1;
                    }
                }
                else chap1--;

                // The key is formatted as in GetNextChapter, so it lands on the first row of the
                // target chapter.
                return TbVersionLookup(book1.ToString(StringTable.GetText8()) + chap1.ToString(StringTable.GetText9()) + StringTable.GetText9());
            }
            catch
            {
                throw new Exception();
            }
        }

        // Return the beginning of the next book
        internal string GetNextBook(string versenum)
        {
            try
            {
                int book = Convert.ToInt32(versenum.Substring(0, 2));

                // GetText209 is the same string GetPrevChapter uses as the book part of its wrap
                // key. Matching it here jumps to the GetText207 start after switching tables.
                if (versenum.Substring(0, 2) == StringTable.GetText209())
                {
                    // Wrap around to the first NT;
                    ihv.SetTables(StringTable.GetText207());
                    return TbVersionLookup(StringTable.GetText207());
                }

                // At or above Total_Books the number is not raised, so the method returns the
                // start of the same book.
                if (book < ihv.Total_Books)
                {
                    book++;
                }

                // This builds the start key the same way GetPrevBook does.
                return TbVersionLookup(book.ToString(StringTable.GetText8()) + StringTable.GetText205());
            }
            catch
            {
                throw new Exception();
            }
        }

        // Jump to previous verse here.
        internal string GetPrevVerse(string versenum)
        {
            try
            {
                // Only an exact match on the full key wraps back; any other key steps back one row
                // from that verse, as GetNextVerse steps forward.
                if (versenum == StringTable.GetText207())
                {
                    // Wrap around to last verse;
                    ihv.SetTables(StringTable.GetText204());
                    // The lookup runs only so that tbVersion is moved into the newly selected
                    // table. Its result is ignored, because the next line moves the position to
                    // the last row anyway.
                    TbVersionLookup(StringTable.GetText204());
                    ihv.tbVersion.Index = ihv.tbVersion.Count - 1;
                }
                else if (ihv.tbVersion.Pk.Lookup(versenum))
                    ihv.tbVersion.Index -= 1;
                else
                    return StringTable.GetText202();

                // This returns the Chapter_Index of the row just reached and leaves tbVersion
                // there. Because the step back uses the index alone, it crosses chapter and book
                // boundaries without checking them.
                return ihv.tbVersion.GetString((int)TabVersion.EField.Chapter_Index);
            }
            catch
            {
                throw new Exception();
            }
        }

        // Jump to next verse here.
        internal string GetNextVerse(string versenum)
        {
            try
            {
                // The saved position lets a failed lookup leave the table where the caller had it.
                int OldIndex = ihv.tbVersion.Index;
                if (!ihv.tbVersion.Pk.Lookup(versenum))
                {
                    // Reset to previous if invalid...
                    ihv.tbVersion.Index = OldIndex;
                    return StringTable.GetText202();
                }

                // If old testament, check to see if other table after...
                if (ihv.tbVersion == ihv.tbVersionOT && ihv.tbVersion.Index == ihv.tbVersionOT.Count - 1)
                {
                    ihv.SetTables(StringTable.GetText207());
                    ihv.tbVersion.Index = 0; // Go to first NT verse...
                }
                else
                    ihv.tbVersion.Index += 1;

                // The new row's key is returned, and tbVersion is left positioned on it.
                return ihv.tbVersion.GetString((int)TabVersion.EField.Chapter_Index);
            }
            catch
            {
                throw new Exception();
            }
        }

        // Build a chapter of verses.
        internal string LoadChapter(string VerseIndex)
        {
            try
            {
                // The position is restored both when the chapter is missing and when rendering
                // finishes, so callers can render without losing their place.
                int CurIndex = ihv.tbVersion.Index;
                // Five characters keep book and chapter, and the GetText9 suffix turns them into
                // the key of the chapter's first row.
                if (!ihv.tbVersion.Pk.Lookup(VerseIndex.Substring(0, 5) + StringTable.GetText9()))
                {
                    // Reset to previous position if failed
                    ihv.tbVersion.Index = CurIndex;
                    return StringTable.GetText202();
                }

                // The verse number shown is a running count of the rows output, starting at 1. It
                // does not come from the verse field of the key.
                int VerseCount = 1; // Used as verse number within the chapter
                HtmlBuilder html = new HtmlBuilder();
                StringBuilder SB = new StringBuilder();
                SB.Append(html.Header_HTML(true, ihv.c_settings.Font_Size));
                // Previous and next links are added only when ihv says this is not the first or
                // last chapter. Each link target is the prefix string plus the chapter's first-row
                // key.
                if (!ihv.IsFirstChapter(VerseIndex))
                {
                    SB.Append(html.AddLeftLink(StringTable.GetText210() + VerseIndex.Substring(0, 5) + StringTable.GetText9()));
                }
                if (!ihv.IsLastChapter(VerseIndex))
                {
                    SB.Append(html.AddRightLink(StringTable.GetText211() + VerseIndex.Substring(0, 5) + StringTable.GetText9()));
                }
                html.Bold();
                html.ClassName(StringTable.GetText212());
                // The title joins the book name, the one-based chapter and the version name read
                // from the table's user variables.
                SB.Append(html.Text(ihv.TheBooks[Convert.ToInt32(VerseIndex.Substring(0, 2))].Book_Name + StringTable.GetText3() +
                    (Convert.ToInt32(VerseIndex.Substring(2, 3)) + 1).ToString()) +
                    StringTable.GetText213() + ihv.tbVersion.Pk.GetUserVariable((int)TabVersion.EVars.Version_Name));
                SB.Append(html.ChapterFontBegin());
                // The end test sits after the advance because the chapter's first row already
                // matches GetChapterCheckEnd. A test at the top would output nothing.
                while (true)
                {
                    string vers = ihv.tbVersion.GetString((int)TabVersion.EField.Chapter_Index);
                    // A heading is written only when tbHeading has a row keyed by this verse's
                    // index. That lookup moves tbHeading, not tbVersion.
                    if (ihv.tbHeading.Pk.Lookup(vers))
                    {
                        string heading = ihv.tbHeading.GetString((int)TabHeading.EField.Heading);
                        SB.Append(StringTable.GetText214());
                        SB.Append(heading);
                        SB.Append(StringTable.GetText215());
                    }
                    SB.Append(html.LinkStart(StringTable.GetText216(), vers));
                    html.ClassName(StringTable.GetText217());
                    SB.Append(html.Text(VerseCount.ToString() + StringTable.GetText3()));
                    VerseCount++;

                    // The trailing spaces are trimmed before FixFormatting and Text build the
                    // verse body.
                    string verse = ihv.tbVersion.GetString((int)TabVersion.EField.Scripture).TrimEnd();
                    verse = HtmlBuilder.FixFormatting(verse, false);
                    SB.Append(html.Text(verse));
                    SB.Append(html.LinkEnd() + StringTable.GetText218());

                    // Advance one verse at a time until end of chapter...
                    ihv.tbVersion.Index += 1;
                    // The loop stops when the advance reaches the next chapter's first row, or
                    // when Index reads negative.
                    if (ihv.tbVersion.Index < 0 || GetChapterCheckEnd())
                        break;
                }
                SB.Append(StringTable.GetText219());
                SB.Append(html.ChapterFontEnd());
                html.ClassName(StringTable.GetText220());
                // The footer text also comes from the version table's user variables, so it
                // changes with the table that tbVersion points to.
                SB.Append(html.Text(ihv.tbVersion.Pk.GetUserVariable((int)TabVersion.EVars.Version_Footer)));
                SB.Append(html.Footer());
                ihv.tbVersion.Index = CurIndex; //Re Position to previous possition
                return SB.ToString();
            }
            catch
            {
                throw new Exception();
            }
        }

        // Load the New Testament tables.
        internal void LoadVersionNT()
        {
            try
            {
                // Each table gets its compression, path and file name before Db_Read(true) is
                // called. The new objects replace whatever the NT fields held before.
                ihv.tbVersionNT = new TabVersion();
                ihv.tbVersionNT.Pk.Db_UseCompression = true;
                ihv.tbVersionNT.Pk.Db_PathName = ihv.c_Vars.PathName;
                ihv.tbVersionNT.Pk.Db_FileName = StringTable.GetText221();
                ihv.tbVersionNT.Pk.Db_Read(true);

                // The native-text and Strongs tables are loaded in the same way, from the same
                // PathName with their own file names.
                ihv.tbNativeNT = new TabNative();
                ihv.tbNativeNT.Pk.Db_UseCompression = true;
                ihv.tbNativeNT.Pk.Db_PathName = ihv.c_Vars.PathName;
                ihv.tbNativeNT.Pk.Db_FileName = StringTable.GetText222();
                ihv.tbNativeNT.Pk.Db_Read(true);

                ihv.tbStrongsNT = new TabStrongs();
                ihv.tbStrongsNT.Pk.Db_UseCompression = true;
                ihv.tbStrongsNT.Pk.Db_PathName = ihv.c_Vars.PathName;
                ihv.tbStrongsNT.Pk.Db_FileName = StringTable.GetText223();
                ihv.tbStrongsNT.Pk.Db_Read(true);
            }
            catch
            {
                throw new Exception();
            }
        }

        // Load the Old Testament tables.
        internal void LoadVersionOT()
        {
            try
            {
                // This mirrors LoadVersionNT but fills the OT fields from the GetText224 to
                // GetText226 files.
                ihv.tbVersionOT = new TabVersion();
                ihv.tbVersionOT.Pk.Db_UseCompression = true;
                ihv.tbVersionOT.Pk.Db_PathName = ihv.c_Vars.PathName;
                ihv.tbVersionOT.Pk.Db_FileName = StringTable.GetText224();
                ihv.tbVersionOT.Pk.Db_Read(true);

                ihv.tbNativeOT = new TabNative();
                ihv.tbNativeOT.Pk.Db_UseCompression = true;
                ihv.tbNativeOT.Pk.Db_PathName = ihv.c_Vars.PathName;
                ihv.tbNativeOT.Pk.Db_FileName = StringTable.GetText225();
                ihv.tbNativeOT.Pk.Db_Read(true);

                ihv.tbStrongsOT = new TabStrongs();
                ihv.tbStrongsOT.Pk.Db_UseCompression = true;
                ihv.tbStrongsOT.Pk.Db_PathName = ihv.c_Vars.PathName;
                ihv.tbStrongsOT.Pk.Db_FileName = StringTable.GetText226();
                ihv.tbStrongsOT.Pk.Db_Read(true);
            }
            catch
            {
                throw new Exception();
            }
        }

        // Load up acknowlegements.
        internal string LoadAcknowlege()
        {
            try
            {
                HtmlBuilder html = new HtmlBuilder();
                StringBuilder SB = new StringBuilder();
                // The page uses the same header, bold title class and chapter font wrapper as
                // LoadChapter, but has no verse loop.
                SB.Append(html.Header_HTML(true, ihv.c_settings.Font_Size));
                html.Bold();
                html.ClassName(StringTable.GetText212());
                SB.Append(html.Text(StringTable.GetText227()));
                SB.Append(StringTable.GetText228());
                SB.Append(StringTable.GetText228());

                SB.Append(html.ChapterFontBegin());
                SB.Append(html.Text(ihv.tbVersion.Pk.GetUserVariable((int)TabVersion.EVars.CopyRight)));
                SB.Append(StringTable.GetText228());
                SB.Append(StringTable.GetText228());

                SB.Append(ihv.tbStrongs.Pk.GetUserVariable((int)TabStrongs.EVars.Copyright));
                SB.Append(StringTable.GetText219());
                SB.Append(html.ChapterFontEnd());
                SB.Append(html.Footer());

                return SB.ToString();
            }
            catch
            {
                throw new Exception();
            }
        }


        // This will find the maximum number of verses in a given verse index
        internal int GetMaxVerses(string VerseIndex)
        {
            try
            {
                // Only ihv.tbVersion's position is saved and restored, even though the walk below
                // moves tb.
                int OldIndex = ihv.tbVersion.Index;

                // Find out if Greek or Hebrew as a first test...
                TabVersion tb = ihv.tbVersionNT;
                // The testament is decided from the book number alone, with the same 38 boundary
                // as IsOldTestament.
                if (IsOldTestament(VerseIndex))
                {
                    tb = ihv.tbVersionOT;
                }

                // Sometimes the program is called before the databases are loaded...
                // We must WAIT until they are loaded..
                if (tb == null)
                {
                    // Wait until the background load has finished...
                    lock (this)
                    {
                        // The method polls Bg_Files_Loaded every 10 ms inside lock(this), so at
                        // most one caller waits at a time and the others queue on the lock. If the
                        // flag is never set, the call does not return.
                        while (!ihv.Bg_Files_Loaded)
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                    // Pick up the table now that it is loaded
                    tb = IsOldTestament(VerseIndex) ? ihv.tbVersionOT : ihv.tbVersionNT;
                }
                
                // Now lookup the chapter
                if (!tb.Pk.Lookup(VerseIndex.Substring(0, 5) + StringTable.GetText9()))
                {
                    // Reset to previous position if failed
                    ihv.tbVersion.Index = OldIndex;
                    // A chapter missing from the selected table yields 0 rather than the failure
                    // string.
                    return 0;
                }

                int MaxVerses = 0;
                while (true)
                {
                    // Counting starts after the first step, and the row that ends the loop is
                    // counted too. For a chapter of three rows, the steps go to row two (1), row
                    // three (2) and the next chapter's first row (3), so the result is 3.
                    tb.Index += 1;
                    MaxVerses++;

                    // This uses the same end test as GetChapterCheckEnd, but on tb rather than
                    // ihv.tbVersion. The walk also stops if Index reads negative.
                    if (tb.Index < 0 || tb.GetString((int)TabVersion.EField.Chapter_Index).Substring(5, 3) == StringTable.GetText9())
                    {
                        break;
                    }
                }
                // tbVersion's position is restored. When tb is a different table, tb keeps the
                // position the walk left it at.
                ihv.tbVersion.Index = OldIndex; //Re Position to previous possition
                return MaxVerses;
            }
            catch
            {
                throw new Exception();
            }
        }
    }
}
