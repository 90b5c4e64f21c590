/*
 * Binds People tables to real WinForms ListViews and checks loading, selection, find, row caps,
 * column sorting, recovery after stopped or failed loads, and single-row update and delete. Each
 * list sits on a shown form. Items follow record order, and each subitem sits at its field's
 * index, so EField values index SubItems.
 */
using System.Linq;
using System.Windows.Forms;
using PerkDb;
using Xunit;

namespace PerkDb.Tests
{
    // Runs under Xvfb: the ListView is a real control.
    public class ListViewTests
    {
        /// <summary>
        /// OnColumnClick is protected; this subclass raises it so a test can sort by column as a
        /// user click would.
        /// </summary>
        class ClickList : ListView
        {
            public void ClickColumn(int column) { OnColumnClick(new ColumnClickEventArgs(column)); }
        }

        /// <summary>
        /// Showing the form creates the control's handle; the form is never closed.
        /// </summary>
        static ClickList NewList()
        {
            var form = new Form();
            var lvw = new ClickList { View = View.Details };
            form.Controls.Add(lvw);
            form.Show();
            return lvw;
        }

        /// <summary>
        /// Fills a table with the given names, binds it to the list and loads every record.
        /// </summary>
        static People Shown(ListView lvw, params string[] names)
        {
            var t = TableTests.Fill(names);
            t.ListView.MyListview = lvw;
            t.ListView.Load();
            return t;
        }

        [Fact]
        public void TableFillsTheListAndTheSelectionNamesTheRecord()
        {
            var lvw = NewList();
            var t = Shown(lvw, "Ann", "Bob", "Cy");
            Assert.Equal(3, lvw.Items.Count);
            Assert.Equal("Bob", lvw.Items[1].SubItems[(int)People.EField.Name].Text);

            lvw.Items[2].Selected = true;
            // With Single_Selection the call returns the record index of the selected item, here
            // 2.
            Assert.Equal(2, t.ListView.GetSelectedIndexes(Perk_Vars.EListview_Selection_Type.Single_Selection));
            t.Index = 1;
            // GetItemAtIndex returns the very ListViewItem for the current Index, not a copy.
            Assert.Same(lvw.Items[1], t.ListView.GetItemAtIndex);
            Assert.True(t.ListView.CheckExists());
        }

        [Fact]
        public void FindGivesTheRecordAndIgnoresCaseOnlyWhenAsked()
        {
            var lvw = NewList();
            var t = Shown(lvw, "Ann", "Bob", "Cy");
            int name = (int)People.EField.Name;
            // FindIndex returns the record index or -1; "bob" matches "Bob" only when the last
            // argument is true.
            Assert.Equal(2, t.ListView.FindIndex(name, "Cy", false));
            Assert.Equal(1, t.ListView.FindIndex(name, "bob", true));
            Assert.Equal(-1, t.ListView.FindIndex(name, "bob", false));
        }

        [Fact]
        public void FindInAnotherListSearchesThatList()
        {
            var own = NewList();
            var t = Shown(own, "Ann", "Bob", "Cy");
            var other = NewList();
            Shown(other, "Dee", "Eve");
            // "Eve" is the second item of the other list, so 1 comes back even though this table
            // holds no such name.
            Assert.Equal(1, t.ListView.FindIndex(other, (int)People.EField.Name, "Eve"));
        }

        [Fact]
        public void MaxRecordsCapsTheRowsShown()
        {
            var lvw = NewList();
            var t = TableTests.Fill("Ann", "Bob", "Cy");
            t.ListView.MyListview = lvw;
            // Three records, but MaxRecords stops the list at two items.
            t.ListView.Setup.MaxRecords = 2;
            t.ListView.Load();
            Assert.Equal(2, lvw.Items.Count);
        }

