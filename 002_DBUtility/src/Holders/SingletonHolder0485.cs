using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SingletonHolder0485
    {
        public static string Invoke(BaseWEBEditionName self, string days) => self.Week(days);
    }
}
