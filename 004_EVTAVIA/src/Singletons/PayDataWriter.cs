namespace Singletons
{
    public static class PayDataWriter
    {
        public static void Call(WLT_PAY.GraspPayData data, string name, string value) => data.Add(name, value);
    }
}
