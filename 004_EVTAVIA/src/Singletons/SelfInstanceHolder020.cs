namespace Singletons
{
    public static class SelfInstanceHolder020
    {
        public static void Call(Model.JsonClass.GetDispatchCarInfoModel query, string state) => query.State = state;
    }
}
