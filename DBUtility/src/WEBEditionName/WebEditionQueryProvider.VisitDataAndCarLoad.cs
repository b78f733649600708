/*
 * Builds and runs SQL for customer-visit listings and car-load bill lookups, and builds car-load
 * insert text that the caller runs. GetCustomerVisitData puts together a filter from the keyword,
 * visit-person and state inputs, then sends a count query and a page query in one batch. The
 * car-load readers either pass a WHERE fragment to a StrKeyWords view helper or bind the bill id
 * as a parameter. The insert builders only return SQL text. Each quoted text value first passes
 * through EscapeSqlValue.
 */
using DBUtility;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// Page is 1-based. For example, page 3 with pageSize 20 keeps ORDERID 41 to 60. The count
        /// is written only when the batch returns tables.
        /// </summary>
        public override DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData, string visitPersonData, string stateData, int page, int pageSize, ref int count, string DBName
            , ref DataTable dataTable, string loginid, string SysType)
        {
            string whereStr = "";
            DataTable[] dt = null;
            DataTable dtFirstOutput = new DataTable();

            whereStr = whereStr + GetContainKeyWordWhereStr(true, "CV.[客户编码]", cusData);
            whereStr = whereStr + GetContainKeyWordWhereStr(true, "CV.[区域编码]", areaData);
            whereStr = whereStr + GetContainKeyWordWhereStr(true, "CV.[客户级别编码]", levelData);

            if (!string.IsNullOrEmpty(visitPersonData))
            {
                // A chosen visit person is matched exactly and replaces the login-based
                // restriction below.
                whereStr = whereStr + " and CV.[拜访业务员] = '" + EscapeSqlValue(visitPersonData) + "'";
            }
            else
            {
                // With no person chosen, the visible salespeople are taken from loginid. Under
                // CRM, they come from employees whose OPID equals loginid. Otherwise, the
                // salesperson must equal loginid.
                string visitPersonWhere = "";
                if (SysType == "CRM")
                {
                    visitPersonWhere = string.Format("[拜访人员] IN (select EmpCode FROM tbEmployee where OPID = '{0}')", EscapeSqlValue(loginid));
                }
                else
                {
                    visitPersonWhere = string.Format("[拜访业务员] = '{0}'", EscapeSqlValue(loginid));
                }
                DataTable tblvisitPerson = DbHelperSQL.Query(StrKeyWords.GetCommonCusVisit(DBName, visitPersonWhere), 20).Tables[0];

                // The IN list is closed by its last row. An empty lookup gives IN (NULL), which
                // matches no row, so nothing is listed.
                whereStr = whereStr + " and CV.[拜访业务员] in (";

                for (int i = 0; i < tblvisitPerson.Rows.Count; i = i + 1)
                {
                    if (i == tblvisitPerson.Rows.Count - 1)
                    {
                        object visitPerson = tblvisitPerson.Rows[i]["拜访业务员"];
                        // A DBNull cell turns into an empty string here, so it adds '' to the
                        // list.
                        string visitPersonText = visitPerson == null ? null : visitPerson.ToString();
                        whereStr = whereStr + "'" + EscapeSqlValue(visitPersonText) + "')";
                    }
                    else
                    {
                        object visitPerson = tblvisitPerson.Rows[i]["拜访业务员"];
                        string visitPersonText = visitPerson == null ? null : visitPerson.ToString();
                        whereStr = whereStr + "'" + EscapeSqlValue(visitPersonText) + "',";
                    }
                }
                if (tblvisitPerson.Rows.Count == 0)
                {
                    whereStr = whereStr + "NULL)";
                }
            }

            // searchData is added again here only when a state is given. 已结束 keeps rows whose end
            // time differs from 1900-01-01. 未结束 keeps rows with a null end time. Any other state
            // adds only the searchData clause.
            if (!string.IsNullOrEmpty(stateData))
            {
                if (stateData != "")
                {
                    whereStr = whereStr + string.Format(" and (({0}))", searchData);
                    if (stateData == "已结束")
                    {
                        whereStr = whereStr + " and CV.[结束拜访时间] <> '1900-01-01'";
                    }
                    else if (stateData == "未结束")
                    {
                        whereStr = whereStr + " and CV.[结束拜访时间] is Null";
                    }
                }
            }

            using (DbContext db = DbContexts.GetDbContext(DBName))
            {
                // {1} takes whereStr, whose clauses each start with " and", after 1=1. {0} takes
                // searchData as raw SQL. The same text is used in both queries, so the count and
                // the page see the same rows.
                string fromStr = "from CRMNameCodeName CN left join (select CustomerID as 客户编码,Name as 名称,AreaCode as 区域编码,AreaName as 区域名称,LevelCode as 客户级别编码,LevelName as 级别名称"
                    + ",VisitEmpID,VisitEmpCode as 拜访人员,BeginVisitTime,EndVisitTime,OPID,VisitEmpName as 拜访业务员 from vCRM_CustomerVisitMaster) CV on CN.客户编码 = CV.客户编码 where ((1=1{1}) and (({0})))";
                // Rows are numbered by area code, then customer code. BETWEEN includes both
                // bounds.
                string strSql = string.Format("select count(*) " + fromStr + "; select * from (select ROW_NUMBER() over (order by CV.区域编码, CN.客户编码) as ORDERID, CN.*,CV.[名称] as 区域名称,CV.[级别名称] as 客户级别名称 " + fromStr
                    + ") T where ORDERID between {2} and {3} order by ORDERID", searchData, whereStr, (page - 1) * pageSize + 1, page * pageSize);

                dt = db.QueryTables(strSql, null, null, null, CommandType.Text);

                // The first table holds the total in its first cell, and the second table holds
                // the page rows.
                if (dt.Count() > 0)
                {
                    DataTable dtCount = dt[0];
                    count = int.Parse(dtCount.Rows[0][0].ToString());
                    dtFirstOutput = dt[1];
                }
            }

            return dtFirstOutput;
        }


        public override DataTable GetBelratorCarLoadSourceBillBody(string carLoadBillID, string DBName)
        {
            string strwhere = "";
            strwhere = string.Format("BillID = '{0}'", EscapeSqlValue(carLoadBillID));
            DataTable dt = DbHelperSQL.Query(StrKeyWords.GetCommonCarLoadSourceBillHeaderView(DBName, strwhere), 30).Tables[0];

            return dt;
        }


        public override DataTable GetCarLoadBillInfoExcel(string carloadbillid, string DBName)
        {

            using (DbContext db = DbContexts.GetDbContext(DBName))
            {
                // Here the bill id is bound as @BillID through ValueList, not quoted into the
                // text.
                string strSql = string.Format("select * from vCRM_CarLoadBillInfo where BillID = @BillID");
                ValueList<string> parameters = new ValueList<string>(carloadbillid);
                return db.QueryTable(strSql, parameters, null, null, CommandType.Text);
            }
        }


        /// <summary>
        /// Returns the statement without running it. DHD_1 maps to 订货单, and any other type maps to
        /// 送货单. priority and rowNum are written inside quotes as well.
        /// </summary>
        public override string InsertIntoCLSBS(string billType, string accountBill, string billID, string guid, int priority, int rowNum
             , string volume, string weight)
        {
            string strSql = "";
            string chineseStr = "";
            if (billType == "DHD_1")
            {
                chineseStr = "订货单";
            }
            else
            {
                chineseStr = "送货单";
            }

            strSql = strSql + string.Format(" INSERT INTO crm_CarLoadSourceBillBodyS (ChineseBillID, BillTypeCodeID, AccountBill, SourceBillID, SourceBillBodyGUID, Priority, RowNum, TableVolume, TableWeight)"
                + " VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}')", chineseStr, EscapeSqlValue(billType), EscapeSqlValue(accountBill), EscapeSqlValue(billID), EscapeSqlValue(guid), priority, rowNum, EscapeSqlValue(volume), EscapeSqlValue(weight));

            return strSql;

        }

        public override string InsertIntoCLSBSN(
            string billType
            , string accountBill
            , string billID
            , string guid
            , int priority
            , int rowNum
            , string volume
            , string weight
            , string loginid)
        {
            string strSql = "";
            string chineseStr = "";
            if (billType == "DHD_1")
            {
                chineseStr = "订货单";
            }
            else
            {
                chineseStr = "送货单";
            }

            strSql = strSql + string.Format(" INSERT INTO crm_CarLoadSourceBillBodyS (ChineseBillID, BillTypeCodeID, AccountBill, SourceBillID, SourceBillBodyGUID, Priority, RowNum, TableVolume, TableWeight)"
                + " VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}')", chineseStr, EscapeSqlValue(billType), EscapeSqlValue(accountBill), EscapeSqlValue(billID), EscapeSqlValue(guid), priority, rowNum, EscapeSqlValue(volume), EscapeSqlValue(weight));

            string strSql1 = "";
            // The inner Format builds a second row that also sets BillID to billID. Doubling the
            // braces lets the outer Format turn them back into single braces, so any braces in the
            // values come out unchanged. The method returns both INSERT statements joined
            // together.
            strSql1 = strSql1 + string.Format(string.Format(" INSERT INTO crm_CarLoadSourceBillBodyS (BillID, ChineseBillID, BillTypeCodeID, AccountBill, SourceBillID, SourceBillBodyGUID, Priority, RowNum, TableVolume, TableWeight)"
                + " VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}')", EscapeSqlValue(billID), chineseStr, EscapeSqlValue(billType), EscapeSqlValue(accountBill), EscapeSqlValue(billID), EscapeSqlValue(guid), priority, rowNum, EscapeSqlValue(volume), EscapeSqlValue(weight)).Replace("{", "{{").Replace("}", "}}"));

            return strSql + strSql1;
        }


        public override DataTable GetCarLoadLode(string billType, string billID, string DBName)
        {
            string type = "";
            // Sign_1 maps to 送货单, and any other type maps to 订货单. This is the reverse of the
            // mapping in the insert builders.
            if (billType == "Sign_1")
            {
                type = "送货单";
            }
            else
            {
                type = "订货单";
            }

            string strSql = string.Format("ChineseBillID = '{0}' and SourceBillID = '{1}'", type, EscapeSqlValue(billID));
            return DbHelperSQL.Query(StrKeyWords.GetCommonCarLoadSourceBillBodyView(DBName, strSql), 30).Tables[0];

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string. Null comes
        /// back as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
