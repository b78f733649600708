using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0752
    {
        public static string Get(PBSGetObject model) => model.DbName;
        public static string Invoke(PBSGetObject model) => model.DbName;
        public static string Read(PBSGetObject model) => model.DbName;
    }
}
