using System.Windows.Forms;
using PerkDb;
using Xunit;

namespace PerkDb.Tests
{
    // Runs under Xvfb: the ListView is a real control.
    public class ListViewTests
    {
        static ListView NewList()
        {
            var form = new Form();
            var lvw = new ListView { View = View.Details };
            form.Controls.Add(lvw);
            form.Show();
            return lvw;
        }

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
            Assert.Equal(2, t.ListView.GetSelectedIndexes(Perk_Vars.EListview_Selection_Type.Single_Selection));
            t.Index = 1;
            Assert.Same(lvw.Items[1], t.ListView.GetItemAtIndex);
            Assert.True(t.ListView.CheckExists());
        }

        [Fact]
        public void FindGivesTheRecordAndIgnoresCaseOnlyWhenAsked()
        {
            var lvw = NewList();
            var t = Shown(lvw, "Ann", "Bob", "Cy");
            int name = (int)People.EField.Name;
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
            Assert.Equal(1, t.ListView.FindIndex(other, (int)People.EField.Name, "Eve"));
        }

        [Fact]
        public void MaxRecordsCapsTheRowsShown()
        {
            var lvw = NewList();
            var t = TableTests.Fill("Ann", "Bob", "Cy");
            t.ListView.MyListview = lvw;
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
            t.ListView.SortExternalListview(lvw, new ColumnClickEventArgs(1));
            Assert.Equal("x", lvw.Items[0].SubItems[1].Text);
            t.ListView.SortExternalListview(lvw, new ColumnClickEventArgs(1));
            Assert.Equal("z", lvw.Items[0].SubItems[1].Text);
        }
    }
}
