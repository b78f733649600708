using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder012
    {
        public static string Get(AddNewBtypeRootObject model) => model.UserCode;
    }
}
