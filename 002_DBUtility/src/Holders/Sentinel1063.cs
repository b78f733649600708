using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1063
    {
        public static void Set(DispatchData model, string value) => model.Qty = value;
    }
}
