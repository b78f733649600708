namespace Holders
{
    /// <summary>The query's parameter object (Dapper reads its property name).</summary>
    public static class PTypeIdParameter
    {
        public static object Wrap(string pTypeID) => new { PTypeID = pTypeID };
    }
}
