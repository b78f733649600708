using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1163
    {
        public static string Read(PBSGetObject model) => model.keyword;
        public static string Get(PBSGetObject model) => model.keyword;
        public static string Invoke(PBSGetObject model) => model.keyword;
    }
}
