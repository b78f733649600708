using Model.GetAPARStrModel;

namespace Holders
{
    public static class SingletonHolder13
    {
        public static string Read(KHTGetAPARCheckReport m) => m.OpType;

        public static string GetValue(KHTGetAPARCheckReport m) => m.OpType;
    }
}
