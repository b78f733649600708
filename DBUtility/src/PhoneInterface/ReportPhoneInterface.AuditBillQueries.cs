/*
 * Builds the SQL behind three queries and runs it through the web SQL helper for the request's
 * database. GetBillDateorPerson and GetAuditProgress assemble WHERE fragments from resource
 * strings and the request's non-empty fields, then drop them into a resource SQL template with
 * string.Format. GetAuditBillQty instead fills a parameter array and hands it to
 * ProcedureTableFiller. Every fragment, array size and slot index is looked up through
 * StringResources and IntConstants, so changing a query means changing those entries in step.
 */
using System;
using System.Data;
using Holders;
using Model.JsonClass;
using Model;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface: BasePhoneInterface
    {

        public override DataTable GetBillDateorPerson(GetBillDateorPersonRootObject UPback)
        {
            string wheresql = StringResources.GetString(1393674);
            // A clause is added when the emptiness flag (1 for null or empty, 0 otherwise) equals
            // the looked-up constant; LastDate and EntryId go into the SQL as given, between a
            // resource prefix and a resource suffix.
            if ((string.IsNullOrEmpty(UPback.LastDate) ? 1 : 0) == IntConstants.Get(280172))
            {
                wheresql = wheresql + StringResources.GetString(5941516) + UPback.LastDate + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(UPback.DataClass) ? 1 : 0) == IntConstants.Get(280176))
            {

                // DataClass itself is not used; the name Billtype.GetBillTypeName finds for it in
                // the same database is what goes into the clause.
                string fzr_ygcode = Billtype.GetBillTypeName(UPback.DbName, UPback.DataClass);
                wheresql = wheresql + StringResources.GetString(5941561) + fzr_ygcode + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(UPback.EntryId) ? 1 : 0) == IntConstants.Get(280180))
            {
                wheresql = wheresql + StringResources.GetString(5941606) + UPback.EntryId + StringResources.GetString(28787);
            }
            if (UPback.TradeTypeLgn == StringResources.GetString(22588))
            {
                wheresql = wheresql + StringResources.GetString(5941643);
            }
            // The whole condition fills the template, and the result table is picked from the
            // returned DataSet by a looked-up index.
            string strRow = string.Format(StringResources.GetString(5941700), wheresql);
            return DtHelper.GetWebSQLHelper(UPback.DbName).Query(strRow).Tables[IntConstants.Get(280184)];
        }


        public override DataTable GetAuditBillQty(GetAuditBillQty model)
        {
            DataTable dt = new DataTable();
            // The array length and each slot index come from IntConstants, so a new parameter
            // needs a new slot constant below the length, or the assignment throws
            // IndexOutOfRangeException.
            IDataParameter[] para = new IDataParameter[IntConstants.Get(280392)];
            para[IntConstants.Get(280396)] = new SqlParameter(StringResources.GetString(5944954), StringResources.GetString(22585));
            para[IntConstants.Get(280400)] = new SqlParameter(StringResources.GetString(5944973), StringResources.GetString(151408));
            para[IntConstants.Get(280404)] = new SqlParameter(StringResources.GetString(5944994), StringResources.GetString(151408));
            // Only four model values (FromTime, ToTime, BillType and status) vary per call; the
            // other parameters are fixed resource strings or empty strings.
            para[IntConstants.Get(280408)] = new SqlParameter(StringResources.GetString(5945015), model.FromTime);
            para[IntConstants.Get(280412)] = new SqlParameter(StringResources.GetString(5945040), model.ToTime);
            para[IntConstants.Get(280416)] = new SqlParameter(StringResources.GetString(5945061), model.BillType);
            para[IntConstants.Get(280420)] = new SqlParameter(StringResources.GetString(5945084), model.status);
            para[IntConstants.Get(280424)] = new SqlParameter(StringResources.GetString(5945105), StringResources.GetString(22585));
            para[IntConstants.Get(280428)] = new SqlParameter(StringResources.GetString(5945122), StringResources.GetString(22585));
            para[IntConstants.Get(280432)] = new SqlParameter(StringResources.GetString(5945141), StringResources.GetString(5945160));
            para[IntConstants.Get(280436)] = new SqlParameter(StringResources.GetString(5945165), StringResources.GetString(22585));
            para[IntConstants.Get(280440)] = new SqlParameter(StringResources.GetString(5945186), "");
            para[IntConstants.Get(280444)] = new SqlParameter(StringResources.GetString(1217971), "");
            para[IntConstants.Get(280448)] = new SqlParameter(StringResources.GetString(112228), "");
            para[IntConstants.Get(280452)] = new SqlParameter(StringResources.GetString(4728958), "");
            para[IntConstants.Get(280456)] = new SqlParameter(StringResources.GetString(4728975), "");
            para[IntConstants.Get(280460)] = new SqlParameter(StringResources.GetString(1406776), "");
            para[IntConstants.Get(280464)] = new SqlParameter(StringResources.GetString(4728924), "");
            para[IntConstants.Get(280468)] = new SqlParameter(StringResources.GetString(4729009), StringResources.GetString(22588));
            // dt starts empty and is passed in, and the method returns whatever
            // ProcedureTableFiller.Execute hands back for this command text and parameter set.
            dt = ProcedureTableFiller.Execute(DtHelper.GetWebSQLHelper(model.DbName), StringResources.GetString(5945207), para, dt);
            return dt;
        }


        public DataTable GetAuditProgress(GetApprovedRootObject model)
        {
            // The date clause is the string.Concat of segments in index order. The two dates sit,
            // as the model holds them, in slots chosen by IntConstants between resource strings,
            // and any unset slot adds nothing because Concat treats null as empty.
            string[] segments = new string[IntConstants.Get(280472)];
            segments[IntConstants.Get(280476)] = StringResources.GetString(5947541);
            segments[IntConstants.Get(280480)] = model.begin_date;
            segments[IntConstants.Get(280484)] = StringResources.GetString(5947608);
            segments[IntConstants.Get(280488)] = model.end_date;
            segments[IntConstants.Get(280492)] = StringResources.GetString(28787);
            string wheresql = string.Concat(segments);
            string strebbcoderc1 = "";
            string strebbcodertlx1 = "";
            string stateWhere = StringResources.GetString(22585);
            // Each text filter passes through EscapeSqlValue and is added only when its field's
            // emptiness flag equals the looked-up constant.
            if ((string.IsNullOrEmpty(model.bill_no) ? 1 : 0) == IntConstants.Get(280496))
            {
                wheresql = wheresql + StringResources.GetString(5947685) + EscapeSqlValue(model.bill_no) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.project_name) ? 1 : 0) == IntConstants.Get(280500))
            {
                wheresql = wheresql + StringResources.GetString(5947712) + EscapeSqlValue(model.project_name) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.customer_name) ? 1 : 0) == IntConstants.Get(280504))
            {
                // customer_name and after_project_manager build their own strings and are passed
                // to the template as separate arguments rather than inside wheresql.
                strebbcoderc1 = strebbcoderc1 + StringResources.GetString(5947741) + EscapeSqlValue(model.customer_name) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.after_project_manager) ? 1 : 0) == IntConstants.Get(280508))
            {
                strebbcodertlx1 = strebbcodertlx1 + StringResources.GetString(5947770) + EscapeSqlValue(model.after_project_manager) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.sale_man) ? 1 : 0) == IntConstants.Get(280512))
            {
                wheresql = wheresql + StringResources.GetString(5947799) + EscapeSqlValue(model.sale_man) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.remark) ? 1 : 0) == IntConstants.Get(280516))
            {
                wheresql = wheresql + StringResources.GetString(5947828) + EscapeSqlValue(model.remark) + StringResources.GetString(160663);
            }
            // audit_state picks one of three state clauses: two resource values match exactly, and
            // anything else, null included, falls to the last.
            if (model.audit_state == StringResources.GetString(22585))
            {
                stateWhere = StringResources.GetString(5947871);
            }
            else if (model.audit_state == StringResources.GetString(22588))
            {
                stateWhere = StringResources.GetString(5947942);
            }
            else
            {
                stateWhere = StringResources.GetString(5947973);
            }
            wheresql = wheresql + stateWhere;
            string groupWhere = "";
            groupWhere = groupWhere + this.GetLimitTable(model.dbname, StringResources.GetString(4292149), StringResources.GetString(4729591), model.LoginID);
            // When the value IsGetSysDataValues reads for one setting equals a resource string,
            // rows are further limited to the id GetUserDeptId returns for LoginID.
            if (this.IsGetSysDataValues(model.dbname, StringResources.GetString(582284)) == StringResources.GetString(529218))
            {
                wheresql = wheresql + StringResources.GetString(5119755) + this.GetUserDeptId(model.dbname, model.LoginID) + StringResources.GetString(18361);
            }
            string sqlFormat = StringResources.GetString(5948044);
            object[] sqlArgs = new object[IntConstants.Get(280520)];
            sqlArgs[IntConstants.Get(280524)] = wheresql;
            sqlArgs[IntConstants.Get(280528)] = groupWhere;
            sqlArgs[IntConstants.Get(280532)] = strebbcoderc1;
            sqlArgs[IntConstants.Get(280536)] = strebbcodertlx1;
            // The four pieces go into sqlArgs at indexes from IntConstants. Those indexes must
            // match the template's placeholders, or string.Format puts a piece in the wrong place
            // or throws FormatException.
            string strRow = string.Format(sqlFormat, sqlArgs);
            return DtHelper.GetWebSQLHelper(model.dbname).Query(strRow).Tables[IntConstants.Get(280540)];
        }
    }
}
