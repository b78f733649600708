namespace EVTAVIA.Controllers
{
    public static class NConvert
    {
        /// <summary>The number in the text; 0 when it is empty or not a number.</summary>
        public static int ToInt(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }
    }
}
