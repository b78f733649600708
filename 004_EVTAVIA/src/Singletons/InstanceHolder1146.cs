namespace Singletons
{
    public static class InstanceHolder1146
    {
        public static void Call(Model.JsonClass.GetDispatchCarInfoModel query, string queryType) => query.QueryType = queryType;
    }
}
