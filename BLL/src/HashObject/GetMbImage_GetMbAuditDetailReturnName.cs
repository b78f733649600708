namespace RALMEVEL.HashObject
{
    /// <summary>Key of the expense-bill image reply.</summary>
    public static class GetMbImage_GetMbAuditDetailReturnName
    {
        public const string ReturnObject = "ReturnObject";
    }
}
