using System.Collections.Generic;

namespace ElreRen
{
  /// <summary>
  /// The 5-character Strong's numbers that SkipCommonWords steps over. The list is not part of the
  /// sources, so it starts empty.
  /// </summary>
  static class C_commonWords
  {
    internal static List<string> commonwords = new List<string>();
  }
}
