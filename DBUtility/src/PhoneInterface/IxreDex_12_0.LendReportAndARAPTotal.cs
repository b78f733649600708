using Holders;
using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
namespace DBUtility.PhoneInterface
{
   public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override Dictionary<string, object> GetBTypeLendPTypeReport(GetBTypeLendPTypeReportObject m)
        {
            string groupBysql = string.Empty;
            string fieldClass = string.Empty;
            string cndAdd = string.Empty;
            string order = "";
            DataSet list = new DataSet();
            var result = new Dictionary<string, object>();
            cndAdd = cndAdd + ParameterHelper.DataReadFilter(this, m.DbName, StringResources.GetString(4292255), StringResources.GetString(8581922), m.Mid);
            cndAdd = cndAdd + ParameterHelper.DataReadFilter(this, m.DbName, StringResources.GetString(4292325), StringResources.GetString(8581943), m.Mid);
            fieldClass = StringResources.GetString(8581964);
            if (!string.IsNullOrEmpty(m.Id))
            {
                groupBysql = groupBysql + StringResources.GetString(8581985) + EscapeSql(m.Id) + StringResources.GetString(222094);
                order = groupBysql;
            }
            if (!string.IsNullOrEmpty(m.PrType))
            {
                fieldClass = fieldClass + StringResources.GetString(8582024) + EscapeSql(m.PrType) + StringResources.GetString(222094);
            }
            if (!string.IsNullOrEmpty(m.ckrq))
            {
                groupBysql = groupBysql + StringResources.GetString(8582061) + EscapeSql(m.ckrq) + StringResources.GetString(222094);
            }
            groupBysql = groupBysql + GetAuthorityFilter(StringResources.GetString(8582100), m.LimitCnds);
            if (m.BillType == StringResources.GetString(22585))
            {
                fieldClass = fieldClass + StringResources.GetString(8582121);
            }
            string sqlFormat = string.Concat(new string[]
            {
                StringResources.GetString(8582166), cndAdd,
                StringResources.GetString(8585310), cndAdd,
                StringResources.GetString(8586932), cndAdd,
                StringResources.GetString(8588050), cndAdd,
                StringResources.GetString(8588482)
            });
            var sql = string.Format(sqlFormat, m.SchemaName, m.Schema, groupBysql, order, fieldClass);
            list = SQLHelper.Query(DataBaseConnectionFactory.GetInstance().GetDatabaseConnection(m.DbName), sql);
            result.Add(StringResources.GetString(5011816), list.Tables[0].Rows[0][0]);
            result.Add(StringResources.GetString(5011837), list.Tables[0].Rows[0][1]);
            result.Add(StringResources.GetString(5011866), list.Tables[0].Rows[0][2]);
            result.Add(StringResources.GetString(4916767), list.Tables[0]);
            return result;
        }
        public override object GetARAPTotal(string DBName, string BillNumberID, string BillType)
        {
            var sql = string.Format(StringResources.GetString(8590358), EscapeSql(BillNumberID));
            DataTable t1 = SQLHelper.Query(DataBaseConnectionFactory.GetInstance().GetDatabaseConnection(DBName), sql).Tables[0];
            PrintARAP calcResult = null;
            if (t1.Rows.Count > 0)
            {
                var calculate = new PrintARAP();
                calculate.BillNumber = BillNumberID;
                calculate.DbName = DBName;
                calculate.FlwjWh = StringResources.GetString(22585);
                calculate.Type = BillType;
                calculate.BillNumberID = Convert.ToString(t1.Rows[0][StringResources.GetString(5013789)]);
                calculate.PrName = Convert.ToString(t1.Rows[0][StringResources.GetString(5013806)]);
                calculate.TotalCount = Convert.ToString(t1.Rows[0][StringResources.GetString(5013829)]);
                calculate.TotalWeight = Convert.ToString(t1.Rows[0][StringResources.GetString(5013846)]);
                calculate.TotalMoney = Convert.ToString(t1.Rows[0][StringResources.GetString(4596872)]);
                calculate.CustomerName = Convert.ToString(t1.Rows[0][StringResources.GetString(4596887)]);
                calculate.BillDate = Convert.ToString(t1.Rows[0][StringResources.GetString(5013877)]);
                calculate.Operator = Convert.ToString(t1.Rows[0][StringResources.GetString(5002496)]);

                calcResult = calculate;
                return SetARAPTotal(calcResult);
            }
            else
            {
                return false;
            }
        }

#if false // repeat of EscapeSql in IxreDex_12_0.DaySaleStats.cs
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
