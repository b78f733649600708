/*
 * Holds strings that identify one printed item (database, user, customer, order and print codes)
 * and has no logic.
 */
namespace Model.JsonClass
{
    public class SubmitGraspBillPrintSuccess
    {
        public string DbName { get; set; }
        public string UserID { get; set; }
        public string CustomerName { get; set; }
        public string OrderNum { get; set; }
        public string dstr_or_odno { get; set; }
        public string ds_menuid { get; set; }
        public string PVODetailID { get; set; }
        public string PrintInfoCode { get; set; }
    }
}
