using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder137
    {
        public static string Get(AddNewBtypeRootObject model) => model.Contact;
    }
}
