using Model;

namespace Holders
{
    public static class Holder019
    {
        public static void Set(Belrator_XGPushModel model, string value) => model.ZTName = value;

        public static void SetCompany(Belrator_XGPushModel model, string value) => model.ZTName = value;
    }
}
