// Stand-in for Windows' account directory (System.DirectoryServices.AccountManagement), which Mono lacks.
// UserPrincipal.Current.DisplayName is the display name of the account the program runs under, read from
// this machine's own account database: the full-name field (the first comma-separated part of the GECOS
// field) of the entry in /etc/passwd whose uid is the current one. Null where the account has none. It holds
// no directory context, so Dispose has nothing to release.
using System.IO;
using System.Runtime.InteropServices;

namespace System.DirectoryServices.AccountManagement
{
    internal class UserPrincipal : IDisposable
    {
        [DllImport("libc")]
        private static extern uint getuid();

        internal string DisplayName { get; private set; }

        internal static UserPrincipal Current
        {
            get
            {
                string uid = getuid().ToString();
                foreach (string line in File.ReadAllLines("/etc/passwd"))
                {
                    string[] f = line.Split(':');
                    if (f.Length > 4 && f[2] == uid)
                    {
                        string name = f[4].Split(',')[0];
                        return new UserPrincipal { DisplayName = name == "" ? null : name };
                    }
                }
                return new UserPrincipal();
            }
        }

        public void Dispose() { }
    }
}
