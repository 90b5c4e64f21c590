using ha;
using System.IO;

namespace EvvoVo
{
    class C_Startup
    {
        private readonly FrmMain frm;

        public C_Startup(FrmMain fm)
        {
            frm = fm;

            //----------------------
            // Programmers' Info
            //----------------------
            // The writable folder holds the activation file, settings, bookmarks, history and
            // layout; nothing else creates it before the first save.
            Directory.CreateDirectory(frm.c_Globals.Path_Name_Writable);
            fm.c_Extras.tbActivate = new TabActivate();
            // These settings must be set before the existence check, because the path it tests is
            // built from them.
            fm.c_Extras.tbActivate.Pk.Db_UseCompression = true;
            fm.c_Extras.tbActivate.Pk.Db_PathName = frm.c_Globals.Path_Name_Writable;
            fm.c_Extras.tbActivate.Pk.Db_FileName = frm.c_Globals.Filename_Activate;
            // The data is read only if the file exists. On a first run it is absent and tbActivate
            // keeps its defaults. This runs in the constructor, before Initialize.
            if (File.Exists(fm.c_Extras.tbActivate.Pk.Db_PathName + hk.G() + fm.c_Extras.tbActivate.Pk.Db_FileName))
            {
                fm.c_Extras.tbActivate.Pk.Db_Read(false);
            }
        }

        public void Initialize()
        {
            LoadBible();
        }



        /// <summary>
        /// Makes the library ready while the wait notice shows, then shows the verse saved at the
        /// last close, or the first verse.
        /// </summary>
        private void LoadBible()
        {
            frmWait wait = new frmWait();
            wait.Show();
            wait.Refresh();
            try
            {
                frm.c_ihv.LoadVersionStartup();
                frm.c_ihv.LoadVersionStartup();
                frm.c_ihv.LoadHeadings();
                frm.c_ihv.LoadTopicTables();
                frm.c_ihv.Bg_Files_Loaded = true;

                string verse = frm.c_ihv.c_settings.Verse_Active;
                // The key of the first verse: book, chapter and verse index 0, formatted as
                // Ctl_Navigate builds keys.
                if (verse.Length < 8)
                    verse = 0.ToString(hk.v()) + 0.ToString(hk.Y()) + 0.ToString(hk.Y());
                frm.c_ihv.CurrVerse = verse;
                frm.c_ihv.SetTables(verse);
                // Without Bible data there is no chapter to show.
                if (frm.c_ihv.tbVersion.Count > 0)
                    frm.ctlVerse.LoadChapterNavigate(verse);
            }
            finally
            {
                wait.Close();
            }
        }





    }
}
