namespace Singletons
{
    public static class PayDataReader
    {
        public static object Call(WLT_PAY.ResultMsg msg) => msg.payData;
    }
}
