using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder09
    {
        public static string Get(AddNewBtypeRootObject model) => model.Address;
    }
}
