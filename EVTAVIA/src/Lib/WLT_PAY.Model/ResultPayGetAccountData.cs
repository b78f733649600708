namespace WLT_PAY.Model
{
    /// <summary>One record of a wallet recharge statement, as the payment platform lists it.</summary>
    public class ResultPayGetAccountData
    {
        public string TradeBillID { get; set; }
        public string ThirdSerialBillID { get; set; }
        public string LoginName { get; set; }
        public string UsePhone { get; set; }
        public string UserType { get; set; }
        public string BankName { get; set; }
        public string PayType { get; set; }
        public string Amount { get; set; }
        public string Status { get; set; }
        public string ResultNumber { get; set; }
        public string CreateDate { get; set; }
    }
}
