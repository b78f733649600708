using Model.JsonClass;

namespace Holders
{
    public static class ModelKey
    {
        public static string Read(GetInventoryWarnReportObject model) => model.STypeID;
    }
}
