namespace Model.NewModel
{
    /// <summary>
    /// Outcome of a cloud-scan call; callers only write its name into OperationState.
    /// </summary>
    public enum Enum_YunSaoMa_Result
    {
        Faile
    }
}
