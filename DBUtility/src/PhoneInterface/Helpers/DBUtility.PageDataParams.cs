using System.Collections.Generic;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>The parameters of a paged report query (see PageDataHelper).</summary>
    internal class PageDataParams : List<SqlParameter>
    {
    }
}