        [Fact]
        public void ExternalSortUsesTheClickedColumnAndToggles()
        {
            var lvw = NewList();
            lvw.Columns.Add("a");
            lvw.Columns.Add("b");
            lvw.Items.Add(new ListViewItem(new[] { "1", "y" }));
            lvw.Items.Add(new ListViewItem(new[] { "2", "x" }));
            lvw.Items.Add(new ListViewItem(new[] { "3", "z" }));
            var t = new People();
            // Neither list is bound to t. Column 1 holds y, x, z, so the first click sorts
            // ascending (x first) and a second click on the same column reverses it (z first).
            t.ListView.SortExternalListview(lvw, new ColumnClickEventArgs(1));
            Assert.Equal("x", lvw.Items[0].SubItems[1].Text);
            t.ListView.SortExternalListview(lvw, new ColumnClickEventArgs(1));
            Assert.Equal("z", lvw.Items[0].SubItems[1].Text);
        }

        [Fact]
        public void PagedKilledAndFailedLoadsLeaveTheNextLoadWorking()
        {
            var lvw = NewList();
            var t = TableTests.Fill("Ann", "Bob", "Cy");
            t.ListView.MyListview = lvw;
            // A paged load from 0 with room for five rows shows all three records.
            t.ListView.Load(0, 5);
            Assert.Equal(3, lvw.Items.Count);

            // A load run with Kill set must not stop the next full load, after Kill is cleared,
            // from showing all three rows.
            t.ListView.Kill = 1;
            t.ListView.Load();
            t.ListView.Kill = 0;
            t.ListView.Load();
            Assert.Equal(3, lvw.Items.Count);

            // A later page first: its record has no place in the new list's empty map.
            t.ListView.MyListview = lvw = NewList();
            Assert.ThrowsAny<System.ArgumentException>(() => t.ListView.Load(2, 1));
            // After the thrown ArgumentException, a full load into the same list still works.
            t.ListView.Load();
            Assert.Equal(3, lvw.Items.Count);
        }

        [Fact]
        public void UpdateAndDeleteLeaveOtherRowsWhenTheRecordHasNone()
        {
            var lvw = NewList();
            var t = TableTests.Fill("Ann", "", "Cy");
            t.SetString((int)People.EField.Age, "10");
            t.ListView.MyListview = lvw;
            // Records with a blank Name are not shown, so row 1 ("") gets no item.
            t.ListView.Setup.SkipFieldIsBlank = (int)People.EField.Name;
            t.ListView.Load();
            t.Index = 1;
            // With no item for record 1, update and delete return false and leave Ann and Cy in
            // place.
            Assert.False(t.ListView.UpdateItemAtIndex());
            Assert.False(t.ListView.DeleteItemAtIndex());
            Assert.Equal(new[] { "Ann", "Cy" }, lvw.Items.Cast<ListViewItem>().Select(r => r.Text));
        }

        [Fact]
        public void ColumnClickSortsByTheFieldTypeAndAddedRowsKeepThatSort()
        {
            var lvw = NewList();
            var t = TableTests.Fill("Ann", "Bob", "Cy");
            int age = (int)People.EField.Age;
            // Numeric type makes the column sort compare numbers. As text, descending order would
            // be 9, 10, 1.5; as numbers the first click gives 10, 9, 1.5.
            t.Pk.Setup_FieldType(age, Perk_Vars.EDataType.Numeric);
            string[] ages = { "9", "1.5", "10" };
            for (int i = 0; i < 3; i++) { t.Index = i; t.SetString(age, ages[i]); }
            t.ListView.MyListview = lvw;
            t.ListView.Load();
            lvw.ClickColumn(age);
            Assert.Equal(new[] { "10", "9", "1.5" }, lvw.Items.Cast<ListViewItem>().Select(r => r.SubItems[age].Text));

            // The new record with Age 2 is added after the sort; it lands between 9 and 1.5, so
            // added rows follow the active sort.
            t.Pk.Data_Add();
            t.SetString((int)People.EField.Name, "Dee");
            t.SetString(age, "2");
            t.ListView.AddFromPerk();
            t.ListView.AddFromPerkDisplay();
            Assert.Equal(new[] { "10", "9", "2", "1.5" }, lvw.Items.Cast<ListViewItem>().Select(r => r.SubItems[age].Text));
        }
    }
}
