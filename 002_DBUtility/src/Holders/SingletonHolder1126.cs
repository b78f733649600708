using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1126
    {
        public static string Get(AddNewBtypeRootObject m) => m.UserCode;
    }
}
