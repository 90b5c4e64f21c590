using PerkDb;

namespace ElreRen
{
  public class TabStrongs : Perk
  {
    public enum EVars { Footer, Copyright }

    /// <summary>
    /// Members number from zero in declaration order, so reordering changes every value.
    /// </summary>
    public enum EField { Strong_Number, Native_English, Berean_Def, Strongs_Def, Pronounce, Thayer_Def, Native_Word, Roots, Orig_Strong, Occurs, NumVerses, TranslatedAs, Briggs_Def }

    // Span markup that Words puts around a word and its number: SPANSTYLE opens, ENDSPAN closes.
    public string SPANSTYLE = "<span style=\"color:gray\">";
    public string ENDSPAN = "</span>";

    public TabStrongs ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
