/*
 * Holds four strings: two stamp values, a user code and an account set number.
 */
namespace Model.JsonClass
{
    public class SubmitDispatchRecover
    {
        public string Cust_PurchaseBillStamp { get; set; }
        public string Cust_PurchaseBillDetilStamp { get; set; }
        public string UserCode { get; set; }
        public string AccountSetNumber { get; set; }
    }
}
