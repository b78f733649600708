namespace Holders
{
    /// <summary>The bill-list query's parameter object (Dapper reads its property names).</summary>
    public static class BillListQueryParams
    {
        public static object Create(string kplx, string ywlx, string xss) => new { KPLX = kplx, YWLX = ywlx, XSS = xss };
    }
}
