namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3
    {
        /// <summary>The rounding the stock sums of ElvaRex_3.CargoAreaStock.cs call (no other ElvaRex_3 member uses System.Math).</summary>
        private static class Math
        {
            public static decimal SetDecimalNo(decimal value, int places)
            {
                return System.Math.Round(value, places);
            }
        }
    }
}
