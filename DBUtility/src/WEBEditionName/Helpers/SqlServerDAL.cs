using System.Data;

namespace DBUtility.WEBEditionName
{
    internal static class SqlServerDAL
    {
        /// <summary>The cached result of a query model; the queries behind the models are not in this repository.</summary>
        public static DataSet GetDataSetCache(object queryModel)
        {
            return NotInRepository.Value<DataSet>("SqlServerDAL.GetDataSetCache(" + queryModel.GetType().Name + ")");
        }

        /// <summary>The result sets of a statement (text) on the account set; a query model's statement is not in this repository.</summary>
        public static DataSet GetDataSetCache(object queryOrSql, string DBName)
        {
            string sql = queryOrSql as string;
            if (sql != null) return Ado.Set(DBName, sql);
            return GetDataSetCache(queryOrSql);
        }
    }
}
