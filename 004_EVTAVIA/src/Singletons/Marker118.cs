namespace Singletons
{
    public static class Marker118
    {
        public static string Call(WLT_PAY.ResultMsg msg) => msg.code;
    }
}
