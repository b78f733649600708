namespace Singletons
{
    public static class StaticHolder029
    {
        public static void Call(Model.JsonClass.GetDispatchCarInfoModel query, string editionName) => query.EditionName = editionName;
    }
}
