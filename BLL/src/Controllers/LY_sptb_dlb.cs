using System;
using System.Data;

namespace BLL
{
    /// <summary>The login page's tables: the account sets of an installation and the USB-key logins.</summary>
    public class LY_sptb_dlb
    {
        public static class constr
        {
            /// <summary>The USB-key login table (encrypted key "zt" and "username" per row): its query is not in this repository.</summary>
            public static DataTable Gettable()
            {
                throw new NotSupportedException("LY_sptb_dlb.constr.Gettable(): the query of the USB-key login table is not in this repository");
            }

            /// <summary>The account sets served under the virtual directory name.</summary>
            public static DataTable Gettable(string virtualName)
            {
                return new NewLoginBLL().GetAccountSetInfo(virtualName);
            }
        }
    }
}
