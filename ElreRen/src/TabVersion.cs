/*
 * Perk table with Chapter_Index and Scripture fields and five public variables; the constructor
 * passes both enum types to Initialize.
 */
using PerkDb;

namespace ElreRen
{
  public class TabVersion : Perk
  {
    //0 Version_Name
    //1 Version_Abbreviation
    //2 Version_Footer
    //3 CopyRight
    //4 CopyRight_Details
    public enum EVars { Version_Name, Version_Abbreviation, Version_Footer, CopyRight, CopyRight_Details }
    internal enum EField { Chapter_Index, Scripture }

    public TabVersion ()
    {
      Initialize (this, typeof (EVars), typeof (EField), DbFormat.Normal);
    }
  }
}
