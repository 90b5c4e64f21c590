/*
 * Applies a shared table setup to a Perk: variable record format, field skipping enabled, then
 * Setup_Close.
 */
using PerkDb;
using System;

namespace ElreRen
{
    public class Setup
    {
        public void PerkConstructor(Perk pk, Enum EField)
        {
            pk.Pk.Db_DBFormat = Perk.DbFormat.Variable;
            pk.Pk.Db_SkipFieldNotExist = true;
            pk.Pk.Setup_Close();
         }

    }
}
