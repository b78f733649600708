namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The database-kind number ElvaRex_3 passes as the default result of a count (its value is not
    /// in this repository: the plainest value, 0).
    /// </summary>
    internal enum Convert_98_3
    {
        DBName = 0
    }

    /// <summary>The same for the 1.8 system (value not in this repository: 0).</summary>
    internal enum Convert_98_3_1_8
    {
        DBName_1_8 = 0
    }
}
