using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0377
    {
        public static void Write(GetSaleBillDispatchData model, string value) => model.Exc_Unit_Keys = value;
    }
}
