/*
 * Every statement property throws NotSupportedException when it is read instead of returning SQL,
 * so any caller that reaches one fails with a message naming that property.
 */
using System;

namespace WLTGJ.common
{
    /// <summary>The ordering service's statements: they are not in this repository.</summary>
    public static class Query_CommCmd
    {
        public static string Admin_Auth_ChangeBaseInfoByVisitor { get { throw NotHeld("Admin_Auth_ChangeBaseInfoByVisitor"); } }
        public static string GetKHTUserLimit { get { throw NotHeld("GetKHTUserLimit"); } }
        public static string GetKHTUserLimitTeam { get { throw NotHeld("GetKHTUserLimitTeam"); } }
        public static string GetKHTUserLimitTeamWithLimitName { get { throw NotHeld("GetKHTUserLimitTeamWithLimitName"); } }

        /// <summary>
        /// Builds the exception without throwing it; each getter throws it, so the stack trace
        /// starts at that getter.
        /// </summary>
        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("Query_CommCmd." + name + ": the statement is not in this repository");
        }
    }
}
