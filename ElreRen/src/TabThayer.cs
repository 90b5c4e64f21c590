/*
 * Perk table of Text and Strong_Number fields, initialized with no variables enum.
 */
using PerkDb;

namespace ElreRen
{
  public class TabThayer : Perk
  {
    internal enum EField { Text, Strong_Number }

    public TabThayer ()
    {
      Initialize (this, null, typeof (EField), DbFormat.Normal);
    }
  }
}
