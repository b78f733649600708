namespace Model
{
    /// <summary>Bill states as stored in BillStatus (numbered by default: the product's numbers are not in this repository).</summary>
    public enum BillStatusEnum
    {
        派车中
    }
}
