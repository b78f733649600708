using Model.JsonClass;

namespace Holders
{
    public static class Precedent
    {
        public static string Read(PBSGetObject model) => model.LoginName;
        public static string Get(PBSGetObject model) => model.LoginName;
        public static string Invoke(PBSGetObject model) => model.LoginName;
    }
}
