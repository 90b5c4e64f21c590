// Stand-in for the app-store licence behind FrmMain.c_Store (Cls_Extras.HardExtraSub reads Active).
// There is no store here: Active answers unpaid (false), and only a test's own call to
// SetActiveForTest changes it. The program never calls SetActiveForTest.
namespace EvvoVo
{
    public class StoreLicense
    {
        /// <summary>True when the store reports the paid licence; false (unpaid) unless a test set it.</summary>
        public bool Active { get; private set; }

        /// <summary>For tests only: sets what Active answers.</summary>
        public void SetActiveForTest(bool active)
        {
            Active = active;
        }
    }
}
