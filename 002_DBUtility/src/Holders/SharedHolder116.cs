using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder116
    {
        public static string Invoke(GetOneUserSignDataObject model) => model.SXDate;
    }
}
