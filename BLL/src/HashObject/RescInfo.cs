namespace RALMEVEL.HashObject
{
    /// <summary>The replies of the audit and code services: code, message, info and data.</summary>
    public static class RescInfo
    {
        public static HashObject Success(string code, string message, string info, object data)
        {
            return HashObject.Fill(new HashObject(), HashObject.成功, code, message, info, data);
        }
    }
}
