namespace DBUtility.PhoneInterface
{
    /// <summary>The @parameter of a login query as an object (Dapper reads its property): @LoginId.</summary>
    internal class ParamBinding<T>
    {
        public ParamBinding(T loginId)
        {
            LoginId = loginId;
        }

        public T LoginId { get; }
    }
}
