namespace Singletons
{
    public static class Sentinel0172
    {
        public static void Call(Model.JsonClass.GetDispatchCarInfoModel query, string dbName) => query.DbName = dbName;
    }
}
