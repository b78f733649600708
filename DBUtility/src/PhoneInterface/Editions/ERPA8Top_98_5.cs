namespace DBUtility.PhoneInterface
{
    /// <summary>ERPA8Top 98.5, the base of 99.0 and 99.2: the 98.3 edition.</summary>
    internal class ERPA8Top_98_5 : ERPA8Top_98_3
    {
        public ERPA8Top_98_5()
        {
        }
    }
}
