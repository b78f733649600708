using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0996
    {
        public static void Set(DispatchData model, string value) => model.BillNO = value;
    }
}
