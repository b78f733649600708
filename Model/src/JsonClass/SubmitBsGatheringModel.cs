/*
 * Holds one submission's strings: bill, login and dispatch keys, a token and a connection string.
 * The retcode and retMsg reply fields sit in the same object. IsCheck, like every field, is a
 * string, so any flag arrives as text the reader must interpret.
 */
namespace Model.JsonClass
{
    public class SubmitBsGatheringModel
    {
        public string BillType { get; set; }
        public string BillID { get; set; }
        public string CarID { get; set; }
        public string IsCheck { get; set; }
        public string LoginID { get; set; }
        public string BillCode { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string Token { get; set; }
        public string DispatchNoKey { get; set; }
        /// <summary>
        /// BSBillBackNoIDArr and SaleBillNoIDArr are single strings, not lists; any split into ids
        /// happens outside this class.
        /// </summary>
        public string BSBillBackNoIDArr { get; set; }
        public string SaleBillNoIDArr { get; set; }
        public string UserAccount { get; set; }
        public string BsBillBackType { get; set; }
        public string sourceSysID { get; set; }
        public string BsGatheringStatus { get; set; }
        public string retMsg { get; set; }
        public string retcode { get; set; }
        public string ApplyUserName { get; set; }
        public string ApplyUserFullName { get; set; }
        public string ConnectionString { get; set; }
    }
}
