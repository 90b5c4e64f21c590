/*
 * Tests BibleStore against two sources: an empty temporary folder that each test fills itself, and
 * the Bible data shipped with the program. Each test gets its own store, built on a fresh folder
 * that Dispose deletes afterwards. Verse indexes in these tests are eight digits: two for the
 * book, then three for the chapter and three for the verse, all counted from zero.
 */
using System;
using System.IO;
using System.IO.Compression;
using ElreRen;
using Xunit;

public class BibleStoreTests : IDisposable
{
  /// <summary>
  /// A new GUID per instance keeps test folders apart. The trailing separator lets tests build file
  /// names by plain concatenation, as in dir + "Topics.dat".
  /// </summary>
  readonly string dir = Path.Combine(Path.GetTempPath(), "ElreRen.Tests." + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
  readonly BibleStore store;
  // The Bible that ships with the program.
  static readonly string shipped = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../EvvoVo/eQ"));

  public BibleStoreTests()
  {
    Directory.CreateDirectory(dir);
    store = new BibleStore(dir, dir);
  }

  public void Dispose()
  {
    Directory.Delete(dir, true);
  }

  // A Strong's table in memory with one entry whose Thayer text is given.
  static TabStrongs Strongs(string number, string thayer)
  {
    // The table gets one row, and then three fields are set on it.
    var tb = new TabStrongs();
    tb.Pk.Data_Add();
    tb.SetString((int)TabStrongs.EField.Strong_Number, number);
    tb.SetString((int)TabStrongs.EField.Thayer_Def, thayer);
    tb.SetString((int)TabStrongs.EField.Occurs, "1");
    // The table is sorted on field 0 with lookup turned on, so the store can find the entry by
    // key.
    tb.Pk.Sort_Initialize(); tb.Pk.Sort_AddField(0); tb.Pk.Sort_SetLookup(true); tb.Pk.Sort_Sort();
    return tb;
  }

  [Fact]
  public void BookTableGivesChapterCountsAndOneBasedHeadings()
  {
    Assert.Equal(66, store.TheBooks.Count);
    Assert.Equal(50, store.GetMaxChapters(0));
    Assert.Equal(28, store.GetMaxChapters(store.NewTestament_Start));
    // The last book, index 65, has 22 chapters.
    Assert.Equal(22, store.GetMaxChapters(65));

    // Chapter 021 and verse 020 are zero-based. The heading is the book name, then chapter 22 and
    // verse 21, so it contains "22" after the name and ends with "21".
    string heading = store.BookFromIndex("65021020");
    Assert.StartsWith(store.TheBooks[65].Book_Name, heading);
    Assert.EndsWith("21", heading);
    Assert.Contains("22", heading.Substring(store.TheBooks[65].Book_Name.Length));
    Assert.EndsWith(heading, store.GetBookVerseFull("65021020"));
  }

  [Fact]
  public void ShutdownKeepsTheNewest30BookmarksAnd100HistoryRows()
  {
    var marks = store.c_settings.tbBookMarks;
    // 42 bookmarks and 120 history rows, written oldest first.
    for (int i = 0; i < 42; i++)
    {
      marks.Pk.Data_Add();
      marks.SetString((int)TabBookMarks.EField.Index, i.ToString("00000000"));
    }
    var hist = store.c_settings.tbVerseHist;
    for (int i = 0; i < 120; i++)
    {
      hist.Pk.Data_Add();
      hist.SetString((int)TabVerseHist.EField.Index, i.ToString("00000000"));
    }

    store.c_settings.SaveSettingsShutdown();

    // 42 − 30 = 12, so the oldest bookmark left is "00000012". Likewise 120 − 100 = 20 for the
    // history.
    Assert.Equal(30, marks.Count);
    marks.Index = 0;
    Assert.Equal("00000012", marks.GetString((int)TabBookMarks.EField.Index));
    Assert.Equal(100, hist.Count);
    hist.Index = 0;
    Assert.Equal("00000020", hist.GetString((int)TabVerseHist.EField.Index));
  }

  [Fact]
  public void AcknowledgementPageCarriesTheTablesNotices()
  {
    store.tbVersion = new TabVersion();
    store.tbVersion.Pk.SetUserVariable((int)TabVersion.EVars.CopyRight, "Version notice");
    store.tbStrongs = new TabStrongs();
    store.tbStrongs.Pk.SetUserVariable((int)TabStrongs.EVars.Copyright, "Lexicon notice");

    string page = store.LoadAcknowlege();

    Assert.StartsWith("<html>", page);
    Assert.EndsWith("</body></html>", page);
    // The version notice must come straight after the markup that ChapterFontBegin opens.
    Assert.Contains(new HtmlBuilder().ChapterFontBegin() + "Version notice", page);
    Assert.Contains("Lexicon notice", page);
  }

  [Fact]
  public void LexiconSearchReadsThayerEntriesAfterANestedLevel()
  {
    // The word "two" comes only after the nested part has closed, so the search has to keep
    // reading the entry past it. An empty Old Testament table gives that side of the search
    // nothing to match.
    store.tbStrongsNT = Strongs("G0001", "Lead<1><0> one<1><0> inner<1></h2></h2><0> two<1></h2>");
    store.tbStrongsOT = new TabStrongs();

    Assert.Contains("G0001", store.FindDefinition("two"));
  }

  [Fact]
  public void AReferenceKeepsItsBookOrChapterWhenWhatFollowsIsNoNumber()
  {
    string genesis = store.TheBooks[0].Book_Name;
    // A book name followed by nothing gives chapter 0, verse 0. In "2:x" the chapter becomes 001
    // and the verse, which is not a number, stays 000.
    Assert.Equal("00000000", store.SearchVerseNum(genesis + " "));
    Assert.Equal("00001000", store.SearchVerseNum(genesis + " 2:x"));
  }

  [Fact]
  public void ATopicTextEndingInAVerseLinkClosesTheLink()
  {
    string text;
    // Copies the shipped topic file into the test folder, with " ." removed after the link to
    // index 00001001, so that a topic text ends on a verse link.
    using (var r = new StreamReader(new GZipStream(File.OpenRead(Path.Combine(shipped, "Topics.dat")), CompressionMode.Decompress)))
      text = r.ReadToEnd();
    using (var w = new StreamWriter(new GZipStream(File.Create(dir + "Topics.dat"), CompressionMode.Compress)))
      w.Write(text.Replace("|00001001 .", "|00001001"));
    store.LoadTopicTables();

    Assert.Contains(store.GetBookVerseAbbrev("00001001") + "</a>", store.LoadTopicDefinition("00001"));
  }

  [Fact]
  public void ADefinitionWithoutAnOriginalNumberIsShown()
  {
    store.tbStrongsNT = Strongs("G0001", "");

    // Even with empty Thayer text, the page is still built and contains " Neuter ".
    Assert.Contains(" Neuter ", store.LoadDefinitionStrongs("G0001"));
  }

  [Fact]
  public void AFailedOccurrenceListIsAnErrorAndKeepsTheVersesWordTable()
  {
    // Reads the shipped Bible, and writes to the temporary folder.
    var bible = new BibleStore(shipped, dir);
    bible.SetTables("00000000");

    Assert.ThrowsAny<Exception>(() => bible.LoadOccurancesStrongsTranslated("G1", ""));
    Assert.ThrowsAny<Exception>(() => bible.LoadOccurancesStrongs("G1"));
    // After both lookups have thrown, the occurrence list for the verse set by SetTables still
    // loads.
    Assert.Contains("records found", bible.LoadOccurances("00000000", "0"));
  }
}
