using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1206
    {
        public static string Get(GetApprovedRootObject m) => m.after_project_manager;
    }
}
