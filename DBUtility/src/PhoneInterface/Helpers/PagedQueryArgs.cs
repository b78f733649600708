namespace DBUtility.PhoneInterface
{
    /// <summary>The values of the @parameters of the dispatch-fee paging query (DraleRa0), in the order the SQL names them (see ValueList).</summary>
    internal class PagedQueryArgs<T1, T2, T3, T4, T5, T6, T7> : ValueList<object>
    {
        public PagedQueryArgs(T1 value1, T2 value2, T3 value3, T4 value4, T5 value5, T6 value6, T7 value7)
            : base((object)value1, (object)value2, (object)value3, (object)value4, (object)value5, (object)value6, (object)value7)
        {
        }
    }
}
