/*
 * Perk table with VerseStart, VerseEnd and Text fields, set up by Initialize in the constructor.
 */
using PerkDb;

namespace ElreRen
{
  class TabTopicDetailPrint : Perk
  {
    internal enum EVars { none }
    internal enum EField { VerseStart, VerseEnd, Text }

    public TabTopicDetailPrint ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
