using System.Data;

namespace Holders
{
    public static class DataTableExpressionEvaluator
    {
        public static object Compute(DataTable dt, string expression, string filter) => dt.Compute(expression, filter);
    }
}
