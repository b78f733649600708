namespace EVTAVIA
{
    /// <summary>The attendance, plan and today-report methods' name for DBUtility.JsonHelper.</summary>
    public static class HJJsonHelper
    {
        public static string SerializeObject(object value)
        {
            return DBUtility.JsonHelper.SerializeObject(value);
        }
    }
}
