namespace DBUtility.PhoneInterface
{
    /// <summary>The system information of an account set (the DraleRa0 edition's customer queries). How it is read is not in this repository: it fails, naming itself.</summary>
    internal static class BasePage
    {
        public static SysInfo GetSysInfo(object connection)
        {
            throw NotInRepository.Rule("BasePage.GetSysInfo");
        }

        internal sealed class SysInfo
        {
            /// <summary>The BSP system flag.</summary>
            public object BspSys { get; set; }
        }
    }
}
