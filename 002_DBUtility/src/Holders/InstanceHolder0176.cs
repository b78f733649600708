using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0176
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList model) => model.KeyWord;
    }
}
