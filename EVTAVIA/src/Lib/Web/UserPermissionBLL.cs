/*
 * Both rights lookups of the user-rights page throw NotSupportedException on every call.
 */
using System;

namespace EVTAVIA.Controllers
{
    /// <summary>Rights of the user-rights page: their queries are not in this repository.</summary>
    public static class UserPermissionBLL
    {
        /// <summary>
        /// None of the three arguments is read, so callers must catch the exception rather than
        /// expect an empty rights result.
        /// </summary>
        public static object GetRightsByUserId(string userId, string loginId, string dbName)
        {
            throw new NotSupportedException("UserPermissionBLL.GetRightsByUserId: the rights query is not in this repository");
        }

        public static string GetRoleIdByUsedId(string userId, string dbName)
        {
            throw new NotSupportedException("UserPermissionBLL.GetRoleIdByUsedId: the role query is not in this repository");
        }
    }
}
