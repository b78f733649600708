using Model.JsonClass;

namespace Holders
{
    public static class Willow
    {
        public static string Get(AddNewBtypeRootObject m) => m.FullName;
    }
}
