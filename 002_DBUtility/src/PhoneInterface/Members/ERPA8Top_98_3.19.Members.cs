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
        private DataTable ExecDataTable(object value, string sqlStr, DataTable dt)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.ExecDataTable");
        }

        private DataTable ExecDataTableOfPage(object value, string sqlStr, DataTable dt, Dictionary<string, object> parameters)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.ExecDataTableOfPage");
        }

        private DataSet ExecDataSet(object value, string v)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.ExecDataSet");
        }
    }
}
