/*
 * Perk table with Topic_Index and Text fields, set up by Initialize in the constructor.
 */
using PerkDb;

namespace ElreRen
{
  class TabTopicText : Perk
  {
    internal enum EVars { none }
    internal enum EField { Topic_Index, Text }

    public TabTopicText ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
