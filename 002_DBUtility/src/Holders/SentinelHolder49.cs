using Model.GetAPARStrModel;

namespace Holders
{
    public static class SentinelHolder49
    {
        public static string Read(KHTGetAPARCheckBillBodyOfPTypeBill model) => model.CustomerNo;
    }
}
