namespace DBUtility.PhoneInterface
{
    /// <summary>The phone configuration's resources: SQL texts (hidden text: reading one fails, naming it).</summary>
    internal static class WebPhoneConfigInfo
    {
        internal static class GetResource
        {
            public static string SpecialSql_GetDepartmentList1 { get { return NotInRepository.Text("WebPhoneConfigInfo.GetResource.SpecialSql_GetDepartmentList1"); } }
            public static string SpecialSql_GetDepartmentList2 { get { return NotInRepository.Text("WebPhoneConfigInfo.GetResource.SpecialSql_GetDepartmentList2"); } }
            public static string SpecialSql_GetSTypeList1 { get { return NotInRepository.Text("WebPhoneConfigInfo.GetResource.SpecialSql_GetSTypeList1"); } }
            public static string SpecialSql_GetSTypeList2 { get { return NotInRepository.Text("WebPhoneConfigInfo.GetResource.SpecialSql_GetSTypeList2"); } }

            /// <summary>The connection of an app code or request (how it is resolved is not in this repository).</summary>
            public static string GetConn(object appCodeOrRequest)
            {
                throw NotInRepository.Rule("WebPhoneConfigInfo.GetResource.GetConn");
            }
        }
    }
}
