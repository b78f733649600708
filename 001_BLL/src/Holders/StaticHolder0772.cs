namespace Holders
{
    public static class StaticHolder0772
    {
        public static string Invoke() => DBUtility.DbHelperSQL.ConnectionString;
    }
}
