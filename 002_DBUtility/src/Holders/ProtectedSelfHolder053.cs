using Model;

namespace Holders
{
    public static class ProtectedSelfHolder053
    {
        public static void SetTypeName(Belrator_XGPushModel model, string value) => model.BillTypeName = value;
        public static void Set(Belrator_XGPushModel model, string value) => model.BillTypeName = value;
    }
}
