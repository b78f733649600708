using Model.JsonClass;

namespace Holders
{
    public static class HollowToken
    {
        public static string Read(GetBTypeDetailInfoObject model) => model.BTypeID;
    }
}
