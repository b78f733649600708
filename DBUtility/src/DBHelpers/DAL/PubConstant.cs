namespace DAL
{
    /// <summary>DBUtility.PubConstant as callers name it under DAL (the same members).</summary>
    public class PubConstant : DBUtility.PubConstant
    {
    }
}
