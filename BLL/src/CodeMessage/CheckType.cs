namespace BLL.CodeMessage
{
    /// <summary>How a customer-card user signed in.</summary>
    public enum CheckType
    {
        MobileWeChat = 1
    }
}
