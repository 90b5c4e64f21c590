/*
 * Defines the People and Visitors tables used across these tests, plus the Fill helper the other
 * test classes build on. It tests row editing, deleting and reindexing, user variables, copying
 * fields by name, fixed-text sorting and duplicate field names.
 */
using System;
using PerkDb;
using Xunit;

namespace PerkDb.Tests
{
    // A table defined from two enums, the way every table class of the program is defined.
    public class People : Perk
    {
        public enum EVars { Owner, Version }
        public enum EField { Name, Town, Age }
        /// <summary>
        /// EVars gives the user variable slots (0 and 1) and EField the field order that sets each
        /// field's index.
        /// </summary>
        public People() { Initialize(this, typeof(EVars), typeof(EField), DbFormat.TAB); }
    }

    public class Visitors : Perk
    {
        public enum EField { Age, Name, Note }
        /// <summary>
        /// Passing null for the variables enum gives Visitors no user variables; its fields share
        /// names with People in a different order.
        /// </summary>
        public Visitors() { Initialize(this, null, typeof(EField), DbFormat.TAB); }
    }

    public class TableTests
    {
        /// <summary>
        /// Data_Add makes the new row current, so the two SetString calls write to it; Town becomes
        /// name + " town" and Age stays blank. No names gives an empty table.
        /// </summary>
        internal static People Fill(params string[] names)
        {
            var t = new People();
            foreach (var n in names)
            {
                t.Pk.Data_Add();
                t.SetString((int)People.EField.Name, n);
                t.SetString((int)People.EField.Town, n + " town");
            }
            return t;
        }

        [Fact]
        public void RowsAreAddedReadChangedDeletedAndReindexed()
        {
            var t = Fill("Ann", "Bob", "Cy");
            Assert.Equal(3, t.Count);
            t.Index = 1;
            Assert.Equal("Bob", t.GetString((int)People.EField.Name));
            t.SetString((int)People.EField.Age, "40");
            // Moving away and back shows the value was stored in the row itself.
            t.Index = 0;
            t.Index = 1;
            Assert.Equal("40", t.GetString((int)People.EField.Age));

            // Deleting only marks the row; Count stays 3 until Data_ReIndex drops it. Data_ReIndex
            // then resets Index to -1 and moves "Cy" from 2 to 1.
            t.Pk.Data_DeleteAtIndex();
            Assert.Equal(3, t.Count);
            t.Index = 2;
            t.Pk.Data_ReIndex();
            Assert.Equal(2, t.Count);
            Assert.Equal(-1, t.Index);
            t.Index = 1;
            Assert.Equal("Cy", t.GetString((int)People.EField.Name));
        }

        [Fact]
        public void UserVariablesKeepTheirValues()
        {
            var t = new People();
            // A variable never set reads as "".
            Assert.Equal("", t.Pk.GetUserVariable((int)People.EVars.Version));
            t.Pk.SetUserVariable((int)People.EVars.Version, "7");
            t.Pk.SetUserVariable((int)People.EVars.Owner, "me");
            Assert.Equal("7", t.Pk.GetUserVariable((int)People.EVars.Version));
            Assert.Equal("me", t.Pk.GetUserVariable((int)People.EVars.Owner));
            // EVars has only slots 0 and 1, so slot 2 throws.
            Assert.Throws<Exception>(() => t.Pk.SetUserVariable(2, "x"));
        }

        [Fact]
        public void FieldsAreCopiedByNameBetweenTables()
        {
            var from = Fill("Ann");
            from.SetString((int)People.EField.Age, "31");
            var to = new Visitors();
            to.Pk.Data_Add();
            // Fields match by name, not position: Age and Name are filled, and Note has no source,
            // so it stays "".
            to.Pk.Data_CopyFieldsSameName(from);
            Assert.Equal("Ann", to.GetString((int)Visitors.EField.Name));
            Assert.Equal("31", to.GetString((int)Visitors.EField.Age));
            Assert.Equal("", to.GetString((int)Visitors.EField.Note));

            // A source with fewer fields, named as the first ones here, gives the fields it has.
            var name = new Perk();
            name.Pk.Setup_AddField("Name");
            name.Pk.Setup_Close();
            name.Pk.Data_Add();
            name.SetString(0, "Bo");
            var people = Fill("Cy", "Dan");
            people.Index = 0;
            people.Pk.Data_CopyFieldsSameName(name);
            Assert.Equal("Bo", people.GetString((int)People.EField.Name));
            Assert.Equal("Cy town", people.GetString((int)People.EField.Town));

            // The Std copy fills the Std row and leaves the current row where it was.
            from.Std_Index = 0;
            people.Std_Index = 1;
            people.Pk.Data_Std_CopyFieldsSameName(from);
            Assert.Equal("Bo", people.GetString((int)People.EField.Name));
            people.Index = 1;
            Assert.Equal("Ann", people.GetString((int)People.EField.Name));
            Assert.Equal("31", people.GetString((int)People.EField.Age));
        }

        [Fact]
        public void FixedTextSortIsLookedUpAndRefusesAValueWiderThanItsField()
        {
            var t = Fill("Cy", "Ann", "Bob");
            t.Pk.Sort_Initialize();
            // Width 3 fits every name here ("Cy", "Ann", "Bob").
            t.Pk.Sort_AddField((int)People.EField.Name, 3);
            t.Pk.Sort_IsFixedText = true;
            t.Pk.Sort_SetLookup(true);
            Assert.True(t.Pk.Sort_Sort());
            Assert.True(t.Pk.Lookup("Bob"));
            Assert.Equal("Bob town", t.GetString((int)People.EField.Town));

            // Clearing the rows leaves Lookup nothing to find.
            t.Pk.Data_ClearDataOnly();
            Assert.False(t.Pk.Lookup("Bob"));

            t.Pk.Data_Add();
            // "Dora" has four characters, one more than the fixed width of 3.
            t.SetString((int)People.EField.Name, "Dora");
            t.Pk.Sort_Initialize();
            t.Pk.Sort_AddField((int)People.EField.Name, 3);
            t.Pk.Sort_IsFixedText = true;
            // The sort refuses the too-wide value and the single row stays in the table.
            Assert.False(t.Pk.Sort_Sort());
            Assert.Single(t.DataHolder);
        }

        [Fact]
        public void DuplicateFieldNamesAreRefusedIgnoringCase()
        {
            var t = new Perk();
            t.Pk.Setup_AddField("Name");
            // "NAME" clashes with "Name" because field names are compared ignoring case.
            Assert.Throws<InvalidOperationException>(() => t.Pk.Setup_AddField("NAME"));
        }
    }
}
