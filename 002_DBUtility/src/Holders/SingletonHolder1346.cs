using Model.GetAPARStrModel;

namespace Holders
{
    public static class SingletonHolder1346
    {
        public static string Read(KHTGetAPARCheckBillHeadOfPTypeBill m) => m.UserID;
    }
}
