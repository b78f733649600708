using System;

namespace EVTAVIA.Controllers
{
    public static class BaseFunction
    {
        /// <summary>The names of one product-line type, for the use-count check: the query is not in this repository.</summary>
        public static string GetOneTypeNameList(string dbName, string typeName)
        {
            throw new NotSupportedException("BaseFunction.GetOneTypeNameList: the query is not in this repository");
        }
    }
}
