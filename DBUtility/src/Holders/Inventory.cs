using Model.GetAPARStrModel;

namespace Holders
{
    public static class Inventory
    {
        public static string Read(KHTGetAPARCheckReport model) => model.AreaID;
        public static string GetValue(KHTGetAPARCheckReport model) => model.AreaID;
    }
}
