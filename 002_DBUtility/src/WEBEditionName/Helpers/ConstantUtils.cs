namespace DBUtility.WEBEditionName
{
    /// <summary>Formats of PunchListQuery's location update; not in this repository, each fails naming itself.</summary>
    internal static class ConstantUtils
    {
        public static string LongDate_FormatL { get { return NotInRepository.Value<string>("ConstantUtils.LongDate_FormatL"); } }
    }
}
