namespace SysPublics
{
    public static class CommonVar
    {
        /// <summary>The session key of the signed-in administrator.</summary>
        public const string AdminID = "AdminID";
    }
}
