/*
 * Exposes five saved activation values as string properties, each reading or writing one numbered
 * user variable, 1 through 5 in order, on the Pk store of the main form's tbActivate. Nothing is
 * cached here: every get and set goes straight to that store, so the main form and its tbActivate
 * must exist before use.
 */
using System.Windows.Forms;

namespace EvvoVo {
	/// <summary>Conatins variables related to the Activate form of the application, including license activation and holding the current saved activation information.</summary>
	internal class Cls_Activate {
		private readonly FrmMain frm;

		public string Activated {
			get { return frm.c_Extras.tbActivate.Pk.GetUserVariable(1); }
			set { frm.c_Extras.tbActivate.Pk.SetUserVariable(1, value); }
		}
		public string Activated_Date {
			get { return frm.c_Extras.tbActivate.Pk.GetUserVariable(2); }
			set { frm.c_Extras.tbActivate.Pk.SetUserVariable(2, value); }
		}
		public string Activated_Name {
			get { return frm.c_Extras.tbActivate.Pk.GetUserVariable(3); }
			set { frm.c_Extras.tbActivate.Pk.SetUserVariable(3, value); }
		}
		public string Activated_Key {
			get { return frm.c_Extras.tbActivate.Pk.GetUserVariable(4); }
			set { frm.c_Extras.tbActivate.Pk.SetUserVariable(4, value); }
		}
		public string Activated_Email {
			get { return frm.c_Extras.tbActivate.Pk.GetUserVariable(5); }
			set { frm.c_Extras.tbActivate.Pk.SetUserVariable(5, value); }
		}

		public Cls_Activate(FrmMain fm) {
			frm = fm;
		}
	}
}
