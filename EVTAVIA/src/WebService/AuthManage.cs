namespace EVTAVIA
{
    /// <summary>
    /// Checks the caller of the audit, sign-in and tracking methods (user id and BelratorSign).
    /// </summary>
    public sealed class AuthManage
    {
        public static readonly AuthManage Instance = new AuthManage();

        private AuthManage()
        {
        }

        /// <summary>
        /// True when the caller is refused. How a user's BelratorSign is made and stored is not in
        /// this repository, so no sign can be matched and every caller is refused, as
        /// DBUtility.DESEncrypt.VerificationSignature refuses every signature.
        /// </summary>
        public bool CheckUserAndRoleInDB(string userId, string belratorSign)
        {
            return true;
        }
    }
}
