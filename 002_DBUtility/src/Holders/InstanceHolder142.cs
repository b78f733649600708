using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder142
    {
        public static void Set(DispatchData data, string value) => data.DocuNo = value;
    }
}
