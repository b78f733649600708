using System;
using System.Web;

namespace BLL.WltDispatch
{
    public static class WltDisp
    {
        /// <summary>Records which module a user opened (usage profile): no edition class holds this statement.</summary>
        public static void CreateLineDetailList(HttpRequestBase request, string moduleId)
        {
            throw new NotSupportedException("WltDisp.CreateLineDetailList: no edition class holds the module-usage statement");
        }
    }
}
