using Model;

namespace Holders
{
    public static class ModeAccessor
    {
        public static int Get(Web_Query.GetDispatchBillSetDataModel data) => data.OverdueState;
    }
}
