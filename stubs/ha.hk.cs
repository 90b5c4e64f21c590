// Stand-in for the hidden-string store ha.hk (EvvoVo), which is not part of the sources.
// The real texts stay hidden: each method returns its own name as a placeholder, except a(),
// which returns String.Empty: Cls_Extras takes a stored activation that differs from a() as paid,
// and a fresh install stores an empty value, so any other value there would unlock the paid features;
// and except the few, commented, whose callers need a format, separator, folder suffix, start number,
// link code, or an address read through Cls_Extras.DeCryptit (its name in Base64).
// The code calls the store both as the global ha.hk and as EvvoVo.ha.hk; the second hands on to the first.
using System;

namespace ha
{
    internal abstract class hk
    {
        internal static string BX() { return "sst"; } // link code RequestHandler compares: Strong's link of the dictionary search (StringTable.GetText375, Csearch)
        internal static string BY() { return "top"; } // link code RequestHandler compares: topic link (StringTable.GetText406, Topics)
        internal static string BZ() { return "scr"; } // link code RequestHandler compares: M2.nav.NCSCRIPTURE (Words occurrences); element id prefix in CtlVerse
        internal static string Bw() { return "vrs"; } // link code RequestHandler compares: verse link of the chapter page (StringTable.GetText216, Books); element id prefix in CtlVerse, CtlExamine
        internal static string Bx() { return "exv"; } // link code RequestHandler compares: M2.nav.NCEXAMINEVERSE (Words); element id prefix in CtlVerse, CtlExamine
        internal static string By() { return "srh"; } // link code RequestHandler compares: search-result link (StringTable.GetText368, Csearch)
        internal static string Bz() { return "tpv"; } // link code RequestHandler compares: verse link of a topic text (StringTable.GetText394, Topics)
        internal static string CA() { return "CA"; }
        internal static string CB() { return "CB"; }
        internal static string CC() { return "CC"; }
        internal static string CD() { return "CD"; }
        internal static string CE() { return "CE"; }
        internal static string CF() { return "CF"; }
        internal static string Ca() { return "Ca"; }
        internal static string Cb() { return "Cb"; }
        internal static string Cc() { return "Cc"; }
        internal static string Cd() { return "Cd"; }
        internal static string Ce() { return "Ce"; }
        internal static string Ea() { return "Ea"; }
        internal static string Ei() { return "Ei"; }
        internal static string Ek() { return "Ek"; }
        internal static string En() { return "En"; }
        internal static string Ep() { return "Ep"; }
        internal static string F() { return "F"; }
        internal static string FA() { return "RkE="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string FB() { return "RkI="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string FC() { return "RkM="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string FD() { return "RkQ="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string FE() { return "RkU="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string FF() { return "FF"; }
        internal static string FG() { return "FG"; }
        internal static string FH() { return "FH"; }
        internal static string FI() { return "FI"; }
        internal static string FJ() { return "FJ"; }
        internal static string FK() { return "FK"; }
        internal static string FL() { return "FL"; }
        internal static string FM() { return "FM"; }
        internal static string FN() { return "FN"; }
        internal static string FO() { return "FO"; }
        internal static string FP() { return "FP"; }
        internal static string FQ() { return "FQ"; }
        internal static string FR() { return "FR"; }
        internal static string FS() { return "FS"; }
        internal static string FT() { return "FT"; }
        internal static string FU() { return "FU"; }
        internal static string FV() { return "FV"; }
        internal static string Fa() { return "RmE="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string Fb() { return "RmI="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string Fc() { return "RmM="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string Fd() { return "RmQ="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string Fe() { return "Fe"; }
        internal static string Ff() { return "Ff"; }
        internal static string Fg() { return "Fg"; }
        internal static string Fh() { return "Rmg="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string Fi() { return "Fi"; }
        internal static string Fj() { return "Fj"; }
        internal static string Fk() { return "Fk"; }
        internal static string Fl() { return "Fl"; }
        internal static string Fm() { return "Fm"; }
        internal static string Fn() { return "Fn"; }
        internal static string Fo() { return "Fo"; }
        internal static string Fp() { return "Fp"; }
        internal static string Fq() { return "Fq"; }
        internal static string Fr() { return "Fr"; }
        internal static string Fs() { return "Fs"; }
        internal static string Ft() { return "Ft"; }
        internal static string Fu() { return "Fu"; }
        internal static string Fv() { return "Fv"; }
        internal static string G() { return "/"; } // path and URL separator: C_Startup (activation file), Cls_Extras.CheckActivation, Encryptit/DeCryptit, RequestHandler
        internal static string J() { return "J"; }
        internal static string L() { return "L"; }
        internal static string M() { return "M"; }
        internal static string N() { return "N"; }
        internal static string O() { return "O"; }
        internal static string P() { return "P"; }
        internal static string Q() { return "Q"; }
        internal static string R() { return "R"; }
        internal static string S() { return "S"; }
        internal static string T() { return "T"; }
        internal static string U() { return "U"; }
        internal static string V() { return "V"; }
        internal static string W() { return "/"; } // path separator: Cls_Controls layout file (PositionsShownGet, PositionsSave, TabFormPositions_Save)
        internal static string X() { return "X"; }
        internal static string Y() { return "000"; } // 3-digit chapter/verse/word format of the verse key: Ctl_Navigate, CtlExamine; FieldIndex in PositionsSaveRecurse
        internal static string Z() { return "Z"; }
        internal static string a() { return String.Empty; }
        internal static string aA() { return "aA"; }
        internal static string aB() { return "aB"; }
        internal static string aC() { return "aC"; }
        internal static string aD() { return "aD"; }
        internal static string aE() { return "aE"; }
        internal static string aF() { return "aF"; }
        internal static string aG() { return "aG"; }
        internal static string aH() { return "aH"; }
        internal static string aI() { return "aI"; }
        internal static string aJ() { return "aJ"; }
        internal static string aK() { return "aK"; }
        internal static string aM() { return "aM"; }
        internal static string aN() { return "aN"; }
        internal static string aa() { return "aa"; }
        internal static string ab() { return "ab"; }
        internal static string ac() { return "ac"; }
        internal static string ad() { return "ad"; }
        internal static string ae() { return "ae"; }
        internal static string af() { return "af"; }
        internal static string ag() { return "ag"; }
        internal static string ah() { return "ah"; }
        internal static string ai() { return "%d"; } // days-left TimeSpan format: Cls_Extras.FreeTrialCheckKey
        internal static string aj() { return "aj"; }
        internal static string ak() { return "ak"; }
        internal static string al() { return "al"; }
        internal static string am() { return "am"; }
        internal static string an() { return "an"; }
        internal static string at() { return "at"; }
        internal static string bF() { return "bF"; }
        internal static string bG() { return "tra"; } // link code RequestHandler compares: translated-as link of a definition (M2.nav.NCTRANSLATEDAS, Words)
        internal static string bH() { return "exn"; } // link code RequestHandler compares: next-verse link of the examine and topics pages (M2.nav.NCEXAMINENEXT, StringTable.GetText338)
        internal static string bI() { return "chp"; } // link code RequestHandler compares: previous-chapter link (StringTable.GetText210, Books)
        internal static string bJ() { return "tpp"; } // link code RequestHandler compares: previous-verse link of the topics page (StringTable.GetText336, Topics)
        internal static string bK() { return "bK"; }
        internal static string bL() { return "str"; } // link code RequestHandler compares: M2.nav.NCSTRONGS (Words)
        internal static string bN() { return "bN"; }
        internal static string bP() { return "bP"; }
        internal static string bQ() { return "bQ"; }
        internal static string bR() { return "bR"; }
        internal static string bY() { return "bY"; }
        internal static string bZ() { return "bZ"; }
        internal static string be() { return "be"; }
        internal static string bf() { return "bf"; }
        internal static string bg() { return "chn"; } // link code RequestHandler compares: next-chapter link (StringTable.GetText211, Books)
        internal static string bh() { return "bh"; }
        internal static string bi() { return "exa"; } // link code RequestHandler compares: M2.nav.NCEXAMINE (Words)
        internal static string bj() { return "bj"; }
        internal static string bk() { return "ext"; } // link code RequestHandler compares: its argument goes to FrmMain.NavigateExternalUrl; no 002 page writes it
        internal static string bo() { return "bo"; }
        internal static string bp() { return "bp"; }
        internal static string bq() { return "bq"; }
        internal static string bx() { return ""; } // suffix on the chapter/verse list text that Ctl_Navigate reads back with Convert.ToInt32
        internal static string by() { return "by"; }
        internal static string bz() { return "bz"; }
        internal static string cV() { return "cV"; }
        internal static string d() { return "d"; }
        internal static string dd() { return "dd"; }
        internal static string e() { return "e"; }
        internal static string eJ() { return "eJ"; }
        internal static string eQ() { return "/eQ"; } // folder suffix: C_GlobalVars.Path_Name
        internal static string eR() { return "eR"; }
        internal static string eS() { return "ZVM="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string eT() { return "ZVQ="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string eU() { return "ZVU="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string eV() { return "ZVY="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string eW() { return "ZVc="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string eX() { return "ZVg="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string eY() { return "ZVk="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string eZ() { return "ZVo="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string eq() { return "/eq"; } // folder suffix: C_GlobalVars.Path_Name_Writable
        internal static string er() { return "er"; }
        internal static string es() { return "ZXM="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string et() { return "ZXQ="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string eu() { return "eu"; }
        internal static string ev() { return "ZXY="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string ew() { return "ZXc="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string ex() { return "ZXg="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string ey() { return "ZXk="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string ez() { return "ZXo="; } // its name in Base64: C_GlobalVars reads it through Cls_Extras.DeCryptit
        internal static string fD() { return "fD"; }
        internal static string fE() { return "fE"; }
        internal static string fF() { return "00000"; } // bookmark number format, the width of Csettings.SaveSettingsShutdown (GetText334): CtlExamine.ShowitBKAdd
        internal static string fG() { return "fG"; }
        internal static string fH() { return "fH"; }
        internal static string fI() { return "fI"; }
        internal static string fJ() { return "fJ"; }
        internal static string fK() { return "fK"; }
        internal static string fL() { return "fL"; }
        internal static string fM() { return "fM"; }
        internal static string fN() { return "fN"; }
        internal static string fO() { return "fO"; }
        internal static string fP() { return "fP"; }
        internal static string fQ() { return "fQ"; }
        internal static string fR() { return "fR"; }
        internal static string fS() { return "fS"; }
        internal static string fT() { return "fT"; }
        internal static string fU() { return "fU"; }
        internal static string fV() { return "fV"; }
        internal static string fW() { return "fW"; }
        internal static string fd() { return "0"; } // start of the bookmark counter and word position, also a number format: CtlExamine (ShowitBKAdd, LoadExamineOccurances, LoadExamineText)
        internal static string fe() { return "fe"; }
        internal static string ff() { return "ff"; }
        internal static string fg() { return "fg"; }
        internal static string fh() { return "fh"; }
        internal static string fi() { return "fi"; }
        internal static string fj() { return "fj"; }
        internal static string fl() { return "fl"; }
        internal static string fm() { return "fm"; }
        internal static string fn() { return "fn"; }
        internal static string fo() { return "fo"; }
        internal static string fp() { return "fp"; }
        internal static string fq() { return "fq"; }
        internal static string fr() { return "fr"; }
        internal static string fs() { return "fs"; }
        internal static string ft() { return "ft"; }
        internal static string fu() { return "fu"; }
        internal static string fv() { return "fv"; }
        internal static string i() { return "i"; }
        internal static string j() { return "j"; }
        internal static string k() { return "k"; }
        internal static string l() { return "l"; }
        internal static string m() { return "m"; }
        internal static string n() { return "n"; }
        internal static string o() { return "o"; }
        internal static string p() { return "p"; }
        internal static string q() { return "q"; }
        internal static string r() { return "r"; }
        internal static string s() { return "s"; }
        internal static string t() { return "t"; }
        internal static string u() { return "u"; }
        internal static string v() { return "00"; } // 2-digit book index format of the verse key: Ctl_Navigate, Cls_Controls.LoadCtlNavigate; list-column suffix in PositionsSaveRecurse
        internal static string w() { return "w"; }
        internal static string x() { return "x"; }
        internal static string y() { return "y"; }
        internal static string z() { return "z"; }
    }
}

namespace EvvoVo.ha
{
    // Inherits every method of the global ha.hk, so ha.hk.X() inside namespace EvvoVo and
    // EvvoVo.ha.hk.X() return the same values as hk.X() under using ha;.
    internal sealed class hk : global::ha.hk
    {
        private hk() { }
    }
}
