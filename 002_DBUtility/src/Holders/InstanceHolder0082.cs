using Model.GetAPARStrModel;

namespace Holders
{
    public static class InstanceHolder0082
    {
        public static string GetValue(KHTGetAPARCheckReport model) => model.RefundRange;

        public static string Read(KHTGetAPARCheckReport model) => model.RefundRange;
    }
}
