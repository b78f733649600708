using Model.JsonClass;

namespace Holders
{
    public static class ModelResultApplier
    {
        public static void Apply(AddNewBtypeRootObject model, string value) => model.VipDate = value;
    }
}
