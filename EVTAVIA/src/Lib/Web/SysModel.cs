namespace EVTAVIA.Controllers
{
    /// <summary>The login page the console sends an anonymous visitor to, and the codes of a page answer.</summary>
    public static class SysModel
    {
        public const string LOGIN_PAGE_NAME = "V_Login";
        public const string LOGIN_FOLDER_NAME = "Login";
        public const int CODE_YES = 1;
        public const int CODE_NO = 0;
    }
}
