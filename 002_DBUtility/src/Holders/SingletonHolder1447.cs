using Model.GetAPARStrModel;

namespace Holders
{
    public static class SingletonHolder1447
    {
        public static string Read(KHTGetAPARCheckReport m) => m.BillType;

        public static string GetValue(KHTGetAPARCheckReport m) => m.BillType;
    }
}
