namespace WELRENIX
{
    public static class Helper
    {
        /// <summary>The parts of an install data set that name its table and its identifier.</summary>
        public static class Initial_SQLTableInstallData
        {
            public static string TableName(global::WELRENIX.Initial_SQLTableInstallData data) => data.Part("TableName");

            public static string Guid(global::WELRENIX.Initial_SQLTableInstallData data) => data.Part("Guid");
        }
    }
}
