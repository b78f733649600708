using Model;

namespace Holders
{
    public static class SharedHolder96
    {
        public static void Set(Belrator_XGPushModel model, string value) => model.BillCode = value;
    }
}
