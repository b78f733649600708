namespace DBUtility.PhoneInterface
{
    /// <summary>The registration code the phone classes ask the product version for.</summary>
    internal static class RalmevelProductVersionExtensions
    {
        /// <summary>
        /// The machine's registration code for the add-on's licence. How it is made is not in this
        /// repository and none is made here, so the registration check stays in force: it fails,
        /// naming itself.
        /// </summary>
        public static string GetAppVerCode(this RalmevelProductVersion version, string hardwareInfo, string key)
        {
            throw NotInRepository.Rule("RalmevelProductVersion.GetAppVerCode");
        }
    }
}
