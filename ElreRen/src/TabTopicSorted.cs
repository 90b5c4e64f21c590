/*
 * Perk table with Book_Index, Index, Topic, Weight and Verses fields, initialized in the
 * constructor.
 */
using PerkDb;
using System;

namespace ElreRen
{
  class TabTopicSorted : Perk
  {
    internal enum EVars { none }
    internal enum EField { Book_Index, Index, Topic, Weight, Verses }

    public TabTopicSorted ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
