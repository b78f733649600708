namespace Singletons
{
    public static class Holder1193
    {
        public static void Call(Model.JsonClass.GetDispatchCarInfoModel query, string loginUser) => query.LoginUser = loginUser;
    }
}
