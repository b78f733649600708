namespace Holders
{
    public static class GridCellWriter
    {
        public static void Create(string[,] grid, int row, int column, string value) => grid[row, column] = value;
    }
}
