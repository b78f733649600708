namespace Singletons
{
    public static class SingletonHolder1219
    {
        public static WLT_PAY.GraspPayData Invoke() => new WLT_PAY.GraspPayData();
    }
}
