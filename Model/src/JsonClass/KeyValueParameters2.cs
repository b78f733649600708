namespace Model.JsonClass
{
    /// <summary>
    /// The @parameters of a bill-collection query as an object (Dapper reads its properties):
    /// @TableName (the bill kind's table or procedure code) and @BillsNumber (the bill id, as the
    /// plain SQL of IxreDex_12_0 names it).
    /// </summary>
    public class KeyValueParameters2<TTableName, TBillsNumber>
    {
        public KeyValueParameters2(TTableName tableName, TBillsNumber billsNumber)
        {
            TableName = tableName;
            BillsNumber = billsNumber;
        }

        public TTableName TableName { get; }

        public TBillsNumber BillsNumber { get; }
    }
}
