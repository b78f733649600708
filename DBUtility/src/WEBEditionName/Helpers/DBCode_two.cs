namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of IxreDex_12_0's product-stock lists by number; the texts are not in this repository.</summary>
    internal static class DBCode_two
    {
        public static string GetDBCode(int id, params object[] args)
        {
            return NotInRepository.Text("DBCode_two.GetDBCode(" + id + ")");
        }
    }
}
