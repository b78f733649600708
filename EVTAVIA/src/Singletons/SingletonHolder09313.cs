namespace Singletons
{
    public static class SingletonHolder09313
    {
        public static object Call(WLT_PAY.ResultMsg msg) => msg.payData;
    }
}
