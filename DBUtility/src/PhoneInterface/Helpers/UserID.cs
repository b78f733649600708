namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The account sets whose users' data is kept in a database of its own (sharding by user):
    /// its members are not in this repository, so no account set is mapped and each one's data
    /// stays in its own database (see PhoneExtensions.GetEnumText).
    /// </summary>
    internal enum UserID
    {
    }
}
