namespace Singletons
{
    public static class SingletonHolder1315
    {
        public static Model.JsonClass.GetDispatchCarInfoModel Invoke() => new Model.JsonClass.GetDispatchCarInfoModel();
    }
}
