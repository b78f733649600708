using Model.GetAPARStrModel;

namespace Holders
{
    public static class SingletonHolder1383
    {
        public static string Read(KHTGetAPARCheckBillHeadOfPTypeBill m) => m.CustomerNo;
    }
}
