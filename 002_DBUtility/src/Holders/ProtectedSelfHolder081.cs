using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder081
    {
        public static string Read(PBSGetObject model) => model.SortTypeID;
        public static string Get(PBSGetObject model) => model.SortTypeID;
        public static string Invoke(PBSGetObject model) => model.SortTypeID;
    }
}
