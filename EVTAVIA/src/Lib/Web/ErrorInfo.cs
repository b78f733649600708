namespace EVTAVIA.Controllers
{
    /// <summary>The messages of a payment-code answer.</summary>
    public static class ErrorInfo
    {
        public const string 删除成功 = "删除成功";
        public const string 删除失败 = "删除失败";
        public const string ID获取失败 = "ID获取失败";
    }
}
