namespace ZenraRo.ERP
{
    /// <summary>The server connection the dispatch workflow opens its account-set contexts on.</summary>
    public static class SystemPara
    {
        public static string ConnectionString
        {
            get { return DBUtility.PubConstant.ConnectionString; }
        }
    }
}
