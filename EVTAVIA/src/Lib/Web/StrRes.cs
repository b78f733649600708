namespace EVTAVIA.Controllers
{
    /// <summary>The messages of the car-bill check (as the page's comments give them).</summary>
    public static class StrRes
    {
        public const string SearchNoRes = "找不到指定调单数据！";
        public const string InternalErr = "服务器内部错误";
    }
}
