/*
 * Perk table with VerseIndex, TopicIndex and Weight fields, set up by Initialize in the
 * constructor.
 */
using PerkDb;

namespace ElreRen
{
  class TabTopicDetail : Perk
  {
    internal enum EVars { none }
    internal enum EField { VerseIndex, TopicIndex, Weight }

    public TabTopicDetail ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
