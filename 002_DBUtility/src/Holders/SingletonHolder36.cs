using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder36
    {
        public static string Get(DispatchUserGetBillObject model) => model.SubSystem;
    }
}
