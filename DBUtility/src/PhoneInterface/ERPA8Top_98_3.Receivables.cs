/*
 * Computes the receivable balance before a start date and returns the receivable list for a
 * period. GetReceivBeforeData builds a type condition, either from the given STypeID_ or from
 * base.VType option tables. It then runs a single-value query and a detail query and adds the
 * first cell of the first to the QYAmount and ZDAmount of every detail row. The list condition is
 * handed back through ref stypewhere, so GetReceivableList applies the same type filter to its
 * list query.
 */
using System;
using System.Text;
using System.Data;
using Holders;
using Model;
using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public decimal GetReceivBeforeData(string DbName, string starttime, string BTypeID_, string STypeID_, string LoginID, ref string stypewhere)
        {
            decimal beforedata = 0;
            string typewhere = "";
            // When STypeID_ is given, its text is escaped, one resource text inside it is
            // replaced, and it is wrapped in the same resource text on both sides. That value is
            // then set into two different condition templates.
            if (!string.IsNullOrEmpty(STypeID_))
            {
                STypeID_ = string.Concat(StringResources.GetString(18361),
                    EscapeSqlLiteral(STypeID_).Replace(StringResources.GetString(18350), StringResources.GetString(64599)),
                    StringResources.GetString(18361));
                stypewhere = string.Concat(StringResources.GetString(4504110), STypeID_, StringResources.GetString(23163));
                typewhere = string.Concat(StringResources.GetString(4504147), STypeID_, StringResources.GetString(1246040));
            }
            else
            {
                // With no type given, both conditions come from VType for the login, one from
                // tb_Option and one from tb_Option02.
                stypewhere = base.VType(DbName, "SType", "tb_Option", LoginID);
                typewhere = base.VType(DbName, "SType", "tb_Option02", LoginID);
            }
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string sql = " [SType] " + typewhere + " tbStakeholder, tbRptStatementText " + EscapeSqlLiteral(BTypeID_) + StringResources.GetString(28787);
            DataTable dt1 = new DataTable();
            dt1 = SqlHelper.ExecuteDataTable(this.connectionString(DbName), sql, dt1);

            sb.Length = 0;
            // The detail SQL is these resource texts appended in array order, so reordering the
            // array changes the statement.
            int[] parts = new int[]
            {
                4504457, 4504536, 4504768, 4504938, 4505176, 4505346, 4505578, 4505744,
                4505819, 4505850, 4506028, 4506228, 4506428, 4506636, 4506846, 4507054,
                4507286, 4507526, 4507748, 4507988, 4508206, 4508428, 4508463, 4508508
            };
            foreach (int part in parts)
            {
                sb.Append(StringResources.GetString(part));
            }
            sb.Append(string.Concat(StringResources.GetString(4508690), EscapeSqlLiteral(BTypeID_), StringResources.GetString(4508809)));
            sb.Append(string.Concat(StringResources.GetString(28770), stypewhere, StringResources.GetString(4508900)));
            sb.Append(StringResources.GetString(4509023));
            sb.Append(string.Concat(StringResources.GetString(4509130), EscapeSqlLiteral(starttime), StringResources.GetString(28787)));
            sb.Append(StringResources.GetString(4509169));
            sb.Append(StringResources.GetString(4509351));
            sb.Append(StringResources.GetString(4509456));

            dt = SqlHelper.ExecuteDataTable(this.connectionString(DbName), sb.ToString(), dt);

            // Only the first cell of the first row is used. Empty text leaves 0. Any other text
            // must parse as a decimal under the current culture, or decimal.Parse throws.
            if (dt1.Rows.Count > 0)
            {
                if (dt1.Rows[0][0].ToString() != "")
                {
                    beforedata = decimal.Parse(dt1.Rows[0][0].ToString());
                }
            }

            // Every row must hold numbers in both columns; DBNull turns into empty text, which
            // decimal.Parse rejects. Example: a first cell of 100 and rows (20, 5) and (10, 0)
            // give 135.
            foreach (var item in dt.Rows)
            {
                DataRow dr = (DataRow)item;
                beforedata = beforedata + decimal.Parse(dr["QYAmount"].ToString()) +
                     decimal.Parse(dr["ZDAmount"].ToString());
            }

            return beforedata;
        }

        public override DataTable GetReceivableList(GetReceivableListReportRootObject model,
         ref decimal beforedata)
        {
            string stypewhere = "";
            // This must run first because it sets stypewhere, which is concatenated into the
            // template below. Any brace in stypewhere is therefore parsed as a format item.
            beforedata = GetReceivBeforeData(model.database, model.starttime, model.btype_id, model.stype_id, model.loginid, ref stypewhere);
            DataTable dt = new DataTable();
            string Strsql = string.Format(StringResources.GetString(4509511) + stypewhere + StringResources.GetString(4520697),
                EscapeSqlLiteral(model.starttime), EscapeSqlLiteral(model.end), EscapeSqlLiteral(model.btype_id));

            return SqlHelper.ExecuteDataTable(this.connectionString(model.database), Strsql, dt);
        }

        /// <summary>
        /// Null is returned as null. string.Concat then treats it as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
