namespace DBUtility.PhoneInterface
{
    /// <summary>Which ERP system an account set belongs to ("s3", ...). How it is told is not in this repository: it fails, naming itself.</summary>
    internal static class XJFSysSource
    {
        public static object ConnectToDB(string connection)
        {
            throw NotInRepository.Rule("XJFSysSource.ConnectToDB");
        }
    }
}
