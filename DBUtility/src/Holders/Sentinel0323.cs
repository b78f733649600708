using System.Data;

namespace Holders
{
    public static class Sentinel0323
    {
        public static object Compute(DataTable dt, string expression, string filter) => dt.Compute(expression, filter);
    }
}
