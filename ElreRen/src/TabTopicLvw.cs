/*
 * Perk table with Topic, Book_Index, Book and Index fields, and a public EField enum.
 */
using PerkDb;
using System;

namespace ElreRen
{
  public class TabTopicLvw : Perk
  {
    public enum EField { Topic, Book_Index, Book, Index }
    internal enum EVars { none }

    public TabTopicLvw ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
