/*
 * Writes People tables into a fresh temporary folder and reads them back into new instances. The
 * tests check rows, user variables, saved sort lookups, the record limit, merged files and how
 * failed writes and reads behave. Folder gives each test its own directory. Place must run on both
 * the writing and the reading table before Db_Write or Db_Read, so that both point at the same
 * file with the same compression setting.
 */
using System.IO;
using PerkDb;
using Xunit;

namespace PerkDb.Tests
{
    public class FileTests
    {
        /// <summary>
        /// A random name under the temp path keeps tests from sharing files; the folder is left
        /// behind after the test.
        /// </summary>
        static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Each test passes the same compression value to the writer and the reader.
        /// </summary>
        static void Place(Perk t, string dir, bool compressed)
        {
            t.Pk.Db_UseCompression = compressed;
            t.Pk.Db_PathName = dir;
            t.Pk.Db_FileName = "people.dat";
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void WrittenTableReadsBackTheSameRowsAndVariables(bool compressed)
        {
            string dir = Folder();
            // A blank name and a quoted name test round-tripping; the blank name still gets the
            // Town " town", which is checked after the read.
            var t = TableTests.Fill("", "'Bob'", "Cy");
            // SetString writes the current row, so row 0 must be selected first.
            t.Index = 0;
            t.SetString((int)People.EField.Age, "40");
            t.Pk.SetUserVariable((int)People.EVars.Version, "7");
            Place(t, dir, compressed);
            // Db_Write returns 0 when it succeeds.
            Assert.Equal(0, t.Pk.Db_Write());

            var back = new People();
            Place(back, dir, compressed);
            // Db_Read returns the number of rows it read, here all three.
            Assert.Equal(3, back.Pk.Db_Read(false));
            Assert.Equal("7", back.Pk.GetUserVariable((int)People.EVars.Version));
            back.Index = 0;
            Assert.Equal("", back.GetString((int)People.EField.Name));
            Assert.Equal(" town", back.GetString((int)People.EField.Town));
            Assert.Equal("40", back.GetString((int)People.EField.Age));
            back.Index = 1;
            Assert.Equal("'Bob'", back.GetString((int)People.EField.Name));
        }

        [Fact]
        public void SortedTableIsFoundByItsKeyBeforeAndAfterItIsSaved()
        {
            string dir = Folder();
            var t = TableTests.Fill("Cy", "Ann", "Bob");
            // Sort on Name with width 10 and lookup enabled; after Sort_Sort, Lookup moves the
            // current row to the match, so GetString reads that row.
            t.Pk.Sort_Initialize();
            t.Pk.Sort_AddField((int)People.EField.Name, 10);
            t.Pk.Sort_SetLookup(true);
            Assert.True(t.Pk.Sort_Sort());
            Assert.True(t.Pk.Lookup("Bob"));
            Assert.Equal("Bob town", t.GetString((int)People.EField.Town));
            Assert.False(t.Pk.Lookup("Dan"));
            Place(t, dir, true);
            t.Pk.Db_Write();

            var back = new People();
            Place(back, dir, true);
            // The read-back table gets no new sort setup, yet the test expects Lookup to find
            // "Ann" after Db_Read(true).
            back.Pk.Db_Read(true);
            Assert.True(back.Pk.Lookup("Ann"));
            Assert.Equal("Ann town", back.GetString((int)People.EField.Town));
        }

        [Fact]
        public void FailedWriteKeepsThePreviousFile()
        {
            string dir = Folder();
            var t = TableTests.Fill("Ann");
            Place(t, dir, true);
            t.Pk.Db_Write();
            // A one-field TEXT table is written to the same path, and that write returns -1.
            var text = new Perk();
            text.Pk.Setup_AddField("Name");
            text.Pk.Setup_Close();
            text.Pk.Db_DBFormat = Perk.DbFormat.TEXT;
            Place(text, dir, true);
            text.Pk.Data_Add();
            Assert.Equal(-1, text.Pk.Db_Write());

            var back = new People();
            Place(back, dir, true);
            // Reading still gives the one row written earlier, so the failed write left the old
            // file as it was.
            Assert.Equal(1, back.Pk.Db_Read(false));
        }

        [Fact]
        public void ReadStopsAtTheRecordLimit()
        {
            string dir = Folder();
            var t = TableTests.Fill("Ann", "Bob", "Cy");
            Place(t, dir, true);
            t.Pk.Db_Write();

            var back = new People();
            Place(back, dir, true);
            // The file holds three rows; the limit stops the read at two.
            back.Pk.Db_ReadMaxRecords = 2;
            Assert.Equal(2, back.Pk.Db_Read(false));
        }

        [Fact]
        public void MergedTablesReadBackPastARowWithNoFields()
        {
            string dir = Folder();
            var first = TableTests.Fill("Ann");
            // An empty ArrayList is a row with no fields, placed between "Ann" and the new last
            // row "Cy".
            first.DataHolder.Add(new System.Collections.ArrayList());
            first.Pk.Data_Add();
            first.SetString((int)People.EField.Name, "Cy");
            var prime = new People();
            prime.Pk.Db_DBFormat = Perk.DbFormat.TAB_V1;
            Place(prime, dir, true);
            // Both tables go into one file in turn, and Db_WriteMergeClose ends it; the writer and
            // reader both use TAB_V1.
            prime.Pk.Db_WriteMerged(first);
            prime.Pk.Db_WriteMerged(TableTests.Fill("Bob"));
            prime.Pk.Db_WriteMergeClose();

            var reader = new People();
            reader.Pk.Db_DBFormat = Perk.DbFormat.TAB_V1;
            Place(reader, dir, true);
            var a = new People();
            var b = new People();
            // Db_ReadMerge fills tables in the order they were written: a gets the first table, b
            // the second.
            reader.Pk.Db_ReadMerge(a);
            reader.Pk.Db_ReadMerge(b);
            reader.Pk.Db_ReadMergeClose();
            // Finding "Cy" in a's last row shows the read went on past the fieldless row.
            a.Index = a.Count - 1;
            Assert.Equal("Cy", a.GetString((int)People.EField.Name));
            b.Index = 0;
            Assert.Equal("Bob", b.GetString((int)People.EField.Name));
        }

        [Fact]
        public void FailedReadsReleaseTheFileAndAreReported()
        {
            string dir = Folder();
            string file = Path.Combine(dir, "people.dat");
            // An empty file, read with Db_SkipFieldNotExist off, yields 0 rows rather than an
            // error.
            File.WriteAllText(file, "");
            var t = new People();
            t.Pk.Db_DBFormat = Perk.DbFormat.TAB_V1;
            t.Pk.Db_SkipFieldNotExist = false;
            Place(t, dir, false);
            Assert.Equal(0, t.Pk.Db_Read(false));
            // Opening with FileShare.None checks that the read let go of the file.
            File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();

            // Assert.Throws needs exactly System.Exception, not a subclass.
            Assert.Throws<System.Exception>(() => t.Pk.Db_ReadAppended());
        }
    }
}
