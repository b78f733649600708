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
        /// <summary>Fills <paramref name="dt"/> with the rows of <paramref name="sqlStr"/> on the connection <paramref name="value"/>.</summary>
        private DataTable ExecDataTable(object value, string sqlStr, DataTable dt)
        {
            return Ado.Fill(dt, Ado.Set(value, sqlStr));
        }

        /// <summary>Fills <paramref name="dt"/> with one page (PageIndex, PageSize) of the rows of <paramref name="sqlStr"/>, passing the @parameters it names.</summary>
        private DataTable ExecDataTableOfPage(object value, string sqlStr, DataTable dt, Dictionary<string, object> parameters)
        {
            return Ado.Fill(dt, Ado.Page(Ado.Set(value, sqlStr, Ado.Named(parameters, sqlStr)), parameters));
        }

        private DataSet ExecDataSet(object value, string v)
        {
            return Ado.Set(value, v);
        }
    }
}
