using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0156
    {
        public static void Set(DispatchData model, string value) => model.BillID = value;
    }
}
