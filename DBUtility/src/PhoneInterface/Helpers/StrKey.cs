namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of StrKey that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class StrKey
    {
        public static string InventoryControl_KHTAPIData_Sql
        {
            get { return NotInRepository.Value<string>("StrKey.InventoryControl_KHTAPIData_Sql"); }
        }

        public static string InventoryControl_KHTAPIData_Sql_1
        {
            get { return NotInRepository.Value<string>("StrKey.InventoryControl_KHTAPIData_Sql_1"); }
        }
    }
}
