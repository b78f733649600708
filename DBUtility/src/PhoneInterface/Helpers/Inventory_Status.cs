namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of Inventory_Status that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class Inventory_Status
    {
        public static int Enable
        {
            get { return NotInRepository.Value<int>("Inventory_Status.Enable"); }
        }
    }
}
