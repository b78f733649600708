using Model.GetAPARStrModel;

namespace Holders
{
    public static class InstanceHolder0786
    {
        public static string GetValue(KHTGetAPARCheckReport model) => model.BeginDataDate;

        public static string Read(KHTGetAPARCheckReport model) => model.BeginDataDate;
    }
}
