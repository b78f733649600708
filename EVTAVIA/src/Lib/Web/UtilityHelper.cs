namespace EVTAVIA.Controllers
{
    public static class UtilityHelper
    {
        /// <summary>A request value as text (empty when absent).</summary>
        public static string RequestEncryptString(string value)
        {
            return (value ?? "").Trim();
        }
    }
}
