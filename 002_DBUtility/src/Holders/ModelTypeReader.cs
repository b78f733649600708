using Model.JsonClass;

namespace Holders
{
    public static class ModelTypeReader
    {
        public static string Read(GetDispatchPercentageByEmployee model) => model.ItType;
    }
}
