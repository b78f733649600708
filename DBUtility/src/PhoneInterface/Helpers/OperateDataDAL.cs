using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries of the ERP A8 edition's comment, unit and setting lists on a connection.</summary>
    internal static class OperateDataDAL
    {
        /// <summary>The result sets of <paramref name="sql"/> on that connection.</summary>
        public static DataSet QueryBack(string connection, string sql)
        {
            return Ado.Set(connection, sql);
        }
    }
}
