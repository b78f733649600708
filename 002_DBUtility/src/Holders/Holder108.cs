using Model.JsonClass;

namespace Holders
{
    public static class Holder108
    {
        public static string Read(GetPTypeInfoListObject model) => model.SortTypeID;
    }
}
