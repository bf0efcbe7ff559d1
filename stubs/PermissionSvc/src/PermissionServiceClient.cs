/*
 * Stand-in for the licence server's client that the program names in "using PermissionSvc;".
 * The real service cannot be had, so this stand-in refuses every registration it is asked to
 * check: there is no key and no code that passes.
 */
namespace PermissionSvc
{
    /// <summary>
    /// Client of the licence service. CheckRegistration asks the service whether the name and code
    /// register the product; this stand-in always answers no.
    /// </summary>
    public class PermissionServiceClient
    {
        /// <summary>
        /// Returns true when the service accepts the registration. The stand-in refuses all.
        /// </summary>
        public bool CheckRegistration(string productName, string userName, string registrationCode)
        {
            return false;
        }
    }
}
