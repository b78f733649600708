namespace Holders
{
    /// <summary>Positions in the string arrays that are joined into SQL text.</summary>
    public static class IndexNum
    {
        public const int Firstindex = 0;
        public const int Secendindex = 1;
        public const int Thirdindex = 2;
        public const int Fourthindex = 3;
        public const int TheFiveindex = 4;
        public const int Sixindex = 5;
        public const int Sevenindex = 6;
    }
}
