namespace Holders
{
    public static class Sentinel83
    {
        public static string[,] Create(int rows, int columns) => new string[rows, columns];
    }
}
