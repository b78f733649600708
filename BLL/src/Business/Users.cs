using System.Configuration;

namespace BLL.Interface
{
    /// <summary>The installation's registered user.</summary>
    public class Users : BaseInterfaceBLL
    {
        /// <summary>
        /// The registration code of this installation: the web app's setting RegisterCode, written
        /// there by the registration; "" while the installation is not registered.
        /// </summary>
        public string CodeUsers()
        {
            return ConfigurationManager.AppSettings["RegisterCode"] ?? "";
        }
    }
}
