using System;
using Model.JsonClass;

namespace Holders
{
    public static class Sentinel045
    {
        public static int Read(GetCostReportRootObject model) => int.Parse(model.Limit);
    }
}
