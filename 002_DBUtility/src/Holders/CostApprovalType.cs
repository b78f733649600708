namespace Holders
{
    public static class CostApprovalType
    {
            public static object Visit { get; set; }

}
}
