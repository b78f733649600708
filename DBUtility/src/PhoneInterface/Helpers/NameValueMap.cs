namespace DBUtility.PhoneInterface
{
    /// <summary>The values of the @parameters of the sheet-maker bill query (12.0 edition), in the order the SQL names them (see ValueList).</summary>
    internal class NameValueMap<T1, T2> : ValueList<object>
    {
        public NameValueMap(T1 value1, T2 value2)
            : base((object)value1, (object)value2)
        {
        }
    }
}
