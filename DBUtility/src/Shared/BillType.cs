namespace Model
{
    /// <summary>Bill types as stored in Bill_Base.BillType (numbered by default: the product's numbers are not in this repository).</summary>
    public enum BillType
    {
        FHD
    }
}
