using Model.JsonClass;

namespace Holders
{
    public static class Cargo
    {
        public static string Get(DispatchUserGetBillObject model) => model.CompanyID;
    }
}
