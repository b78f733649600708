namespace Model
{
    /// <summary>Kinds of data table (numbered by default: the product's numbers are not in this repository).</summary>
    public enum DataTableType
    {
        BasicInformationOfMembers
    }
}
