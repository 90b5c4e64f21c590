using System.DirectoryServices.AccountManagement;

namespace SytaVik
{
    public class namer
    {
        public namer() 
        {

        }
        /// <summary>
        /// Reads DisplayName of the signed-in account's UserPrincipal on every call; may be null.
        /// </summary>
        public string GetName()
        {
            return UserPrincipal.Current.DisplayName;
        }
    }
}
