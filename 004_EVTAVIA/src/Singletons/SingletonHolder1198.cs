namespace Singletons
{
    public static class SingletonHolder1198
    {
        public static string Execute(ResultCode result) => result.message;
    }
}
