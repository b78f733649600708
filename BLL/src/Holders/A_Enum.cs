namespace Holders
{
    /// <summary>Flags of a dispatch line: cancelled (HandleOrderType) and associated (YesNo).</summary>
    public static class A_Enum
    {
        public enum HandleOrderType
        {
            否 = 0,
            是 = 1
        }

        public enum YesNo
        {
            否 = 0,
            是 = 1
        }

        public static int ToInt32(this HandleOrderType value) => (int)value;

        public static int ToInt32(this YesNo value) => (int)value;
    }
}
