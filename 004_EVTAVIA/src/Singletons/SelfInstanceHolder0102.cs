namespace Singletons
{
    public static class SelfInstanceHolder0102
    {
        public static void Call(Model.JsonClass.GetDispatchCarInfoModel query, string searchValue) => query.SearchValue = searchValue;
    }
}
