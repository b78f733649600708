using System.Data;
using static Model.Web_Query;

namespace BLL
{
    public class Funs
    {
        /// <summary>Paged car-load bill lists of the signed-in user's web edition.</summary>
        public static class PageFun
        {
            /// <summary>The account set whose car-load bills are listed.</summary>
            public static DataTable GetTable(string dbName)
            {
                return new DataTable(dbName);
            }

            /// <summary>One page of the car-load bills of the table's account set that match the query.</summary>
            public static DataTable GetPagedTable(DataTable source, Query_CarLoadBillIndex query, int page, int pageSize, ref int count, object user)
            {
                return RequestUser.Current.WebEdition.GetBelratorCarLoadBillIndex(query, page, pageSize, ref count, source.TableName);
            }
        }
    }
}
