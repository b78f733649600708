using Model.JsonClass;

namespace Holders
{
    public static class Gasket
    {
        public static string Read(GetSaleBillDispatchData model) => model.Pending;
    }
}
