using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1322
    {
        public static int Read(GetATypeTotalDetailReportRootObject model) => model.OrderType;
    }
}
