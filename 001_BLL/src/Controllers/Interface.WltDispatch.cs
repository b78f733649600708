using System;

namespace BLL.Interface
{
    public static class WltDispatch
    {
        /// <summary>The parameters of the car-load map summary procedure: no edition class holds them.</summary>
        public static object GetCarLoadMapBtypeSummarySql(string beginDate, string endDate, string lodeIds, string ktypeIds, string status, string table = null)
        {
            throw new NotSupportedException("WltDispatch.GetCarLoadMapBtypeSummarySql: no edition class holds the car-load map summary parameters");
        }
    }
}
