using System;
using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0834
    {
        public static int Get(GetSaleDetailReportRootObject model) => int.Parse(model.ReportID);
        public static int Read(GetSaleDetailReportRootObject model) => int.Parse(model.ReportID);
    }
}
