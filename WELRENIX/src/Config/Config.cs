namespace WELRENIX.Config
{
    public static class Config
    {
        /// <summary>The kinds of install log.</summary>
        public enum SendLogType
        {
            Upgrade
        }
    }
}
