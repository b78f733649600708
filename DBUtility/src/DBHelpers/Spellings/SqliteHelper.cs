namespace DBUtility
{
    /// <summary>Another spelling of SQLiteHelper (the same members).</summary>
    public class SqliteHelper : SQLiteHelper
    {
    }
}
