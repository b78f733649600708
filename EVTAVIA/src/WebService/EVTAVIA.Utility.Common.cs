namespace EVTAVIA.Utility
{
    /// <summary>
    /// Utility.Common as the web service's pieces reach it from namespace EVTAVIA (where
    /// EVTAVIA.Utility comes before the global Utility): the same helpers.
    /// </summary>
    public static class Common
    {
        public static int ObjToInt(object value)
        {
            return global::Utility.Common.ObjToInt(value);
        }
    }
}
