using Model.JsonClass;

namespace Holders
{
    public static class Sentinel22
    {
        public static string Get(AddNewBtypeRootObject model) => model.Remark;
    }
}
