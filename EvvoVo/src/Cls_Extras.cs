/*
 * Checks the product's activation state against a web service and manages a per-user free trial
 * and upgrade ads. A BackgroundWorker runs CheckActivation, which reads trial status from the
 * current user's registry subkey, seeds the trial if needed, and posts an encrypted parameter
 * line. CheckActivation_Completed then reads the stored reply and may call DeActivate, which
 * clears FrmMain's activation fields and persists them. CheckExtra, HardExtraSub and the three ad
 * methods gate features on activation, store state and trial expiry, all through the shared
 * FrmMain instance. Postit, Encryptit and DeCryptit carry the network traffic, with both cipher
 * methods sharing one key and one pair of text substitutions.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EvvoVo
{
    internal class Cls_Extras
    {
        /// <summary>
        /// DeActivate reaches Pk.Db_Write through frm.c_Extras.tbActivate, so this must be assigned
        /// before a server reply can trigger deactivation.
        /// </summary>
        public TabActivate tbActivate;
        private readonly FrmMain frm;
        /// <summary>
        /// Written by CheckActivation on the worker thread and read only by
        /// CheckActivation_Completed, which relies on DoWork having finished first.
        /// </summary>
        private string ActivationReturnString;
        /// <summary>
        /// Set by FreeTrialCheckKey and passed on by FreeTrialAd; it stays null until an expiry
        /// value parses.
        /// </summary>
        public string NumDaysFree;
        /// <summary>
        /// Subkey path under HKEY_CURRENT_USER shared by both registry helpers.
        /// </summary>
        private readonly string RegKey = EvvoVo.ha.hk.z();

        public Cls_Extras(FrmMain fm)
        {
            this.frm = fm;
        }

        /// <summary>
        /// DoWork handler. If the status value equals ha.hk.a(), FreeTrialSetKey stamps it, and it
        /// is read again so the stamped value goes into the request.
        /// </summary>
        public void CheckActivation(object sender, DoWorkEventArgs e)
        {
            string RegTrialStatus = this.RegistryHiddenValuesGet(ha.hk.aA());

            if (RegTrialStatus == ha.hk.a())
            {
                this.FreeTrialSetKey();
                RegTrialStatus = this.RegistryHiddenValuesGet(ha.hk.aA());
            }

            // Key, encrypt key, user name and trial status are joined in this fixed order with
            // ha.hk.aa() between them.
            string parmline = this.frm.c_Activate.Activated_Key + ha.hk.aa() + this.frm.GetEncryptKey() + ha.hk.aa() +
                               Environment.UserName + ha.hk.aa() + RegTrialStatus;
            // Postit never throws, so a network failure simply leaves the ha.hk.a() value here.
            this.ActivationReturnString =
                Cls_Extras.Postit(
                    this.frm.c_Globals.http_activate_elreren_com + ha.hk.G() +
                    this.frm.c_Globals.webpage_checkactivate, ha.hk.aB(), parmline);
        }

        /// <summary>
        /// Clears the activation fields, keeps the current time as the date, saves them, and then
        /// marks registry entry ha.hk.ab(). An exception from Db_Write skips the registry write and
        /// is only reported in a message box.
        /// </summary>
        private void DeActivate()
        {
            try
            {
                this.frm.c_Activate.Activated = ha.hk.a();
                this.frm.c_Activate.Activated_Date = DateTime.Now.ToString();
                this.frm.c_Activate.Activated_Name = ha.hk.a();
                this.frm.c_Activate.Activated_Key = ha.hk.a();
                this.frm.c_Activate.Activated_Email = ha.hk.a();
                this.frm.c_Extras.tbActivate.Pk.Db_Write();

                this.frm.c_Extras.RegistryHiddenValuesSet(ha.hk.ab(), ha.hk.a()); }
            catch (Exception ex)
            {
                MessageBox.Show(ha.hk.aC() + ex.Message);
            }
        }

        /// <summary>
        /// Each of five distinct reply codes shows its own message and then deactivates. Any other
        /// reply, including the ha.hk.a() value Postit returns on failure, leaves activation
        /// untouched.
        /// </summary>
        public void CheckActivation_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.ActivationReturnString == ha.hk.ac())
            {
                MessageBox.Show(ha.hk.aD());
                this.DeActivate();
                return;
            }

            if (this.ActivationReturnString == ha.hk.ad())
            {
                MessageBox.Show(ha.hk.aE());
                this.DeActivate();
                return;
            }

            if (this.ActivationReturnString == ha.hk.ae())
            {
                MessageBox.Show(ha.hk.aF());
                this.DeActivate();
                return;
            }

            if (this.ActivationReturnString == ha.hk.af())
            {
                MessageBox.Show(ha.hk.aG());
                this.DeActivate();
                return;
            }

            if (this.ActivationReturnString == ha.hk.ag())
            {
                MessageBox.Show(ha.hk.aH());
                this.DeActivate(); }
        }

        /// <summary>
        /// True when activated. Otherwise the trial check decides, and it also refreshes
        /// NumDaysFree as a side effect.
        /// </summary>
        public bool CheckExtra()
        {
            if (this.frm.c_Activate.Activated != ha.hk.a()) { return true; }

            // if still in the free trial.  Return True
            if (this.FreeTrialCheckKey()) { return true; }

            return false;
        }

        /// <summary>
        /// Runs ToCall at once when activated or when c_Store.Active. Otherwise PremiumAd either
        /// shows the ad or runs ToCall itself. The result is always true.
        /// </summary>
        public bool HardExtraSub(string ToolTipText, Action ToCall)
        {
            if (this.frm.c_Activate.Activated != ha.hk.a()) { ToCall(); return true; }
            if (this.frm.c_Store.Active) { ToCall(); return true; }

            this.PremiumAd(ToolTipText, ToCall);
            return true;
        }

        internal void ExtrasAd(string ToolTipText, string Adv_Url, Control ParentCTL)
        {
            try
            {
                // Base size is 350 by 260. When scaled it becomes 570 by 360.
                int formHeight = 260;

                this.frm.CtlAdUpgradeExtras.Location = ParentCTL.FormRelativeLocation(this.frm);
                // The vertical offset uses the ad's height from before the resize below, anchoring
                // it 110 (160 when scaled) pixels above the parent's bottom edge.
                if (!this.frm.c_Controls.IsScale) { this.frm.CtlAdUpgradeExtras.Location = new System.Drawing.Point(this.frm.CtlAdUpgradeExtras.Location.X - 4, this.frm.CtlAdUpgradeExtras.Location.Y + ParentCTL.Height - this.frm.CtlAdUpgradeExtras.Height - 110); }
                else { this.frm.CtlAdUpgradeExtras.Location = new System.Drawing.Point(this.frm.CtlAdUpgradeExtras.Location.X - 4, this.frm.CtlAdUpgradeExtras.Location.Y + ParentCTL.Height - this.frm.CtlAdUpgradeExtras.Height - 160); }
                this.frm.CtlAdUpgradeExtras.Height = formHeight;
                this.frm.CtlAdUpgradeExtras.Width = 350;

                if (this.frm.c_Controls.IsScale) { this.frm.CtlAdUpgradeExtras.Width = this.frm.CtlAdUpgradeExtras.Width + 220; this.frm.CtlAdUpgradeExtras.Height = this.frm.CtlAdUpgradeExtras.Height + 100; }

                this.frm.CtlAdUpgradeExtras.ToolTip = ToolTipText;
                this.frm.CtlAdUpgradeExtras.WebPage = Adv_Url;
                this.frm.CtlAdUpgradeExtras.Show();
                this.frm.CtlAdUpgradeExtras.BringToFront();
                this.frm.CtlAdUpgradeExtras.Visible = true;
            }
            catch(Exception) { throw; }
        }

        /// <summary>
        /// Uses the same anchoring as ExtrasAd with a 55-pixel offset and the parent's width minus
        /// 15. DaysFree is null unless FreeTrialCheckKey has run.
        /// </summary>
        internal void FreeTrialAd(string ToolTipText, string Adv_Url, Control ParentCTL)
        {
            try
            {
                this.frm.CtlAdFreeTrial.Location = ParentCTL.FormRelativeLocation(this.frm);
                this.frm.CtlAdFreeTrial.Location = new System.Drawing.Point(
                    this.frm.CtlAdFreeTrial.Location.X - 4, 
                    this.frm.CtlAdFreeTrial.Location.Y + ParentCTL.Height - this.frm.CtlAdFreeTrial.Height - 55);
                this.frm.CtlAdFreeTrial.Width = ParentCTL.Width - 15;
                this.frm.CtlAdFreeTrial.ToolTip = ToolTipText; 
                this.frm.CtlAdFreeTrial.WebPage = Adv_Url;
                this.frm.CtlAdFreeTrial.DaysFree = this.NumDaysFree;
                this.frm.CtlAdFreeTrial.Show();
                this.frm.CtlAdFreeTrial.BringToFront(); 
                this.frm.CtlAdFreeTrial.Visible = true;
                System.Threading.Thread.Sleep(200);  //to allow the browser to render with some content otherwise, it does not see "BringToFront()
            }
            catch(Exception) { throw; }
        }

        /// <summary>
        /// Shows the premium ad at most once per throttle window. Example: last shown Monday 15:00;
        /// on Wednesday Today is 00:00, which is not after Wednesday 15:00, so it is suppressed. On
        /// Thursday it shows.
        /// </summary>
        internal bool PremiumAd(string ToolTipText, Action ToCall)
        {
            try
            {
                this.frm.bDisplay_Ad = true;
                if (this.frm.c_ihv.c_settings.Display_Ad_Last != ha.hk.a())
                { 
                    // If the stored text does not parse, this fallback of two days back is used in
                    // the comparison.
                    DateTime dtLastDateTime = DateTime.Now.AddDays(-2);
                    if (DateTime.TryParse(this.frm.c_ihv.c_settings.Display_Ad_Last, out DateTime dtNow)) { dtLastDateTime = dtNow; }
                    if (DateTime.Today <= dtLastDateTime.AddDays(2)) { this.frm.bDisplay_Ad = false; }
                }

                // When suppressed, ToCall runs here. When shown, ToCall is handed to the ad's
                // CallerRoutine and not run.
                if (this.frm.bDisplay_Ad)
                {
                    // The time is stamped and saved before the ad appears, so repeat calls inside
                    // the window are suppressed.
                    DateTime dttemp = DateTime.Now; this.frm.c_ihv.c_settings.Display_Ad_Last = dttemp.ToString(); 
                    this.frm.c_ihv.c_settings.SaveSettings();

                    this.frm.CtlAdGetPremium.CallerRoutine = ToCall;
                    // Hidden while it is resized and repositioned, with the close button showing
                    // its disabled image.
                    this.frm.CtlAdGetPremium.Visible = false;
                    this.frm.CtlAdGetPremium.Cmd_Close.ImageButton = Properties.Resources.close_disabled;
                    this.frm.CtlAdGetPremium.ToolTipText = ToolTipText;

                    var intParentWidth = this.frm.Width;
                    this.frm.CtlAdGetPremium.Location = this.frm.FormRelativeLocation(this.frm);
                    // Example: a form width of 1800 and a relative X of 0 gives X = 900 - 400 =
                    // 500 for this 1020-wide panel.
                    this.frm.CtlAdGetPremium.Location = new System.Drawing.Point((intParentWidth - this.frm.CtlAdGetPremium.Location.X) / 2 - 400, this.frm.CtlAdGetPremium.Location.Y + 100);
                    // Fills down to 120 pixels above the form's bottom edge.
                    this.frm.CtlAdGetPremium.Height = this.frm.Height - this.frm.CtlAdGetPremium.Location.Y - 120; 
                    this.frm.CtlAdGetPremium.Width = 1020;
                    this.frm.CtlAdGetPremium.spcontainer.SplitterDistance = 44;
                    // The splitter sits at 44, or at 64 when scaled.
                    if (this.frm.c_Controls.IsScale) { this.frm.CtlAdGetPremium.spcontainer.SplitterDistance = this.frm.CtlAdGetPremium.spcontainer.SplitterDistance + 20; }
                    this.frm.CtlAdGetPremium.Cmd_Close.Location = new System.Drawing.Point(3, 4);
                    
                    this.frm.CtlAdGetPremium.Lbl_Explain.Text = ToolTipText + ha.hk.ah();
                    this.frm.CtlAdGetPremium.Show();
                    this.frm.CtlAdGetPremium.BringToFront(); 
                    this.frm.CtlAdGetPremium.Visible = true;
                } else { ToCall(); }

                return true;
            }
            catch(Exception) { throw; }
        }

        /// <summary>
        /// Only a parseable expiry counts. A trial needs an expiry after tomorrow and before 60
        /// days from today. A missing or unparseable value returns false and leaves NumDaysFree as
        /// it was.
        /// </summary>
        internal bool FreeTrialCheckKey()
        {
            bool IsTrial = false;

            string RegTrialExpires = this.RegistryHiddenValuesGet(ha.hk.aI());
            if (RegTrialExpires != ha.hk.a() && DateTime.TryParse(RegTrialExpires, out DateTime dtTemp))
            { 
                if (Convert.ToDateTime(RegTrialExpires) > DateTime.Today.AddDays(1) && Convert.ToDateTime(RegTrialExpires) < DateTime.Today.AddDays(60))
                {
                    // The expiry keeps the time of day from when it was stored, so the span
                    // formatted with ha.hk.ai() can include a part of a day.
                    this.NumDaysFree = (Convert.ToDateTime(RegTrialExpires) - DateTime.Today).ToString(ha.hk.ai());
                    IsTrial = true;
                } 
                else
                {
                    // An expiry tomorrow or earlier, or 60 or more days away, sets this value and
                    // returns false.
                    this.NumDaysFree = ha.hk.aJ();
                }
            }

            return IsTrial;
        }

        /// <summary>
        /// The expiry is written only when the read returns null, which happens only when the
        /// subkey cannot be opened. That write creates the subkey, so the status read that follows
        /// finds it.
        /// </summary>
        internal void FreeTrialSetKey()
        {
            try
            {
                // REGISTRY: ELREREN: IF FIRST TIME RUNNING SET THE TIMEOUT DATE TO 30 DAYS FROM NOW
                string RegDate = this.RegistryHiddenValuesGet(ha.hk.aI());
                if (RegDate == null) { DateTime dt30Days = System.DateTime.Now.AddDays(30); this.RegistryHiddenValuesSet(ha.hk.aI(), dt30Days.ToString()); }
                   
                if (this.RegistryHiddenValuesGet(ha.hk.aA()) == ha.hk.a()) { this.RegistryHiddenValuesSet(ha.hk.aA(), DateTime.Now.ToShortDateString()); }
            }
            catch(Exception) { throw; }
        }

        /// <summary>
        /// Returns null when the subkey cannot be opened, the stored value as text when it can, and
        /// the ha.hk.a() value on any other exception.
        /// </summary>
        internal string RegistryHiddenValuesGet(string KeyID)
        {
            string strKeyPair = this.RegKey;
            try
            {
                RegistryKey pk = null; string pv = ha.hk.a();
                try { pk = Registry.CurrentUser.OpenSubKey(strKeyPair); } catch (Exception) { }

                if (pk == null) { return null; }

                pv = Convert.ToString(pk.GetValue(KeyID));
                if (pv == null) { pv = ha.hk.a(); }
                return pv;
            }
            catch (Exception) { }

            return ha.hk.a();
        }
        /// <summary>
        /// CreateSubKey opens or creates the subkey. Failures are ignored, so a failed write shows
        /// only as the old value on the next read.
        /// </summary>
        internal void RegistryHiddenValuesSet(string KeyID, string value)
        {
            string strKeyPair = this.RegKey;
            try { Registry.CurrentUser.CreateSubKey(strKeyPair).SetValue(KeyID, value); } catch (Exception) { }
        }

        /// <summary>
        /// POSTs ParmKey, ha.hk.ak() and the encrypted ParmLine with a 5-second timeout, then
        /// decrypts the reply. Any failure returns the ha.hk.a() value.
        /// </summary>
        internal static string Postit(string Host, string ParmKey, string ParmLine)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Host);
                request.Method = ha.hk.aj(); request.KeepAlive = false; request.Timeout = 5000; 
                request.ContentType = ha.hk.aK();
                var encryptit = Cls_Extras.Encryptit(ParmLine);

                var post = ParmKey + ha.hk.ak() + encryptit;

                // The character count equals the byte count because the writer uses ASCII, one
                // byte per character.
                request.ContentLength = post.Length;
                using (var writer = new StreamWriter(request.GetRequestStream(), Encoding.ASCII))
                {   
                    // The body must be written and closed before GetResponse sends the request.
                    writer.Write(post); writer.Close();

                    HttpWebResponse response = null;  bool FAILED = false; 
                    // A failed response skips the read and falls through to the ha.hk.a() return.
                    try { response = (HttpWebResponse)request.GetResponse(); } catch { FAILED = true; }

                    if (!FAILED)
                    {
                        var responseStream = response.GetResponseStream();
                        var reader = new StreamReader(responseStream);
                        var view = reader.ReadToEnd();

                        reader.Close(); responseStream.Close(); response.Close();
                        return Cls_Extras.DeCryptit(view);
                    }
                }
            }
            catch { }
            return ha.hk.a();
        }

        /// <summary>
        /// TripleDES through Perk.Symmetric with key ha.hk.al(), then Base64 with two substitutions
        /// that DeCryptit reverses. On any exception the input is returned as given.
        /// </summary>
        internal static string Encryptit(string InStr)
        {
            string Key = ha.hk.al();
            var sy = new Perk.Symmetric(Perk.Symmetric.Provider.TripleDES, true);
            try
            {
                sy.Key.Text = Key;
                InStr = sy.Encrypt(new Perk.Data(InStr)).ToBase64();
                InStr = InStr.Replace(ha.hk.aM(), ha.hk.am());
                InStr = InStr.Replace(ha.hk.G(), ha.hk.aN());
            } catch { }; return InStr;
        }

        /// <summary>
        /// Undoes Encryptit's two substitutions, decodes the Base64 and decrypts with the same key.
        /// On any failure it returns String.Empty.
        /// </summary>
        internal static string DeCryptit(string InStr)
        {
            string Key = ha.hk.al();

            var sy = new Perk.Symmetric(Perk.Symmetric.Provider.TripleDES, true);
            var TripleKey = new Perk.Data(Key);
            Perk.Data Dat = null;
            try
            {
                var Encrypted = new Perk.Data();
                InStr = InStr.Replace(ha.hk.am(), ha.hk.aM());
                InStr = InStr.Replace(ha.hk.aN(), ha.hk.G());
                Encrypted.Base64 = InStr; Dat = sy.Decrypt(Encrypted, TripleKey);
            } catch { }; return Dat == null ? string.Empty : Dat.ToString();
        }

    }

}
