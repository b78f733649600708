using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0195
    {
        public static string Read(GetSaleBillDispatchData model) => model.Exc_Unit_Keys;
    }
}
