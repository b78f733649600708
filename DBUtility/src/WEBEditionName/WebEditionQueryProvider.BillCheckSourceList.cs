/*
 * Returns one page of filtered rows from the named database, and sets the ref count to the total
 * number of matching rows. Three filter fragments (s_where, s_Kc and s_goal) grow from the query
 * object's dates, keyword, pipe-separated lists, goal and chosen columns, while one shared
 * SqlParameter list collects their values. A settings row read first may add an opening piece to
 * s_Kc. The count query and the page query are both built from resource templates using the same
 * fragments and parameter array, so the total and the pages use the same filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility;
using static Model.Web_Query;
using Model;
using System.Security.Cryptography;
using Holders;


namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetBillCheckSourceList(int start, int length, ref int count, Model.Web_Query.Query_BillCheck qbc, string DBName)
        {
            
            string s_where = "";
            string s_Kc = "";
            string s_goal = "";
            List<SqlParameter> GetDataSqlPara;
            GetDataSqlPara = new List<SqlParameter>();
            // Only the first row of this settings query is read. An empty table or an empty value
            // adds nothing to s_Kc. Otherwise one of two fragments is chosen by comparing the
            // value.
            DataTable dtIngre = new SqlConText().GetDBHelperSQL_DataExchange_WithDB(DBName).Query(StringResources.GetString(330592)).Tables[0];
            if (dtIngre.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(dtIngre.Rows[0][StringResources.GetString(330766)].ToString()))
                {
                    if (dtIngre.Rows[0][StringResources.GetString(330766)].ToString() == StringResources.GetString(330787))
                    {
                        s_Kc += StringResources.GetString(330806);
                    }
                    else
                    {
                        s_Kc += StringResources.GetString(1671674);
                    }
                }
            }
            // The date range applies only when both bounds are given. Each bound is bound twice
            // under different names, once for each fragment it filters. DateTime.Parse throws on
            // text it can't read.
            if (!string.IsNullOrEmpty(qbc.StartDate) && !string.IsNullOrEmpty(qbc.EndDate))
            {
                s_where += StringResources.GetString(1671711);
                s_Kc += StringResources.GetString(1671808);
                GetDataSqlPara.Add(new SqlParameter(StringResources.GetString(1671905), DateTime.Parse(qbc.StartDate).ToString(StringResources.GetString(115449))));
                GetDataSqlPara.Add(new SqlParameter(StringResources.GetString(1671930), DateTime.Parse(qbc.EndDate).ToString(StringResources.GetString(115449))));
                GetDataSqlPara.Add(new SqlParameter(StringResources.GetString(1671951), DateTime.Parse(qbc.StartDate).ToString(StringResources.GetString(115449))));
                GetDataSqlPara.Add(new SqlParameter(StringResources.GetString(1671976), DateTime.Parse(qbc.EndDate).ToString(StringResources.GetString(115449))));
            }
            // The check-date range goes only into s_goal, and its values are formatted with their
            // own resource formats.
            if (!string.IsNullOrEmpty(qbc.CheckStartDate) && !string.IsNullOrEmpty(qbc.CheckEndDate))
            {
                s_goal += StringResources.GetString(1671997);
                GetDataSqlPara.Add(new SqlParameter(StringResources.GetString(1672104), DateTime.Parse(qbc.CheckStartDate).ToString(StringResources.GetString(1672131))));
                GetDataSqlPara.Add(new SqlParameter(StringResources.GetString(1672170), DateTime.Parse(qbc.CheckEndDate).ToString(StringResources.GetString(1672193))));
            }
            // The keyword gets the same resource text on both sides and is bound twice, once for
            // s_where and once for s_Kc.
            if (!string.IsNullOrEmpty(qbc.KeyWord))
            {
                s_where += StringResources.GetString(1672232);
                s_Kc += StringResources.GetString(1672295);
                GetDataSqlPara.Add(new SqlParameter(StringResources.GetString(1672358), StringResources.GetString(139251) + qbc.KeyWord + StringResources.GetString(139251)));
                GetDataSqlPara.Add(new SqlParameter(StringResources.GetString(1672381), StringResources.GetString(139251) + qbc.KeyWord + StringResources.GetString(139251)));
            }
            if (!string.IsNullOrEmpty(qbc.companyName))
            {
                // Each pipe-separated item becomes its own parameter, and its slot in the list is
                // then replaced by the parameter name. For "A|B" this binds @companyNameItem0='A'
                // and @companyNameItem1='B', and the joined text lists both names. Split keeps
                // empty segments, so "A||B" binds an empty string as item 1.
                List<string> parm = qbc.companyName.Split(new char[] { '|' }).ToList<string>();
                for (int i = 0; i < parm.Count; i = i + 1)
                {
                    string parmName = "@companyNameItem" + i;
                    GetDataSqlPara.Add(new SqlParameter(parmName, parm[i]));
                    parm[i] = parmName;
                }
                string text = string.Join(StringResources.GetString(18350), parm);
                s_where += StringResources.GetString(331484) + text + StringResources.GetString(23163);
                s_Kc += StringResources.GetString(331525) + text + StringResources.GetString(23163);
            }
            if (!string.IsNullOrEmpty(qbc.ImportCompany))
            {
                // Same per-item parameter scheme as the company list, with its own name prefix so
                // the names never collide.
                List<string> parm = qbc.ImportCompany.Split(new char[] { '|' }).ToList<string>();
                for (int i = 0; i < parm.Count; i = i + 1)
                {
                    string parmName = "@importCompanyItem" + i;
                    GetDataSqlPara.Add(new SqlParameter(parmName, parm[i]));
                    parm[i] = parmName;
                }
                string text = string.Join(StringResources.GetString(18350), parm);
                s_where += StringResources.GetString(331566) + text + StringResources.GetString(23163);
                s_Kc += StringResources.GetString(331607) + text + StringResources.GetString(23163);
            }
            if (!string.IsNullOrEmpty(qbc.EndCountry))
            {
                // Same scheme again for the destination list, under its own prefix.
                List<string> parm = qbc.EndCountry.Split(new char[] { '|' }).ToList<string>();
                for (int i = 0; i < parm.Count; i = i + 1)
                {
                    string parmName = "@endCountryItem" + i;
                    GetDataSqlPara.Add(new SqlParameter(parmName, parm[i]));
                    parm[i] = parmName;
                }
                string text = string.Join(StringResources.GetString(18350), parm);
                s_where += StringResources.GetString(331648) + text + StringResources.GetString(23163);
                s_Kc += StringResources.GetString(331689) + text + StringResources.GetString(23163);
            }
            if (!string.IsNullOrEmpty(qbc.Goal))
            {
                // Goal is inserted as literal text, with single quotes doubled, rather than as a
                // parameter.
                s_goal += StringResources.GetString(331730) + qbc.Goal.Replace("'", "''") + StringResources.GetString(23163);
            }
            string s_whereColumns = StringResources.GetString(1672404);
            string s_KcColumns = StringResources.GetString(1672419);
            // Shorthand values are replaced on qbc itself, so the caller's object keeps the
            // expanded value after this call.
            if (qbc.ShowColumns == StringResources.GetString(25274))
            {
                qbc.ShowColumns = StringResources.GetString(25043);
            }
            else if (qbc.ShowColumns == StringResources.GetString(25267))
            {
                qbc.ShowColumns = StringResources.GetString(25036);
            }
            else if (qbc.ShowColumns == StringResources.GetString(24520))
            {
                qbc.ShowColumns = StringResources.GetString(1672452);
            }
            if (!string.IsNullOrEmpty(qbc.ShowColumns))
            {
                // Only chosen names that also appear in each allowed list are kept. Intersect
                // drops duplicates and keeps the chosen order. If nothing overlaps, a fallback
                // resource value is used instead of empty text.
                List<string> whereColumns = s_whereColumns.Split(new char[] { '|' }).ToList<string>();
                List<string> kcColumns = s_KcColumns.Split(new char[] { '|' }).ToList<string>();
                List<string> chosenColumns = qbc.ShowColumns.Split(new char[] { '|' }).ToList<string>();
                List<string> whereCommon = chosenColumns.Intersect(whereColumns).ToList<string>();
                s_whereColumns = string.Join(StringResources.GetString(18350), whereCommon) == "" ? StringResources.GetString(28622) : string.Join(StringResources.GetString(18350), whereCommon);
                List<string> kcCommon = chosenColumns.Intersect(kcColumns).ToList<string>();
                s_KcColumns = string.Join(StringResources.GetString(18350), kcCommon) == "" ? StringResources.GetString(28622) : string.Join(StringResources.GetString(18350), kcCommon);
            }
            // The column filter is always appended. When ShowColumns is empty, the full default
            // column lists are used.
            s_where += StringResources.GetString(1672463) + s_whereColumns + StringResources.GetString(23163);
            s_Kc += StringResources.GetString(1672504) + s_KcColumns + StringResources.GetString(23163);
            SqlParameter[] pr = GetDataSqlPara.ToArray();
            // The total is the row count of the whole count result, so every matching row is
            // fetched just to be counted.
            count = new SqlConText().GetDBHelperSQL_DataExchange_WithDB(DBName).Query(string.Format(StringResources.GetString(1672545), s_where, s_Kc, s_goal), pr).Tables[0].Rows.Count;
            DbHelperSQL helper = new SqlConText().GetDBHelperSQL_DataExchange_WithDB(DBName);
            string s_sql = StringResources.GetString(1676117);
            // The array order must match the template's placeholders {0} to {7}. s_where, s_Kc and
            // s_goal are each used twice, and start is passed through unchanged.
            object[] sqlArgs = new object[8];
            sqlArgs[0] = length;
            sqlArgs[1] = s_where;
            sqlArgs[2] = s_Kc;
            sqlArgs[3] = start;
            sqlArgs[4] = s_where;
            sqlArgs[5] = s_Kc;
            sqlArgs[6] = s_goal;
            sqlArgs[7] = s_goal;
            return helper.Query(string.Format(s_sql, sqlArgs), pr).Tables[0];
        }
    }
}
