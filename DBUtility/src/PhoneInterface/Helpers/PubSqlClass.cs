using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>The organisation and customer SQL texts of the KHT queries (hidden text: reading one fails, naming it).</summary>
    internal static class PubSqlClass
    {
        public static string Org_UsersDec { get { return NotInRepository.Text("PubSqlClass.Org_UsersDec"); } }
        public static string CustomerRouteorDBA8JG { get { return NotInRepository.Text("PubSqlClass.CustomerRouteorDBA8JG"); } }
        public static string BillComment_CustomerCheck { get { return NotInRepository.Text("PubSqlClass.BillComment_CustomerCheck"); } }

        internal static class DataBase
        {
            public static string Base_Unit { get { return NotInRepository.Text("PubSqlClass.DataBase.Base_Unit"); } }
            public static string Base_BaseImage { get { return NotInRepository.Text("PubSqlClass.DataBase.Base_BaseImage"); } }
        }

        // The queries built from a table and a login or request (their SQL is not in this repository).
        public static string GetFirstCustomerTypeIDByLoginId(string table, string loginId) { throw NotInRepository.Rule("PubSqlClass.GetFirstCustomerTypeIDByLoginId"); }
        public static string GetBaseImageFileList(string table, GetBTypeHasDataImageType model) { throw NotInRepository.Rule("PubSqlClass.GetBaseImageFileList"); }
        public static string GetOrgUserGrade(string loginId) { throw NotInRepository.Rule("PubSqlClass.GetOrgUserGrade"); }
    }
}
