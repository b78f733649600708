namespace RALMEVEL.HashObject
{
    /// <summary>Result codes of the platform-report replies.</summary>
    public static class Pub
    {
        public const string SUCCESS = HashObject.成功;
        public const string FAILD = HashObject.失败;
    }
}
