using System.Collections.Generic;

namespace ElreRen
{
  /// <summary>
  /// Back-history of definition pages: each entry is a page and its Strong's number, newest last.
  /// DefHistGet takes the page and DefStrongsGet the number of the newest entry.
  /// </summary>
  public class Nav_Helper
  {
    Stack<string> DefHtml = new Stack<string>();
    Stack<string> DefStrongs = new Stack<string>();

    internal Nav_Helper (BibleStore ih)
    {
    }

    internal void DefinitionHistAdd (string html, string strongs)
    {
      DefHtml.Push(html);
      DefStrongs.Push(strongs);
    }

    public int DefHistCount ()
    {
      return DefHtml.Count;
    }

    public string DefHistGet ()
    {
      return DefHtml.Pop();
    }

    public string DefStrongsGet ()
    {
      return DefStrongs.Pop();
    }
  }
}
