/*
 * Defines a Perk table of word definitions whose field list is taken from EField: the constructor
 * adds one field per enum value in order, then sets the variable record format and closes setup.
 */
using System;

using PerkDb;

namespace ElreRen
{
    class TabDefintions : Perk
    {
        internal enum EField
        {
            Strong_Number = 0,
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

        public TabDefintions()
        {
            // Fields are added in enum order, so each (int)EField value matches a field slot;
            // inserting a member shifts the numbers of every later field.
            foreach (int EField_val in Enum.GetValues(typeof(EField)))
            {
                Pk.Setup_AddField(Enum.GetName(typeof(EField), EField_val));
            }
            Pk.Db_DBFormat = DbFormat.Variable;
            Pk.Db_SkipFieldNotExist  = true;
            Pk.Setup_Close();
        }

    }
}
