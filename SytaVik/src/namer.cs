using System.DirectoryServices.AccountManagement;

namespace SytaVik
{
    public class namer
    {
        public namer() 
        {

        }
        /// <summary>
        /// Reads DisplayName of the signed-in account's UserPrincipal on every call, then disposes
        /// that principal; may be null.
        /// </summary>
        public string GetName()
        {
            using (UserPrincipal user = UserPrincipal.Current)
            {
                return user.DisplayName;
            }
        }
    }
}
