using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0662
    {
        public static string Read(GetSaleBillDispatchData model) => model.TranType;
    }
}
