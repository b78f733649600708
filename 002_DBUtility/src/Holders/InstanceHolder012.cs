using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder012
    {
        public static string Read(GetInventoryWarnReportObject model) => model.STypeID;
    }
}
