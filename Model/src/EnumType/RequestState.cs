namespace Model.EnumType
{
    /// <summary>
    /// Outcome of a shop request (the reply's Tag). The callers show no values: default numbering.
    /// </summary>
    public enum RequestState
    {
        成功,
        查询出错,
    }
}
