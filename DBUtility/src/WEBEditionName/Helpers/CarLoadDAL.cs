namespace DBUtility.WEBEditionName
{
    /// <summary>ERPA8Top_98_3's carload settings and SQL; not in this repository, so each fails naming itself.</summary>
    internal static class CarLoadDAL
    {
        public static object GetIsConvertWeight(string DBName) { return NotInRepository.Value<object>("CarLoadDAL.GetIsConvertWeight"); }

        public static object GetIsOutConvertWeight(string DBName) { return NotInRepository.Value<object>("CarLoadDAL.GetIsOutConvertWeight"); }

        public static string SQL_Sel(System.Data.DataTable billTypes, string where) { return NotInRepository.Text("CarLoadDAL.SQL_Sel"); }
    }
}
