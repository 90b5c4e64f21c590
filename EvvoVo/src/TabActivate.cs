/*
 * Names the variables of an activation record and registers them, together with the EField enum,
 * with the PerkDb.Perk base in fml_Semi format when it is constructed.
 */
using PerkDb;

namespace EvvoVo
{
    public class TabActivate : PerkDb.Perk
    {
        public enum EVars
        {
            Kill_Date,
            Activated,
            Activated_Date,
            Activated_Name,
            Activated_Key,
            Activated_Email
        }

        internal enum EField
        {
            placeholder
        }

        

        public TabActivate() : base()
        {
            PerkDb.Perk.Initialize(this, typeof(EVars), typeof(EField), PerkDb.Perk.DbFormat.fml_Semi);

        }

    }
}
