namespace M2
{
  /// <summary>
  /// Three-character link codes that Words writes in front of a link's argument.
  /// </summary>
  public static class nav
  {
    public const string NCSCRIPTURE = "scr";
    public const string NCSTRONGS = "str";
    public const string NCEXAMINE = "exa";
    public const string NCEXAMINEVERSE = "exv";
    public const string NCEXAMINENEXT = "exn";
    public const string NCTRANSLATEDAS = "tra";
  }
}
