namespace ElreRen
{
  /// <summary>
  /// Paths and file names the tables read. The data and settings folders are set by BibleStore;
  /// the Bible tables' own file names come from the string table.
  /// </summary>
  class Vars
  {
    internal string PathName;
    internal string PathNameSettings;
    internal string CurrentVersion;
    internal string FileName_Settings = "Settings.dat";
    internal string FileName_Bookmarks = "Bookmarks.dat";
    internal string FileName_History = "History.dat";
    internal string FileName_Topics = "Topics.dat";
    internal string FileName_Words_KJV = "Words_KJV.dat";
  }
}
