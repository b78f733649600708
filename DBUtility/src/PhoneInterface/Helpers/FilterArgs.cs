namespace DBUtility.PhoneInterface
{
    /// <summary>The values of the @parameters of the module customer list (12.0 edition), in the order the SQL names them (see ValueList).</summary>
    internal class FilterArgs<T1, T2> : ValueList<object>
    {
        public FilterArgs(T1 value1, T2 value2)
            : base((object)value1, (object)value2)
        {
        }
    }
}
