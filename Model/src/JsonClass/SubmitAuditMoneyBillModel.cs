/*
 * Holds audit request strings such as user codes and table names.
 */
namespace Model.JsonClass
{
    public class SubmitAuditMoneyBillModel
    {
        public string DbName { get; set; }
        /// <summary>
        /// This property is static, so one value is shared by every instance rather than held per
        /// object.
        /// </summary>
        public static string NotAuditString { get; set; }
        public string RepealTranTabIds { get; set; }
        public string UserCode { get; set; }
        public string LoginUserCode { get; set; }
        public string SHTabDescribe { get; set; }
        public string SHTabName { get; set; }
    }
}
