namespace WLT
{
    /// <summary>Result codes of the boss reports (BaseInterfaceBLL.ReturnHashObject).</summary>
    public enum ErrorCodeAndMsgEnum
    {
        Correct = 0,
        Error = 1
    }
}
