namespace EVTAVIA.Controllers
{
    public static class FuncStr
    {
        /// <summary>The statement with its placeholder filled.</summary>
        public static string SqlFormat(string sql, string value)
        {
            return string.Format(sql, value);
        }
    }
}
