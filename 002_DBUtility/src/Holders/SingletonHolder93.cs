using System.Data;

namespace Holders
{
    /// <summary>SQLiteFill's writer, with a replacement grid (SQLiteFill.SQLiteDataFill passes StringGridHolder.Grid).</summary>
    public static class SingletonHolder93
    {
        public static bool Create(DataTable dt, string tableName, string connectstr, string[,] replaceValues) => DBUtility.PhoneInterface.SQLiteHelper.SQLiteControlInsert(dt, tableName, connectstr, replaceValues);
    }
}
