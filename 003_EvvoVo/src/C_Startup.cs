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



        private void LoadBible()
        {


        }





    }
}
