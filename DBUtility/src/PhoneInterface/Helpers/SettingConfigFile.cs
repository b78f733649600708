namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the ElvaRex 3 edition's area databases.</summary>
    internal class SettingConfigFile
    {
        /// <summary>The connection string of the area's database <paramref name="areaCode"/>.</summary>
        public string GetConfigString(string areaCode)
        {
            return DbConnectionProvider.Resolve(areaCode);
        }
    }
}
