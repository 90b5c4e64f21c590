/*
 * Perk table with Book_Index, Index, Topic and Verses fields, set up by Initialize in the
 * constructor.
 */
using PerkDb;
using System;

namespace ElreRen
{
  class TabTopicMaster : Perk
  {
    internal enum EVars { none }
    internal enum EField { Book_Index, Index, Topic, Verses }

    public TabTopicMaster ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
