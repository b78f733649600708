namespace ClassLibraryMD.StringEx
{
    internal static class CStringHelper
    {
        /// <summary>
        /// The ProductVersion key of the registration list from the product version and the
        /// hardware description. How the key is made is not in this repository and none is made
        /// here, so the registration check stays in force.
        /// </summary>
        public static string StrConcat(object productVersion, string hardwareInfo, string separator)
        {
            throw global::DBUtility.NotInRepository.Rule("ClassLibraryMD.StringEx.CStringHelper.StrConcat");
        }
    }
}
