/*
 * Each property and method passes a fixed text, "DBCommProduce." followed by its own name, to
 * NotInRepository.Text and returns what that gives. Nothing is cached, so every read or call goes
 * to NotInRepository.Text again. The keys are string literals, so renaming a member leaves its key
 * unchanged, and a key edited on its own no longer matches its member's name.
 */
namespace DBUtility
{
    /// <summary>SQL texts and the procedure name prefix of ElvaRex_3's customer-visit jobs; not in this repository, so each fails naming itself.</summary>
    internal static class DBCommProduce
    {
        /// <summary>
        /// The procedure name prefix is a property, not a method, yet it is still read through
        /// NotInRepository.Text on every access.
        /// </summary>
        public static string PRO_NAME_DAL_DAYCARE { get { return DBUtility.NotInRepository.Text("DBCommProduce.PRO_NAME_DAL_DAYCARE"); } }

        /// <summary>
        /// The GetBtypeSelect group runs from here through UserWhere, and each key repeats the
        /// method name after the class name.
        /// </summary>
        public static string GetCode_GetBtypeSelect_ParentManger(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetBtypeSelect_ParentManger"); }

        public static string GetCode_GetBtypeSelect_Pos(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetBtypeSelect_Pos"); }

        public static string GetCode_GetBtypeSelect_Teminal(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetBtypeSelect_Teminal"); }

        public static string GetCode_GetBtypeSelect_Teminal_Pos(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetBtypeSelect_Teminal_Pos"); }

        public static string GetCode_GetBtypeSelect_UserCode2(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetBtypeSelect_UserCode2"); }

        public static string GetCode_GetBtypeSelect_UserName2(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetBtypeSelect_UserName2"); }

        public static string GetCode_GetBtypeSelect_UserWhere(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetBtypeSelect_UserWhere"); }

        /// <summary>
        /// The GetCustomerVisitData group runs from here through VisitPersonData2. Numbered
        /// variants such as Arrears3 or BTypeCode2 have keys of their own, and the code ties them
        /// to the unnumbered ones in no way.
        /// </summary>
        public static string GetCode_GetCustomerVisitData_AreaData(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_AreaData"); }

        public static string GetCode_GetCustomerVisitData_Arrears(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_Arrears"); }

        public static string GetCode_GetCustomerVisitData_Arrears3(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_Arrears3"); }

        public static string GetCode_GetCustomerVisitData_Arrears4(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_Arrears4"); }

        public static string GetCode_GetCustomerVisitData_Arrears5(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_Arrears5"); }

        /// <summary>
        /// The key here is the literal "DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode", and
        /// each numbered variant below adds its digit to that text.
        /// </summary>
        public static string GetCode_GetCustomerVisitData_BTypeCode(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode"); }

        public static string GetCode_GetCustomerVisitData_BTypeCode2(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode2"); }

        public static string GetCode_GetCustomerVisitData_BTypeCode3(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode3"); }

        public static string GetCode_GetCustomerVisitData_BTypeCode4(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode4"); }

        public static string GetCode_GetCustomerVisitData_BTypeCode5(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode5"); }

        public static string GetCode_GetCustomerVisitData_CusData(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_CusData"); }

        public static string GetCode_GetCustomerVisitData_HasAccountBill(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_HasAccountBill"); }

        public static string GetCode_GetCustomerVisitData_HasBill(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_HasBill"); }

        public static string GetCode_GetCustomerVisitData_LevelData(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_LevelData"); }

        public static string GetCode_GetCustomerVisitData_VisitPersonData(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_VisitPersonData"); }

        public static string GetCode_GetCustomerVisitData_VisitPersonData2(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetCustomerVisitData_VisitPersonData2"); }

        /// <summary>
        /// GetTodayBillTotalWithMapSubmit and HttpPtypeSaleNum follow the same key pattern outside
        /// the two groups above.
        /// </summary>
        public static string GetCode_GetTodayBillTotalWithMapSubmit(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_GetTodayBillTotalWithMapSubmit"); }

        public static string GetCode_HttpPtypeSaleNum(params object[] args) { return DBUtility.NotInRepository.Text("DBCommProduce.GetCode_HttpPtypeSaleNum"); }
    }
}
