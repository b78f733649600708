namespace DBUtility
{
    /// <summary>The failure of a member whose text or value (SQL, a key, a constant) is not in this repository.</summary>
    internal static class NotInRepo
    {
        public static System.NotSupportedException Text(string name)
        {
            return new System.NotSupportedException(name + ": its text is not in this repository.");
        }
    }
}
