using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0736
    {
        public static string Get(GetBTypeDaySaleModel model) => model.BTypeID;
    }
}
