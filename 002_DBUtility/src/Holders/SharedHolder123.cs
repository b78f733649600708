using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder123
    {
        public static string Invoke(GetOneUserSignDataObject model) => model.UserId;
    }
}
