namespace DBUtility.WEBEditionName
{
    /// <summary>Formats of PunchListQuery's location update (the long date: date and time).</summary>
    internal static class ConstantUtils
    {
        public static string LongDate_FormatL { get { return "yyyy-MM-dd HH:mm:ss"; } }
    }
}
