namespace DBUtility.WEBEditionName
{
    internal static class CarLoadBillDAL
    {
        /// <summary>The carload bill table's name (not in this repository).</summary>
        public static string TableName { get { return NotInRepository.Text("CarLoadBillDAL.TableName"); } }
    }
}
