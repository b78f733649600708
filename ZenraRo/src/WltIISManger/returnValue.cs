namespace WltIISManger
{
    /// <summary>Outcome of an IIS operation.</summary>
    public enum returnValue
    {
        成功,
        失败
    }
}
