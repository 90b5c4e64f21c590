using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ha;

namespace EvvoVo
{
    internal class C_GlobalVars
    {
        /// <summary>
        /// Static, so it is computed once when the class is first used, unlike the instance fields
        /// below it.
        /// </summary>
        internal static string http_local_url = Cls_Extras.DeCryptit(hk.Fh());
        internal string http_info_elreren = Cls_Extras.DeCryptit(hk.eS());
        internal string http_info_elreren_purchase = Cls_Extras.DeCryptit(hk.es());
        internal string http_info_weeklyuse = Cls_Extras.DeCryptit(hk.eT());
        internal string http_elreren_com = Cls_Extras.DeCryptit(hk.et());
        internal string http_activate_elreren_com = Cls_Extras.DeCryptit(hk.eU());
        /// <summary>
        /// Taken from hk as it stands, without passing through DeCryptit.
        /// </summary>
        internal string web_local_url = hk.eu();
        internal string webpage_adv_noconnection = Cls_Extras.DeCryptit(hk.eV());
        internal string webpage_adv_premium = Cls_Extras.DeCryptit(hk.ev());
        internal string webpage_adv_activate = Cls_Extras.DeCryptit(hk.eW());
        internal string webpage_adv_freeTrial = Cls_Extras.DeCryptit(hk.ew());
        internal string webpage_adv_extras1 = Cls_Extras.DeCryptit(hk.eX());
        internal string webpage_adv_freeTrialExpired = Cls_Extras.DeCryptit(hk.ex());
        internal string webpage_adv_reminder = Cls_Extras.DeCryptit(hk.eY());
        internal string webpage_checkupgrade = Cls_Extras.DeCryptit(hk.ey());
        internal string webpage_upgradepage = Cls_Extras.DeCryptit(hk.eZ());
        internal string webpage_welcome = Cls_Extras.DeCryptit(hk.ez());
        internal string webpage_facebook = Cls_Extras.DeCryptit(hk.FA());
        internal string webpage_check_connection = Cls_Extras.DeCryptit(hk.Fa());
        internal string webpage_doactivate = Cls_Extras.DeCryptit(hk.FB());
        internal string webpage_checkactivate = Cls_Extras.DeCryptit(hk.Fb());
        internal string webpage_successfull = Cls_Extras.DeCryptit(hk.FC());
        internal string webpage_resuccessfull = Cls_Extras.DeCryptit(hk.Fc());
        internal string webpage_actnewmachine = Cls_Extras.DeCryptit(hk.FD());
        internal string webpage_actconditional = Cls_Extras.DeCryptit(hk.Fd());
        internal string webpage_actnewkeyrequired = Cls_Extras.DeCryptit(hk.FE());


        /// <summary>
        /// Both static and, like web_local_url, not passed through DeCryptit.
        /// </summary>
        internal static string app_copyright = hk.Fg();
        internal static string app_version = hk.FH();

        public string javaScrollView = hk.Fe();
        public string javaScrollViewHeader = hk.FF();
        public string javaSetFocused = hk.Ff();
        public string javaSetSearchFocused = hk.FG();

        /// <summary>
        /// Folder of the running executable with a suffix from hk appended; Path_Name_Writable
        /// roots instead at the user's roaming application-data folder, which C_Startup creates
        /// before it looks for the activation file named by Filename_Activate.
        /// </summary>
        internal string Path_Name = Path.GetDirectoryName(Application.ExecutablePath) + hk.eQ();
        internal string Path_Name_Writable = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + hk.eq();
        internal string Filename_View = hk.eR();
        internal string Filename_Activate = hk.er();


        /// <summary>
        /// Splits Text at each occurrence of the hk.cV() separator, maps every integer segment n to
        /// (n + 100) * 2 / 20 and concatenates the results; for segments "20" and "40" it returns
        /// "1214".
        /// </summary>
        public static string DecryptIt(string Text)
        {
            string rtn = hk.a();
            try
            {
                int num3 = 0;
                int num2 = 0;
                string s = hk.a();
                // The index is 1-based to match Strings.InStr; each pass jumps it to the
                // separator's position, and the loop increment then steps past it to the next
                // segment.
                for (int startIndex1 = 1; startIndex1 <= Text.Length; startIndex1++)
                {
                    if (startIndex1 == Text.Length)
                        break;
                    // InStr returns the 1-based position of the next separator at or after
                    // startIndex1, or 0 when none is left.
                    int num5 = Strings.InStr(startIndex1, Text, hk.cV(), CompareMethod.Binary);
                    num2 = startIndex1 - 1;
                    startIndex1 = num5;
                    // No separator remains, so the rest of Text from the 0-based index num2 forms
                    // the last segment.
                    if (startIndex1 == 0)
                    {
                        for (int index2 = num2; index2 < Text.Length; index2++)
                        {
                            s += Text[index2].ToString();
                        }
                        // Integer arithmetic truncates: 20 becomes 120, then 240, then 12, which
                        // amounts to (n + 100) / 10.
                        s = (Convert.ToInt32(s) + 100).ToString();
                        s = (Convert.ToInt32(s) * 2).ToString();
                        s = (Convert.ToInt32(s) / 20).ToString();
                        rtn += s;
                        break;
                    }
                    else if (num2 > num3)
                    {
                        int lastIndex = num5 - 1;
                        // Reads up to the character just before the separator, whose 0-based index
                        // is num5 - 1.
                        for (int index1 = num2; index1 < lastIndex; index1++)
                        {
                            s += Text[index1].ToString();
                        }
                        s = (Convert.ToInt32(s) + 100).ToString();
                        s = (Convert.ToInt32(s) * 2).ToString();
                        s = (Convert.ToInt32(s) / 20).ToString();
                        string str = s;
                        s = hk.a();
                        rtn += str;
                    }
                    else
                    {
                        // First segment: num2 and num3 are both 0, so this branch reads from index
                        // 0, and every later segment, with num2 above 0, takes the branch above.
                        num3 = num2;
                        int lastIndex = num5 - 1;
                        for (int index2 = 0; index2 < lastIndex; index2++)
                        {
                            s += Text[index2].ToString();
                        }
                        s = (Convert.ToInt32(s) + 100).ToString();
                        s = (Convert.ToInt32(s) * 2).ToString();
                        s = (Convert.ToInt32(s) / 20).ToString();
                        string str = s;
                        s = hk.a();
                        rtn += str;
                    }
                }
            }
            catch (Exception)
            {
            }

            // An empty or non-integer segment makes Convert.ToInt32 throw; the empty catch
            // swallows it, and whatever was appended up to that point is returned.
            return rtn;

        }

    }

}
