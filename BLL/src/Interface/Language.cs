namespace BLL.Interface
{
    /// <summary>Status codes of the attendance replies (HashObject.BuildFailJson).</summary>
    public static class Language
    {
        public enum 返回状态码
        {
            数据源错误 = 1,
            审核失败 = 2,
            提交失败 = 3,
            内部错误 = 4,
            其他错误 = 5
        }
    }
}
