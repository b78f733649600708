/*
 * Two name getters, a main table name and a field list, each throwing the exception Lacking.Of
 * gives for that member.
 */
namespace EVTAVIA.Controllers
{
    public static class Query_HYMbianma
    {
        public static string TableName_Main { get { throw Lacking.Of("Query_HYMbianma.TableName_Main"); } }

        public static string Field_ListStr { get { throw Lacking.Of("Query_HYMbianma.Field_ListStr"); } }
    }
}
