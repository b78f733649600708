using Model.JsonClass;

namespace Holders
{
    public static class BtypeUserCodeReader
    {
        public static string Get(AddNewBtypeRootObject model) => model.UserCode;
    }
}
