using PerkDb;

namespace ElreRen
{
  /// <summary>
  /// One row per word of the text: Word_Index is the 8-character verse index plus the 3-digit word
  /// position ("000" is the first word), then the word and its Strong's number.
  /// </summary>
  class TabNative : Perk
  {
    internal enum EVars { none }
    internal enum EField { Word_Index, Word, Strong_Number }

    public TabNative ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
