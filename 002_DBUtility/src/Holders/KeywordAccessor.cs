using Model;

namespace Holders
{
    public static class KeywordAccessor
    {
        public static string Get(Web_Query.GetDispatchBillSetDataModel data) => data.DispatchUserID;
    }
}
