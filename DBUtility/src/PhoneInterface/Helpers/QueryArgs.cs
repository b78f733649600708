namespace DBUtility.PhoneInterface
{
    /// <summary>The values of the @parameters of the sheet-maker detail query (12.0 edition), in the order the SQL names them (see ValueList).</summary>
    internal class QueryArgs<T1, T2> : ValueList<object>
    {
        public QueryArgs(T1 value1, T2 value2)
            : base((object)value1, (object)value2)
        {
        }
    }
}
