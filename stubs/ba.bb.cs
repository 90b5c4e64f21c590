// Stand-in for the hidden-string store ba.bb (PerkDb), which is not part of the sources.
// The real texts stay hidden: each method returns its own name as a placeholder, except where
// its callers need a value of another shape (NOTES.md decision 1): those say which callers.
namespace ba
{
    internal static class bb
    {
        internal static string A() { return ""; } // the "nothing" value that rows, state variables and defaults start from (Perk_IO)
        internal static string G() { return "G"; }
        internal static string H() { return "H"; }
        internal static string I() { return "I"; }
        internal static string J() { return "J"; }
        internal static string K() { return "K"; }
        internal static string L() { return "L"; }
        internal static string M() { return "M"; }
        internal static string N() { return "N"; }
        internal static string O() { return "O"; }
        internal static string P() { return "P"; }
        internal static string Q() { return "Q"; }
        internal static string R() { return "R"; }
        internal static string S() { return "00"; } // key-length format in TabWriteV2_Vars; StateVarsRead reads back 2 digits
        internal static string T() { return "T"; }
        internal static string U() { return "u"; } // TabWriteV2 keeps the Std reorder keys when the last recorded sort is Sort_Std_SetLookup's "u"
        internal static string V() { return "V"; }
        internal static string W() { return "W"; }
        internal static string X() { return "X"; }
        internal static string f() { return "f"; }
        internal static string g() { return "/"; } // path separator between Db_PathName and Db_FileName (Perk_IO, every read and write)
        internal static string h() { return "0"; } // number format of an appended file's suffix (Perk_IO: Db_ReadAppended, Db_Write, TabWriteAppend); no width is read back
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
        internal static string t() { return "00000"; } // value-length format in TabWriteV2_Vars; StateVarsRead reads back 5 digits
        internal static string u() { return "s"; } // ... and the one before it is Sort_SetLookup's "s" (Perk_Pk)
        internal static string v() { return "/"; } // the same separator in TabWriteV1 (Perk_IO)
        internal static string w() { return "w"; }
        internal static string x() { return "x"; }
    }
}
