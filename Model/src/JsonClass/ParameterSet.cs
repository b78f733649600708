namespace Model.JsonClass
{
    /// <summary>
    /// The one @parameter of a query as an object (Dapper reads its property): @UserCode, as the
    /// plain twin of UpdateBIllDispatchState passes new { UserCode = ... }.
    /// </summary>
    public class ParameterSet<T>
    {
        public ParameterSet(T userCode)
        {
            UserCode = userCode;
        }

        public T UserCode { get; }
    }
}
