// Stand-in for the hidden-string store HardCoded._ttvWCKbb_vb_ (PerkDb), which is not part of the sources.
// The real texts stay hidden: each method returns its own name as a placeholder.
namespace HardCoded
{
    /// <summary>
    /// Every method of this static class returns a constant string equal to its own name, so code
    /// under test that compares, splits or shows these strings gets that name text as the value and
    /// never fails to find one.
    /// </summary>
    internal static class _ttvWCKbb_vb_
    {
        internal static string DlIWhXIW_LGdKpg_s_g40J3IwhF7Zg() { return "DlIWhXIW_LGdKpg_s_g40J3IwhF7Zg"; }
        internal static string EAIDGOe2I9Rj() { return "EAIDGOe2I9Rj"; }
        internal static string EJrRVz_Uon4Ej() { return "EJrRVz_Uon4Ej"; }
        internal static string GZXj38aCX8gtv71Zf2pmw18() { return "GZXj38aCX8gtv71Zf2pmw18"; }
        internal static string GaI70rDj() { return "GaI70rDj"; }
        internal static string JSpRQ5P_twebFHduSoUErZC4d() { return "JSpRQ5P_twebFHduSoUErZC4d"; }
        internal static string K8baLTh8k3agFHu7jGPBafkMG8zQRs6Ts97_g() { return "K8baLTh8k3agFHu7jGPBafkMG8zQRs6Ts97_g"; }
        internal static string KqPcR15ZUO9q_2ykRUaJGg() { return "KqPcR15ZUO9q_2ykRUaJGg"; }
        internal static string MYNAUs_QAQg371mwG() { return "MYNAUs_QAQg371mwG"; }
        internal static string ODCFNswZ9() { return "ODCFNswZ9"; }
        internal static string OGVafSrpEEaakFybm9nohxE() { return "OGVafSrpEEaakFybm9nohxE"; }
        internal static string OIn2nI0Q() { return "OIn2nI0Q"; }
        internal static string QHlrmo7W3x7Gnl9icg() { return "QHlrmo7W3x7Gnl9icg"; }
        internal static string R34e8FjWzdJ() { return "R34e8FjWzdJ"; }
        internal static string RJtJwaFNnVc2PBC9RJOQG8z7I() { return "RJtJwaFNnVc2PBC9RJOQG8z7I"; }
        internal static string RKJbXQ0tbZr7cQvuZerEa2oT() { return "RKJbXQ0tbZr7cQvuZerEa2oT"; }
        internal static string SFSMYIMAk2uvwP8() { return "SFSMYIMAk2uvwP8"; }
        internal static string X() { return "X"; }
        internal static string ZqppLoGplipmQsfueNffrrDV1Nog() { return "ZqppLoGplipmQsfueNffrrDV1Nog"; }
        internal static string a_oNhDIXBNotK66Iro() { return "a_oNhDIXBNotK66Iro"; }
        internal static string aruZ8JoypNw0g6ZQ() { return "aruZ8JoypNw0g6ZQ"; }
        internal static string bwPHmCBPaq1hEJLKhO8fOvvyzZj_QA() { return "bwPHmCBPaq1hEJLKhO8fOvvyzZj_QA"; }
        internal static string ehJCxIZabaTQPGc7_dkr6muFU() { return "ehJCxIZabaTQPGc7_dkr6muFU"; }
        internal static string fWdksRHDa9BmVHyvmZTN() { return "fWdksRHDa9BmVHyvmZTN"; }
        internal static string kIwFrGSeUSU2KHC7TNVj5YXilF() { return "kIwFrGSeUSU2KHC7TNVj5YXilF"; }
        internal static string kOV_8c62woULY8vXvm() { return "kOV_8c62woULY8vXvm"; }
        internal static string kQYVoxRLJ5ots_o7r22S9MEzXw() { return "kQYVoxRLJ5ots_o7r22S9MEzXw"; }
        internal static string loj_b0sNGNS0EL() { return "loj_b0sNGNS0EL"; }
        internal static string mIqvIGxwhiMS2BXM1L78NYz8n() { return "mIqvIGxwhiMS2BXM1L78NYz8n"; }
        internal static string p9MSLwoo1WGpn81QPHFybn_() { return "p9MSLwoo1WGpn81QPHFybn_"; }
        internal static string pJWPLsmpZkM2SwwCA3a2Bc_() { return "pJWPLsmpZkM2SwwCA3a2Bc_"; }
        internal static string pQuvjEeiUSg2KHUkZP09t41f_RIqUIFM() { return "pQuvjEeiUSg2KHUkZP09t41f_RIqUIFM"; }
        internal static string rP9zXlVlQWpOKkC() { return "rP9zXlVlQWpOKkC"; }
        internal static string sYUEl_UGmORJ() { return "sYUEl_UGmORJ"; }
        internal static string splQub5uSkpuf1JihWi() { return "splQub5uSkpuf1JihWi"; }
        internal static string ufBQZYALmHrKAPwvNAWPKHZMut72SE() { return "ufBQZYALmHrKAPwvNAWPKHZMut72SE"; }
        internal static string vgYdpn6OMsW7() { return "vgYdpn6OMsW7"; }
        internal static string wYqeiDXuDzAXKkW2nwrvMgFtYw() { return "wYqeiDXuDzAXKkW2nwrvMgFtYw"; }
        internal static string xZ01JMj6hpFmFDhqTUdFdegI() { return "xZ01JMj6hpFmFDhqTUdFdegI"; }
        internal static string xsQ45oWxHUxPWrJWk7TY() { return "xsQ45oWxHUxPWrJWk7TY"; }
        internal static string y9aI_poER330vMPVkpACtEKe() { return "y9aI_poER330vMPVkpACtEKe"; }
        internal static string yj_JJ8cg07jiv0T8mSGT6js_I2Y0RQ() { return "yj_JJ8cg07jiv0T8mSGT6js_I2Y0RQ"; }
        internal static string yow_mfSVmHluv9Q3hg8BdcuJ() { return "yow_mfSVmHluv9Q3hg8BdcuJ"; }
    }
}
