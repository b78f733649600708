namespace EVTAVIA.Controllers
{
    public static class UnitConvert
    {
        /// <summary>A count as the pages show it (digits only).</summary>
        public static string NumberFormat(int value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
