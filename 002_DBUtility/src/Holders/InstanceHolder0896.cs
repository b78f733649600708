using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0896
    {
        public static string Get(GetStatsBoardOfBuyReportObject model) => model.Store;
    }
}
