namespace DBUtility.PhoneInterface
{
    /// <summary>The @parameters of a bill query as an object (Dapper reads its properties): @ModifyUserNo and @BillNo.</summary>
    internal class BillKeyPair<TModifyUserNo, TBillNo>
    {
        public BillKeyPair(TModifyUserNo modifyUserNo, TBillNo billNo)
        {
            ModifyUserNo = modifyUserNo;
            BillNo = billNo;
        }

        public TModifyUserNo ModifyUserNo { get; }

        public TBillNo BillNo { get; }
    }
}
