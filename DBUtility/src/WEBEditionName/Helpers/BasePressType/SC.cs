namespace BasePressType
{
    /// <summary>
    /// SQL texts, column names and log titles of KhtPublicMethod (customer-app users). The SQL
    /// texts and column names are not in this repository: each fails naming itself. Values that
    /// can be told are given (Empty, One); tags compared only with each other (Insert, Update)
    /// and status results whose values cannot be told (b, c) hold their own names; log titles
    /// hold their names so that logging an error does not fail.
    /// </summary>
    internal static class SC
    {
        private static string Hidden(string name)
        {
            return DBUtility.NotInRepository.Text("SC." + name);
        }

        public const string Empty = "";
        public const string One = "1";
        public const string Insert = "Insert";
        public const string Update = "Update";
        public const string b = "b";
        public const string c = "c";

        public const string UserDefaultAddressAddError = "UserDefaultAddressAddError";
        public const string GetBindKHTUserStatus = "GetBindKHTUserStatus";
        public const string KHTUserAddError = "KHTUserAddError";
        public const string AddKhtUserLimitError = "AddKhtUserLimitError";

        public static string s_Administ { get { return Hidden("s_Administ"); } }
        public static string s_Provide { get { return Hidden("s_Provide"); } }
        public static string s_Store { get { return Hidden("s_Store"); } }
        public static string U_T_PMU_UserDefaultAddressManage { get { return Hidden("U_T_PMU_UserDefaultAddressManage"); } }
        public static string B_ServiceProviderCode { get { return Hidden("B_ServiceProviderCode"); } }
        public static string B_ServiceProviderName { get { return Hidden("B_ServiceProviderName"); } }
        public static string SqlEndFlag { get { return Hidden("SqlEndFlag"); } }
        public static string dataSplit { get { return Hidden("dataSplit"); } }
        public static string S_KHT_User_Select { get { return Hidden("S_KHT_User_Select"); } }
        public static string IsUsed { get { return Hidden("IsUsed"); } }
        public static string IsBindNumber { get { return Hidden("IsBindNumber"); } }
        public static string Select { get { return Hidden("Select"); } }
        public static string VersionType { get { return Hidden("VersionType"); } }
        public static string o { get { return Hidden("o"); } }
        public static string p { get { return Hidden("p"); } }
        public static string q { get { return Hidden("q"); } }
        public static string I_KHT_User_Head { get { return Hidden("I_KHT_User_Head"); } }
        public static string I_KHT_User_Tail { get { return Hidden("I_KHT_User_Tail"); } }
        public static string I_KHT_Clouds_Head { get { return Hidden("I_KHT_Clouds_Head"); } }
        public static string I_KHT_Clouds_Tail { get { return Hidden("I_KHT_Clouds_Tail"); } }
        public static string U_KHT_User_Head { get { return Hidden("U_KHT_User_Head"); } }
        public static string U_KHT_User_Tail { get { return Hidden("U_KHT_User_Tail"); } }
        public static string S_DateTime { get { return Hidden("S_DateTime"); } }
        public static string UserLimitHead { get { return Hidden("UserLimitHead"); } }
    }
}
