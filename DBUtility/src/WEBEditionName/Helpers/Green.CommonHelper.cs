namespace Green
{
    /// <summary>The installed project of ElvaRex_3's car reports (Green.CommonHelper.InstallHelper.InstallCode).</summary>
    internal static class CommonHelper
    {
        public static class InstallHelper
        {
            /// <summary>The code of the installed client project; where it is recorded is not in this repository.</summary>
            public static int InstallCode { get { return global::DBUtility.NotInRepository.Value<int>("Green.CommonHelper.InstallHelper.InstallCode"); } }
        }
    }
}
