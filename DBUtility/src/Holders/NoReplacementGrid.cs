namespace Holders
{
    /// <summary>No replacement grid (the SQLite writer's last argument when nothing is replaced).</summary>
    public static class NoReplacementGrid
    {
        public static string[,] Grid => null;
    }
}
