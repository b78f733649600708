using Model.JsonClass;

namespace Holders
{
    public static class ModelSerializer3
    {
        public static string Get(GetPTypeImageRootListObject model) => model.Condition;
    }
}
