/*
 * Builds the HTML pages for the topic views from topic tables held on the shared BibleStore.
 * LoadTopicTables must run first: it replaces the four topic tables on Host and fills them from
 * the topics file when it exists. The other methods only read those tables, mostly by moving each
 * table's Index through its rows, so a table's current row after a call is wherever the last scan
 * left it. LoadTopicReferences also swaps Host.tbVersion for the testament table it needs and
 * restores both the table and its Index afterwards.
 */
using App.Resources;
using PerkDb;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace ElreRen
{
    // Topics
    class Topics
    {
        //****************************************************************************
        // Initialize
        //****************************************************************************
        internal BibleStore Host;
		internal HtmlBuilder Html;
		/// <summary>
		/// Holds the Index of the first topic that LoadTopics writes out; it is reset to the
		/// GetText202 sentinel on every LoadTopics call and stays at that value when the verse has
		/// no topics.
		/// </summary>
		internal string Topic_FirstIndex;
		/// <summary>
		/// Keeps the store whose topic, version and book tables every method reads.
		/// </summary>
		public Topics(BibleStore ih)
        {
			Host = ih;
			Html = new HtmlBuilder();
		} // Topics - Constructor
		//****************************************************************************
		// Load Topic Definition - Topic
		//****************************************************************************
		internal string LoadTopicDefinition(string TopicIndex)
		{
			// Builds one page: the topic name with its book description, then the topic text with
			// verse markers turned into links, then a closing header line. The header starts as
			// the GetText202 sentinel and is only written when a matching topic book replaces it.
			var S = new StringBuilder();
			var html = new HtmlBuilder();
			S.Append(html.Header_HTML(false, Host.c_settings.Font_Size));
			S.Append(StringTable.GetText326());
			string header = StringTable.GetText202();
			// Master fields are read only when this lookup returns true. An unknown index skips
			// the bold title and the book line entirely.
			if (Host.tbTopicMaster.Pk.Lookup(TopicIndex))
			{
				html.Bold();
				S.Append(html.Text(Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic)));
				// Scans every topic book row rather than looking one up. Each row whose Book
				// equals the topic's Book_Index appends a description line, so duplicate book rows
				// would each add a line.
				for (int i = 0; i < Host.tbTopicBooks.Count; i++)
				{
					Host.tbTopicBooks.Index = i;
					if (Host.tbTopicBooks.GetString((int)TabTopicBooks.EField.Book) == Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Book_Index))
					{
						S.Append(StringTable.GetText340() + Host.tbTopicBooks.GetString((int)TabTopicBooks.EField.Short_Desc)); // Topic
						header = Host.tbTopicBooks.GetString(2); // Topic Short Name
					}
				}
				S.Append(StringTable.GetText392());
			}
			bool Exists = false;
			if (Host.tbTopicText.Pk.Lookup(TopicIndex))
			{
				// Text equal to the GetText202 sentinel counts as no description, the same as a
				// missing row. Both leave Exists false.
				if (Host.tbTopicText.GetString((int)TabTopicText.EField.Text) != StringTable.GetText202())
				{
					string Text = Host.tbTopicText.GetString((int)TabTopicText.EField.Text);
					// Copies the text one character at a time. A GetText393 marker character is
					// followed by an eight-character verse index, which becomes a link whose label
					// comes from GetBookVerseAbbrev.
					for (int j = 0; j < Text.Length; j++)
					{

						if (Text.Substring(j, 1) == StringTable.GetText393())
						{
							// Change to link
							S.Append(html.LinkStartColor(StringTable.GetText394(), Text.Substring(j + 1, 8)));
							S.Append(html.Text(Host.c_Books.GetBookVerseAbbrev(Text.Substring(j + 1, 8))));
							// Steps past the marker and its eight index characters. The loop's own
							// increment then skips one more character. Example: a marker at 10
							// puts the index at 11–18 and j at 19, and the next character copied
							// is 20.
							j += 9;
							// Mark as a range; the range check is made only while two characters
							// remain, so a link at the end of the text is still closed below.
							if (j <= Text.Length - 2 && Text.Substring(j, 2) == StringTable.GetText395())
							{
								// A GetText395 pair after the start index means a second
								// eight-character index follows. Its characters 5–7 hold the end
								// verse, which is shown with one added after GetText396. Example:
								// marker pair at 19–20, end index at 21–28, j reaches 29.
								j += 2;
								// Stop when fewer than two characters remain after the range marker.
								if (j > Text.Length - 2) { break; }
								S.Append(html.Text(StringTable.GetText396() + (Convert.ToInt32(Text.Substring(j + 5, 3)) + 1).ToString(StringTable.GetText202())));
								j += 8;
							}
							S.Append(html.LinkEndNoSpace());
							S.Append(StringTable.GetText397());
						}
						else { S.Append(Text.Substring(j, 1)); }
					}
                    Exists = true; // Save that this topic has descriptions
				}
			}
			// The "no description" note is skipped for the sentinel index, so a blank request
			// shows only header and footer.
			if (!Exists && TopicIndex != StringTable.GetText202()) { S.Append(StringTable.GetText398()); } // No Description for this topic
			if (header != StringTable.GetText202())
			{
				html.ClassName(StringTable.GetText220());
				S.Append(StringTable.GetText219() + html.Text(header));
			}
			S.Append(html.Footer());
			return S.ToString();
		} // LoadTopicDefinition
		internal List<string> GetTopicBooks()
		{
			// Returns one entry per topic book row, in table order, as the Book value and
			// Short_Desc joined by the GetText393 character.
			var topic_books = new List<string>();
			for (int i = 0; i < Host.tbTopicBooks.Count; i++)
			{
				Host.tbTopicBooks.Index = i;
				topic_books.Add(Host.tbTopicBooks.GetString((int)TabTopicBooks.EField.Book) + StringTable.GetText393() + Host.tbTopicBooks.GetString((int)TabTopicBooks.EField.Short_Desc));
			}
			return topic_books;
		} // GetTopicBooks
		//****************************************************************************
		// Load Topics - by Topic Listview
		//****************************************************************************
		internal int GetTopicsLvw(TabTopicLvw tblvw, string txtTopic, string SelTag, bool isContains)
		{
			// Matching ignores case because both the search text and each topic name are lowered
			// before comparing.
			string find = txtTopic.ToLower();
			for (int i = 0; i < Host.tbTopicMaster.Count; i++)
			{
				Host.tbTopicMaster.Index = i;
				// Prefix mode also filters by book. SelTag must equal GetText399 or the topic's
				// Book_Index, while contains mode ignores SelTag.
				if (!isContains)
				{
					if (Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic).ToLower().StartsWith(find))
					{
						if (SelTag == StringTable.GetText399() || SelTag == Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Book_Index))
						{
							tblvw.Pk.Data_Add();
							tblvw.SetString((int)TabTopicLvw.EField.Topic, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic));
							tblvw.SetString((int)TabTopicLvw.EField.Book_Index, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Book_Index));
							tblvw.SetString((int)TabTopicLvw.EField.Index, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Index));
							if (Host.tbTopicBooks.Pk.Lookup(Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Book_Index))) { tblvw.SetString((int)TabTopicLvw.EField.Book, Host.tbTopicBooks.GetString((int)TabTopicBooks.EField.Short_Desc)); }
						}
					}
				}
				else
				{
					// Contains mode adds nothing for search text of two characters or fewer. For
					// example, "ab" leaves the list unchanged.
					if (find.Length > 2)
					{
						if (Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic).ToLower().Contains(find))
						{
							tblvw.Pk.Data_Add();
							tblvw.SetString((int)TabTopicLvw.EField.Topic, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic));
							tblvw.SetString((int)TabTopicLvw.EField.Book_Index, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Book_Index));
							tblvw.SetString((int)TabTopicLvw.EField.Index, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Index));
							if (Host.tbTopicBooks.Pk.Lookup(Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Book_Index))) { tblvw.SetString((int)TabTopicLvw.EField.Book, Host.tbTopicBooks.GetString((int)TabTopicBooks.EField.Short_Desc)); }
						}
					}
				}
			}
			// Rows are appended to whatever tblvw already holds, then the whole table is sorted by
			// Topic and then Book_Index. The returned count includes any earlier rows.
			tblvw.Pk.Sort_Initialize(); tblvw.Pk.Sort_AddField((int)TabTopicLvw.EField.Topic, 100); tblvw.Pk.Sort_AddField((int)TabTopicLvw.EField.Book_Index, 5); tblvw.Pk.Sort_Sort();
			return tblvw.Count;
		} // GetTopicsLvw
		//****************************************************************************
		// Load Topic References - by topic
		//****************************************************************************
		internal string LoadTopicReferences(string TopicIndex)
		{
			// Lists every verse tagged with the topic, grouping consecutive verses of the same
			// chapter into one entry shown as a range. The topic's Verses value and name are also
			// stored as the copy header on c_Examine.
			var Ht = new StringBuilder();
			var html = new HtmlBuilder();
			Ht.Append(html.Header_HTML(false, Host.c_settings.Font_Size));
			if (Host.tbTopicMaster.Pk.Lookup(TopicIndex))
			{
				html.Bold();
				Ht.Append(Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Verses) + StringTable.GetText400() + html.Text(Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic) + StringTable.GetText401()));
				// Setup Examine for copy
				Host.c_Examine.Occurance_Header = Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Verses) + StringTable.GetText402() + Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic);
			}
			// Each Verses row is one entry. VerseStart is set when the row is added, and VerseEnd
			// is set only when later verses extend it.
			var Verses = new TabTopicDetailPrint();
			int cnt = 0;
			string prev_index = StringTable.GetText202();
			// The current tbVersion and its Index are saved here because the loop repoints
			// Host.tbVersion per verse. They are put back after the loop.
			var tab_tmp_vers = Host.tbVersion;
			int tab_index = Host.tbVersion.Index;
			for (int i = 0; i < Host.tbTopicDetail.Count; i++)
			{
				Host.tbTopicDetail.Index = i;
				if (Host.tbTopicDetail.GetString((int)TabTopicDetail.EField.TopicIndex) == TopicIndex)
				{
					string Index = Host.tbTopicDetail.GetString((int)TabTopicDetail.EField.VerseIndex);
					// Seeding prev_index with the first index makes the first verse compare equal
					// rather than consecutive, so it always opens a new entry.
					if (prev_index == StringTable.GetText202()) { prev_index = Index; }
					// The first two index characters, parsed as a number, choose the New or Old
					// Testament version table by comparing against NewTestament_Start.
					if (Convert.ToInt32(Index.Substring(0, 2)) >= Host.NewTestament_Start) { Host.tbVersion = Host.tbVersionNT; } else { Host.tbVersion = Host.tbVersionOT; }
					Host.tbVersion.Pk.Lookup(Index);
					string Text = Host.tbVersion.GetString((int)TabVersion.EField.Scripture);
					Text = Text.Replace(StringTable.GetText288(), StringTable.GetText202()); Text = Text.Replace(StringTable.GetText289(), StringTable.GetText202()); // remove hilite
					string Data = StringTable.GetText403() + Index + StringTable.GetText404() + (Convert.ToInt32(Index.Substring(5, 3)) + 1).ToString() + StringTable.GetText280() + Text + StringTable.GetText280();
					bool Ranged = false;
					// A verse continues the run only when its first five characters match the
					// previous index and its three-digit verse number (characters 5–7) is exactly
					// one higher. Example: …004 then …005 gives cnt 1.
					if (Index.Substring(0, 5) == prev_index.Substring(0, 5))
					{
						int vs = Convert.ToInt32(Index.Substring(5, 3));
						int vs_prev = Convert.ToInt32(prev_index.Substring(5, 3));
						if (vs == vs_prev + 1) { Ranged = true; cnt++; }
					}
					if (!Ranged)
					{
						cnt = 0;
						Verses.Pk.Data_Add();
						Verses.SetString((int)TabTopicDetailPrint.EField.VerseStart, Index);
						Verses.SetString((int)TabTopicDetailPrint.EField.Text, Data);
					}
					else
					{
						// The first verse plus up to five more are appended in full. The seventh
						// in a run adds the GetText405 text once, and any later verses only move
						// VerseEnd.
						if (cnt <= 5)
						{
							Verses.SetString((int)TabTopicDetailPrint.EField.Text, Verses.GetString((int)TabTopicDetailPrint.EField.Text) + StringTable.GetText3() + Data);
						}
						else if (cnt == 6)
						{
							Verses.SetString((int)TabTopicDetailPrint.EField.Text, Verses.GetString((int)TabTopicDetailPrint.EField.Text) + StringTable.GetText405());
						}
						Verses.SetString((int)TabTopicDetailPrint.EField.VerseEnd, Index); // Last in Range
					}
					prev_index = Index;
				}
			}
			Host.tbVersion = tab_tmp_vers;
			Host.tbVersion.Index = tab_index;
			for (int i = 0; i < Verses.Count; i++)
			{
				Verses.Index = i;
				html.Bold();
				string Index = Verses.GetString((int)TabTopicDetailPrint.EField.VerseStart);
				Ht.Append(html.Text(Host.c_Books.GetBookVerseAbbrev(Index)));
				// A stored VerseEnd marks a range, shown after GetText396 as its verse number plus
				// one.
				if (Verses.GetString((int)TabTopicDetailPrint.EField.VerseEnd) != StringTable.GetText202())
				{
					html.Bold();
					Ht.Append(html.Text(StringTable.GetText396() + (Convert.ToInt32(Verses.GetString((int)TabTopicDetailPrint.EField.VerseEnd).Substring(5, 3)) + 1).ToString(StringTable.GetText202()))); // Marking as a range
				}
				Ht.Append(StringTable.GetText228());
				string data = Verses.GetString((int)TabTopicDetailPrint.EField.Text) + StringTable.GetText340();
				data = data.Replace(StringTable.GetText288(), StringTable.GetText202()); data = data.Replace(StringTable.GetText289(), StringTable.GetText202()); // remove hilite
				Ht.Append(data);
				Ht.Append(StringTable.GetText340());
			}
			return Ht.ToString();
		} // LoadTopicReferences - by topic
		//****************************************************************************
		// Load Topics - by verse
		//****************************************************************************
		internal string LoadTopics(string VerseIndex)
		{
			var Ht = new StringBuilder();
			var html = new HtmlBuilder();
			Ht.Append(html.Header_HTML(false, Host.c_settings.Font_Size));
			// Lists the topics tagged on one verse, grouped under book headings. Each topic
			// becomes a link carrying its Index.
			Topic_FirstIndex = StringTable.GetText202();
			Ht.Append(Host.c_Examine.GetAnlyHeader(html, VerseIndex));
			// The left and right links are left out when the verse's first eight characters equal
			// GetText335 or GetText337 respectively.
			if (VerseIndex.Substring(0, 8) != StringTable.GetText335()) { Ht.Append(html.AddLeftLink(StringTable.GetText336() + VerseIndex.Substring(0, 8))); }
			if (VerseIndex.Substring(0, 8) != StringTable.GetText337()) { Ht.Append(html.AddRightLink(StringTable.GetText338() + VerseIndex.Substring(0, 8))); }
			html.Bold();
			Ht.Append(StringTable.GetText228());
			string curr_bk = StringTable.GetText202();
			string prev_topic = StringTable.GetText202();
			var topics = new TabTopicSorted();
			// The detail table is scanned in full because only master, text and books get a lookup
			// sort in LoadTopicTables.
			for (int i = 0; i < Host.tbTopicDetail.Count; i++)
			{
				Host.tbTopicDetail.Index = i;
				if (Host.tbTopicDetail.GetString((int)TabTopicDetail.EField.VerseIndex) == VerseIndex)
				{
					if (Host.tbTopicMaster.Pk.Lookup(Host.tbTopicDetail.GetString((int)TabTopicDetail.EField.TopicIndex)))
					{
						// Only a topic equal to the one just added is dropped. The same topic
						// appearing again after a different one is added again.
						if (Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic) != prev_topic) // Dont repeat the same entry
						{
							prev_topic = Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic);
							topics.Pk.Data_Add();
							topics.SetString((int)TabTopicSorted.EField.Topic, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Topic));
							topics.SetString((int)TabTopicSorted.EField.Index, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Index));
							topics.SetString((int)TabTopicSorted.EField.Verses, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Verses));
							topics.SetString((int)TabTopicSorted.EField.Book_Index, Host.tbTopicMaster.GetString((int)TabTopicMaster.EField.Book_Index));
							// Weight is parsed and reformatted with the GetText9 format before
							// being stored as text, so the text sort below orders it consistently.
							topics.SetString((int)TabTopicSorted.EField.Weight, Convert.ToInt32(Host.tbTopicDetail.GetString((int)TabTopicDetail.EField.Weight)).ToString(StringTable.GetText9()));
						}
					}
				}
			}
			// Sorts by Book_Index and then Weight. The loop below walks the sorted rows from last
			// to first.
			topics.Pk.Sort_Initialize(); topics.Pk.Sort_AddField((int)TabTopicSorted.EField.Book_Index, 20); topics.Pk.Sort_AddField((int)TabTopicSorted.EField.Weight, 20); topics.Pk.Sort_Sort();
			int tcount = 0;
			for (int i = topics.Count - 1; i >= 0; i--)
			{
				topics.Index = i;
				// A book heading is written each time Book_Index changes from the previous row. It
				// is taken from every matching topic book row.
				if (topics.GetString((int)TabTopicSorted.EField.Book_Index) != curr_bk)
				{
					for (int j = 0; j < Host.tbTopicBooks.Count; j++)
					{
						Host.tbTopicBooks.Index = j;
						if (Host.tbTopicBooks.GetString((int)TabTopicBooks.EField.Book) == topics.GetString((int)TabTopicSorted.EField.Book_Index))
						{
							// The separator before a heading is written only once a topic has been
							// emitted, so the first heading has none in front of it.
							if (tcount > 0) { Ht.Append(StringTable.GetText340()); }
							html.BoldUnderline();
							Ht.Append(html.Text(Host.tbTopicBooks.GetString((int)TabTopicBooks.EField.Short_Desc)));
							Ht.Append(StringTable.GetText340());
						}
					}
					curr_bk = topics.GetString((int)TabTopicSorted.EField.Book_Index);
				}
				// Records the first topic written, which is the last row in sort order.
				if (Topic_FirstIndex == StringTable.GetText202()) { Topic_FirstIndex = topics.GetString((int)TabTopicSorted.EField.Index); }
				tcount++;
				Ht.Append('\n'); Ht.Append(html.LinkStart(StringTable.GetText406(), topics.GetString((int)TabTopicSorted.EField.Index)));
				Ht.Append(topics.GetString((int)TabTopicSorted.EField.Topic) + StringTable.GetText297() + topics.GetString((int)TabTopicSorted.EField.Verses) + StringTable.GetText407());
				Ht.Append(html.LinkEndNoSpace());
			}
			return Ht.ToString();
		} // LoadTopics
		//****************************************************************************
		// Load Topic Tables
		//****************************************************************************
		internal void LoadTopicTables()
		{
			// Replaces all four topic tables even when the file is missing, so a missing file
			// leaves empty tables rather than the earlier data.
			var tb_merge = new Tb_Merge();
			// Load Topic dB
			Host.tbTopicBooks = new TabTopicBooks();
			Host.tbTopicMaster = new TabTopicMaster();
			Host.tbTopicDetail = new TabTopicDetail();
			Host.tbTopicText = new TabTopicText();
			tb_merge.Pk.Db_PathName = Host.c_Vars.PathName;
			tb_merge.Pk.Db_FileName = Host.c_Vars.FileName_Topics;
			// The full path is built from PathName, GetText283 and FileName_Topics. The same path
			// and file name are given to tb_merge just above.
			if (File.Exists(Host.c_Vars.PathName + StringTable.GetText283() + Host.c_Vars.FileName_Topics))
			{
				tb_merge.Pk.Db_ReadMerge(Host.tbTopicBooks);
				tb_merge.Pk.Db_ReadMerge(Host.tbTopicMaster);
				tb_merge.Pk.Db_ReadMerge(Host.tbTopicDetail);
				tb_merge.Pk.Db_ReadMerge(Host.tbTopicText);
				// Master, text and books are sorted on their key fields with lookup enabled. The
				// Pk.Lookup calls in the other methods use these sorts, while the detail table is
				// left in file order.
				Host.tbTopicMaster.Pk.Sort_Initialize(); Host.tbTopicMaster.Pk.Sort_AddField((int)TabTopicMaster.EField.Index); Host.tbTopicMaster.Pk.Sort_SetLookup(true); Host.tbTopicMaster.Pk.Sort_Sort();
				Host.tbTopicText.Pk.Sort_Initialize(); Host.tbTopicText.Pk.Sort_AddField((int)TabTopicText.EField.Topic_Index); Host.tbTopicText.Pk.Sort_SetLookup(true); Host.tbTopicText.Pk.Sort_Sort();
				Host.tbTopicBooks.Pk.Sort_Initialize(); Host.tbTopicBooks.Pk.Sort_AddField((int)TabTopicBooks.EField.Book); Host.tbTopicBooks.Pk.Sort_SetLookup(true); Host.tbTopicBooks.Pk.Sort_Sort();
			}
		} // LoadTopicTables
	} // class Topics
} // namespace ElreRen
