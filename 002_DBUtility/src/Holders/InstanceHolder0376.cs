using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0376
    {
        public static string GetOwner(GetReceivableListReportRootObject model) => model.BTypeId;
    }
}
