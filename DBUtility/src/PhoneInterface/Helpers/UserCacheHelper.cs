namespace DBUtility.PhoneInterface
{
    /// <summary>The cache of logged-in users (which account set a user works in). Its rule is not in this repository: it fails, naming itself.</summary>
    internal class UserCacheHelper
    {
        /// <summary>The connection string of the account set the user <paramref name="loginUserId"/> is logged in to.</summary>
        public string GetCacheByLoginUserID(string loginUserId)
        {
            throw NotInRepository.Rule("UserCacheHelper.GetCacheByLoginUserID");
        }
    }
}
