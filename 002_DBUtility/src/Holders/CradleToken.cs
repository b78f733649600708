using Model.JsonClass;

namespace Holders
{
    public static class CradleToken
    {
        public static string Read(GetSaleBillDispatchData model) => model.NotExecuted;
    }
}
