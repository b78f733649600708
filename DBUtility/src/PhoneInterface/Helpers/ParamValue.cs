namespace DBUtility.PhoneInterface
{
    /// <summary>The @parameter of a service-flag update as an object (Dapper reads its property): @ParId.</summary>
    internal class ParamValue<T>
    {
        public ParamValue(T parId)
        {
            ParId = parId;
        }

        public T ParId { get; }
    }
}
