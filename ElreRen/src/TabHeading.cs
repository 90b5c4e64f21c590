/*
 * Defines a Perk table with Verse and Heading fields, set up in the constructor.
 */
using PerkDb;

namespace ElreRen
{
  public class TabHeading : Perk
  {
    internal enum EVars { none }
    internal enum EField { Verse, Heading }

    public TabHeading ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
