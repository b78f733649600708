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
        private int CmdExcuteSqlList(object v, List<string> sqllist)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.CmdExcuteSqlList");
        }

        private DataTable QueryDbTable(object v, string ptypeRes)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.QueryDbTable");
        }

        private string GetNextUserCode(string dbName, string v)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetNextUserCode");
        }

        private int CmdExcuteSql(object v, string sql)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.CmdExcuteSql");
        }

        private DataTable QueryDbTable(object v1, string v2, DataTable dataTable)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.QueryDbTable");
        }

        private IDataParameter CreateParam(string v, string typeid)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.CreateParam");
        }

        private DataTable QueryDbTable(object v1, string v2, IDataParameter[] para, DataTable dt)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.QueryDbTable");
        }
    }
}
