using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0325
    {
        public static string Get(AddNewBtypeRootObject model) => model.Mobile;
    }
}
