namespace Model.JsonClass
{
    /// <summary>
    /// The @parameters of a query as an object (Dapper reads its properties): @BillID and
    /// @BillTypeID, as in new { BillID, BillTypeID }.
    /// </summary>
    public class KeyValueParameters<TBillID, TBillTypeID>
    {
        public KeyValueParameters(TBillID billID, TBillTypeID billTypeID)
        {
            BillID = billID;
            BillTypeID = billTypeID;
        }

        public TBillID BillID { get; }

        public TBillTypeID BillTypeID { get; }
    }
}
