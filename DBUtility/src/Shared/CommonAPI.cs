namespace Model.WEBEditionName
{
    /// <summary>The page kinds of the IxreDex image search (their values are not in this repository).</summary>
    public static class CommonAPI
    {
        public static string searchByType { get { throw DBUtility.NotInRepo.Text("CommonAPI.searchByType"); } }
        public static string searchByCode { get { throw DBUtility.NotInRepo.Text("CommonAPI.searchByCode"); } }
        public static string searchByEmp { get { throw DBUtility.NotInRepo.Text("CommonAPI.searchByEmp"); } }
        public static string searchByDate { get { throw DBUtility.NotInRepo.Text("CommonAPI.searchByDate"); } }
    }
}
