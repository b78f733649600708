namespace DBUtility.PhoneInterface
{
    /// <summary>The @parameter of a column-title query as an object (Dapper reads its property): @whereVal.</summary>
    internal class ParamValue2<T>
    {
        public ParamValue2(T whereVal)
        {
            this.whereVal = whereVal;
        }

        public T whereVal { get; }
    }
}
