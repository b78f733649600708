namespace App.Instances
{
    public static class CSSql
    {
        /// <summary>Two scripts as one, the first running first.</summary>
        public static string JoinSQLFrom(string first, string second) => first + second;
    }
}
