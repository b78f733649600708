namespace DBUtility.PhoneInterface
{
    /// <summary>Which database of an account set a connection is for.</summary>
    internal enum ConfigDbType
    {
        /// <summary>The account set's business database.</summary>
        Business
    }
}
