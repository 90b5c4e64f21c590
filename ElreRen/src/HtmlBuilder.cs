using System.Globalization;
using System.Text.RegularExpressions;

namespace ElreRen
{
  /// <summary>
  /// Builds the pages the panes show. Bold, BoldUnderline and ClassName set the format of the next
  /// Text call only. A link's href is its 3-character code followed by its argument, relative to
  /// the page's own address.
  /// </summary>
  public class HtmlBuilder
  {
    public string H_DETAILS = "details";
    public string H_DEFINITION = "definition";

    string NextClass;
    string NextOpen = "";
    string NextClose = "";

    /// <summary>
    /// Stored verse text for display: the << and >> quote marks become ". For plain text
    /// (search, compare, lists) markup is taken out as well.
    /// </summary>
    public static string FixFormatting (string text, bool plain)
    {
      text = text.Replace("<<", "\"").Replace(">>", "\"");
      if (plain) text = Regex.Replace(text, "<[^>]*>", "");
      return text;
    }

    /// <summary>
    /// Opens the page and its body, which Footer closes. Scripture pages use a serif font.
    /// </summary>
    public string Header_HTML (bool scripture, float fontSize)
    {
      return "<html><head><meta charset=\"utf-8\"><style>body{font-family:" + (scripture ? "serif" : "sans-serif") +
        ";font-size:" + fontSize.ToString(CultureInfo.InvariantCulture) + "pt}.details{font-size:smaller}.definition{font-size:larger}</style></head><body>";
    }

    public string Footer ()
    {
      return "</body></html>";
    }

    public void Bold ()
    {
      NextOpen = "<b>";
      NextClose = "</b>";
    }

    public void BoldUnderline ()
    {
      NextOpen = "<b><u>";
      NextClose = "</u></b>";
    }

    public string UnBold ()
    {
      NextOpen = "";
      NextClose = "";
      return "";
    }

    public void ClassName (string name)
    {
      NextClass = name;
    }

    public string Text (string text)
    {
      text = NextOpen + text + NextClose;
      if (NextClass != null) text = "<span class=\"" + NextClass + "\">" + text + "</span>";
      NextClass = null;
      UnBold();
      return text;
    }

    public string NewLine ()
    {
      return "<br>";
    }

    public string LineBreak ()
    {
      return "<br><br>";
    }

    public string LinkStart (string code, string target)
    {
      return "<a href=\"" + code + target + "\" style=\"color:inherit;text-decoration:none\">";
    }

    public string LinkStartColor (string code, string target)
    {
      return "<a href=\"" + code + target + "\">";
    }

    public string LinkEnd ()
    {
      return "</a> ";
    }

    public string LinkEndNoSpace ()
    {
      return "</a>";
    }

    public string AddLeftLink (string link)
    {
      return "<a href=\"" + link + "\" style=\"float:left\">&larr;</a>";
    }

    public string AddRightLink (string link)
    {
      return "<a href=\"" + link + "\" style=\"float:right\">&rarr;</a>";
    }

    public string ChapterFontBegin ()
    {
      return "<div class=\"chapter\">";
    }

    public string ChapterFontEnd ()
    {
      return "</div>";
    }

    public string TableEnd ()
    {
      return "</table>";
    }
  }
}
