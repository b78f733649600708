namespace DBUtility.PhoneInterface
{
    /// <summary>The members of CommonEntity that the phone classes use.</summary>
    internal static class CommonEntity
    {
    }
}
