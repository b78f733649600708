namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of DecimalPlace that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class DecimalPlace
    {
        public static int ThreeAreaQty
        {
            get { return NotInRepository.Value<int>("DecimalPlace.ThreeAreaQty"); }
        }

        public static int ThreeAreaQtyToMoney
        {
            get { return NotInRepository.Value<int>("DecimalPlace.ThreeAreaQtyToMoney"); }
        }
    }
}
