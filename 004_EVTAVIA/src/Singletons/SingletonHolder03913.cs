using System.Data;

namespace Singletons
{
    /// <summary>The two tables of a page answer (the user's rows and the others), written as a JSON array of two tables.</summary>
    public static class SingletonHolder03913
    {
        public static DataTable[] Invoke(DataTable first, DataTable second) => new[] { first, second };
    }
}
