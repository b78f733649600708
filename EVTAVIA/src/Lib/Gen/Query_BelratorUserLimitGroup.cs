/*
 * TableName is a string whose getter throws what Lacking.Of returns.
 */
namespace EVTAVIA.Controllers
{
    public static class Query_BelratorUserLimitGroup
    {
        public static string TableName { get { throw Lacking.Of("Query_BelratorUserLimitGroup.TableName"); } }
    }
}
