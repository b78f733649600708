using System.Data;

namespace DBUtility
{
    /// <summary>Shared pieces of the web editions' queries.</summary>
    internal static class CommonClass
    {
        /// <summary>Pinyin initials of Chinese text.</summary>
        public static class PyChina
        {
            public static string GetChineseSpell(string text) { return WEBEditionName.PinYin.GetSpellCode(text); }
        }

        public static class PublicValue
        {
            /// <summary>The user condition appended to the image and registration queries (not in this repository).</summary>
            public static string Alluser { get { return DBUtility.NotInRepository.Text("CommonClass.PublicValue.Alluser"); } }
        }

        /// <summary>The statement stored under key, joined with the search rule (the statements are not in this repository).</summary>
        public static string SqlSplicing(string key, string searchRule)
        {
            return DBUtility.NotInRepository.Text("CommonClass.SqlSplicing(" + key + ")");
        }

        /// <summary>The first result table of sql on the context.</summary>
        public static DataTable DataToTable(DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }
    }
}
