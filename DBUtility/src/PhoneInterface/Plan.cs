/*
 * Lists Plan rows, with a SateStr label placed in front of all the columns, filtered by an
 * optional raw condition.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
using DBUtility.PhoneInterface;
using Model;
namespace DBUtility.PhoneInterface
{
    public partial class Plan
    {
        public DataSet GetList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // States 1 and 2 share a label, and any State outside 0 to 3 leaves SateStr NULL
            // because the CASE has no ELSE.
            strSql.Append("select   " + "\r\nCASE State WHEN 0 THEN '计划阶段' \r\nWHEN 1 THEN '预养阶段' \r\nWHEN 2 THEN '预养阶段'\r\nWHEN 3 THEN '孵化阶段'\r\nEND AS SateStr ," + "*  ");
            strSql.Append(" FROM Plan ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SqlMethod.Query(Dao.GetConnectionString(DbName), strSql.ToString());
        }
    }
}
