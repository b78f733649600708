namespace Singletons
{
    public static class SingletonHolder08715
    {
        public static string Call(WLT_PAY.ResultMsg msg) => msg.desc;
    }
}
