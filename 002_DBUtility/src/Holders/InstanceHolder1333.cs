using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1333
    {
        public static string Get(DispatchUserGetBillObject model) => model.BillID;
    }
}
