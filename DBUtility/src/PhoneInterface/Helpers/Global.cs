namespace DBUtility.PhoneInterface
{
    /// <summary>The customer-link (KHT) SQL texts, its log and its order states.</summary>
    internal static class Global
    {
        /// <summary>The KHT SQL texts (hidden text: reading one fails, naming it).</summary>
        internal static class Sql_KHT
        {
            public static string KHTGetPTypeImageList { get { return NotInRepository.Text("Global.Sql_KHT.KHTGetPTypeImageList"); } }
            public static string KHTLoginGetPasswordStata { get { return NotInRepository.Text("Global.Sql_KHT.KHTLoginGetPasswordStata"); } }
            public static string KHTLoginGetPasswordStata_Two_Pwd { get { return NotInRepository.Text("Global.Sql_KHT.KHTLoginGetPasswordStata_Two_Pwd"); } }
            public static string KHTLoginGetPasswordStata_Two_Wechat { get { return NotInRepository.Text("Global.Sql_KHT.KHTLoginGetPasswordStata_Two_Wechat"); } }
            public static string KHTLoginUpdateLogTime_One_Sql { get { return NotInRepository.Text("Global.Sql_KHT.KHTLoginUpdateLogTime_One_Sql"); } }
            public static string KHT_GetOrderOfBillHead { get { return NotInRepository.Text("Global.Sql_KHT.KHT_GetOrderOfBillHead"); } }
            public static string KHT_GetOrderOfBillList { get { return NotInRepository.Text("Global.Sql_KHT.KHT_GetOrderOfBillList"); } }
            public static string KHT_GetOrderOfBillList_Tail { get { return NotInRepository.Text("Global.Sql_KHT.KHT_GetOrderOfBillList_Tail"); } }
            public static string KHT_ModifyPassword_Sql { get { return NotInRepository.Text("Global.Sql_KHT.KHT_ModifyPassword_Sql"); } }
            public static string KHT_UserAccessToken { get { return NotInRepository.Text("Global.Sql_KHT.KHT_UserAccessToken"); } }
            public static string UserLimitList { get { return NotInRepository.Text("Global.Sql_KHT.UserLimitList"); } }
        }

        /// <summary>The order states of the KHT queries (not in this repository: reading one fails, naming it).</summary>
        internal static class ParamSourceMgrClass
        {
            public static string AllOrderState { get { return NotInRepository.Text("Global.ParamSourceMgrClass.AllOrderState"); } }
        }

        internal static class Log
        {
            public static void Write(string message)
            {
                LogHelper.Error(message);
            }
        }

        /// <summary>The hand-made condition joined from its parts (how it is put together is not in this repository).</summary>
        public static string CombinHandStr(string parts, string join)
        {
            throw NotInRepository.Rule("Global.CombinHandStr");
        }
    }
}
