namespace DBUtility.WEBEditionName
{
    internal static class DbBase
    {
        /// <summary>The registration database (a local file) of the account set; where it lies is not in this repository.</summary>
        public static string A_UpDateReg(string DbName)
        {
            return NotInRepository.Text("DbBase.A_UpDateReg");
        }
    }
}
