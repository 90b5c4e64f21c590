/*
 * Perk table of Book, Short_Desc and Long_Desc fields, initialized in the constructor with
 * DbFormat.Normal.
 */
using PerkDb;

namespace ElreRen
{
  class TabTopicBooks : Perk
  {
    internal enum EVars { none }
    internal enum EField { Book, Short_Desc, Long_Desc }

    public TabTopicBooks ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
