using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3
    {
        /// <summary>Runs the statements in one transaction on the connection <paramref name="v"/> (Source.GetConn).</summary>
        private int CmdExcuteSqlList(object v, List<string> sqllist)
        {
            return DbHelperSQL.ExecuteSqlTran((string)v, sqllist);
        }

        private DataTable QueryDbTable(object v, string ptypeRes)
        {
            return DbHelperSQL.QueryTable((string)v, ptypeRes);
        }


        private int CmdExcuteSql(object v, string sql)
        {
            return DbHelperSQL.ExecuteSql((string)v, sql);
        }

        private DataTable QueryDbTable(object v1, string v2, DataTable dataTable)
        {
            return DbHelperSQL.QueryTable(v1, v2, dataTable);
        }

        /// <summary>The procedure argument @<paramref name="v"/>.</summary>
        private IDataParameter CreateParam(string v, string typeid)
        {
            return new SqlParameter("@" + v, (object)typeid ?? DBNull.Value);
        }

        /// <summary>The rows of the procedure <paramref name="v2"/> run with <paramref name="para"/>, into <paramref name="dt"/>.</summary>
        private DataTable QueryDbTable(object v1, string v2, IDataParameter[] para, DataTable dt)
        {
            return Ado.Fill(dt, DbHelperSQL.RunProcedure((string)v1, v2, para));
        }
    }
}
