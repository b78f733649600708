using System.Data;

namespace Holders
{
    /// <summary>rows.Count.</summary>
    public static class QuiverToken
    {
        public static int CountRows(DataRowCollection rows) => rows.Count;
        public static int Count(DataRowCollection rows) => rows.Count;
        public static int GetCount(DataRowCollection rows) => rows.Count;
        public static int Invoke(DataRowCollection rows) => rows.Count;
        public static int Get(DataRowCollection rows) => rows.Count;
        public static int ToInt(DataRowCollection rows) => rows.Count;
        public static int ToInt32(DataRowCollection rows) => rows.Count;
        public static int Read(DataRowCollection rows) => rows.Count;
        public static int Convert(DataRowCollection rows) => rows.Count;
    }
}
