using Model.GetAPARStrModel;

namespace Holders
{
    public static class SingletonHolder1226
    {
        public static string Read(KHTGetAPARCheckBillBodyOfPTypeBill model) => model.PBizType;
    }
}
