using Model.JsonClass;

namespace Holders
{
    public static class ModelStatusFieldReader
    {
        public static string Read(AddNewBtypeRootObject model) => model.VipDate;
    }
}
