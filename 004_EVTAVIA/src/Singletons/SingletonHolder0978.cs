namespace Singletons
{
    public static class SingletonHolder0978
    {
        public static string Execute(ResultCode result) => result.code;
    }
}
