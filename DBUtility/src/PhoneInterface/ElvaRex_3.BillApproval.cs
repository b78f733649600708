using System;
using System.Data;
using Holders;
using Model;
using Model.JsonClass;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
   public  partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBillDateorPerson(Model.JsonClass.GetBillDateorPersonRootObject UPback)
        {
            DataTable monthn = new DataTable();
            String Month = StringResources.GetString(1393674);
            if ((string.IsNullOrEmpty(UPback.LastDate) ? 1 : 0) == IntConstants.Get(304136))
            {
                Month = Month + StringResources.GetString(4465028) + EscapeSqlValue(UPback.LastDate) + StringResources.GetString(28787);
            }
            String Text;
            if ((string.IsNullOrEmpty(UPback.DataClass) ? 1 : 0) == IntConstants.Get(304140))
            {
                String QuarterN = Billtype.GetBillTypeName(UPback.DbName, UPback.DataClass);
                Month = Month + StringResources.GetString(4465083) + QuarterN + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(UPback.EntryId) ? 1 : 0) == IntConstants.Get(304144))
            {
                Month = Month + StringResources.GetString(4465138) + EscapeSqlValue(UPback.EntryId) + StringResources.GetString(28787);
            }
            Month = (UPback.TradeTypeLgn == StringResources.GetString(22588)) ? (Month + StringResources.GetString(4465173)) : (Month + StringResources.GetString(4465315));
            Text = string.Format(StringResources.GetString(4465541), Month);
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(UPback.DbName), ObjectTextFormatter.Format(Text), monthn);
        }
        public override DataTable IsNoApproved(Model.JsonClass.GetApprovedRootObject model)
        {
            DataTable nData = new DataTable();
            if (model.types == StringResources.GetString(22588))
            {
                IDataParameter[] parameters = new IDataParameter[IntConstants.Get(304148)];
                parameters[IntConstants.Get(304152)] = new SqlParameter(StringResources.GetString(4588283), model.userid);
                parameters[IntConstants.Get(304156)] = new SqlParameter(StringResources.GetString(4728880), model.begin_date);
                parameters[IntConstants.Get(304160)] = new SqlParameter(StringResources.GetString(4492282), model.end_date);
                parameters[IntConstants.Get(304164)] = new SqlParameter(StringResources.GetString(1217971), model.bill_no);
                parameters[IntConstants.Get(304168)] = new SqlParameter(StringResources.GetString(4728901), model.project_name);
                parameters[IntConstants.Get(304172)] = new SqlParameter(StringResources.GetString(4728924), model.remark);
                parameters[IntConstants.Get(304176)] = new SqlParameter(StringResources.GetString(4728941), model.audit_state);
                parameters[IntConstants.Get(304180)] = new SqlParameter(StringResources.GetString(4492367), model.Bustype);
                parameters[IntConstants.Get(304184)] = new SqlParameter(StringResources.GetString(4728958), model.customer_name);
                parameters[IntConstants.Get(304188)] = new SqlParameter(StringResources.GetString(4728975), model.after_project_manager);
                parameters[IntConstants.Get(304192)] = new SqlParameter(StringResources.GetString(4728992), model.sale_man);
                parameters[IntConstants.Get(304196)] = new SqlParameter(StringResources.GetString(4729009), StringResources.GetString(22585));
                return ProcedureTableFiller.Execute(DtHelper.GetWebSQLHelper(model.dbname), StringResources.GetString(4729034), parameters, nData);
            }
            else
            {
                return this.GetAuditProgress(model);
            }
        }
        public DataTable GetAuditProgress(Model.JsonClass.GetApprovedRootObject model)
        {
            string[] parameters = new string[IntConstants.Get(304200)];
            parameters[IntConstants.Get(304204)] = StringResources.GetString(4729095);
            parameters[IntConstants.Get(304208)] = EscapeSqlValue(model.begin_date);
            parameters[IntConstants.Get(304212)] = StringResources.GetString(4729178);
            parameters[IntConstants.Get(304216)] = EscapeSqlValue(model.end_date);
            parameters[IntConstants.Get(304220)] = StringResources.GetString(28787);
            String Where = string.Concat(parameters);
            String Month = StringResources.GetString(22585);
            if ((string.IsNullOrEmpty(model.bill_no) ? 1 : 0) == IntConstants.Get(304224))
            {
                Where = Where + StringResources.GetString(4729271) + EscapeSqlValue(model.bill_no) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.project_name) ? 1 : 0) == IntConstants.Get(304228))
            {
                Where = Where + StringResources.GetString(4729302) + EscapeSqlValue(model.project_name) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.customer_name) ? 1 : 0) == IntConstants.Get(304232))
            {
                Where = Where + StringResources.GetString(4729341) + EscapeSqlValue(model.customer_name) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.after_project_manager) ? 1 : 0) == IntConstants.Get(304236))
            {
                Where = Where + StringResources.GetString(4729378) + EscapeSqlValue(model.after_project_manager) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.sale_man) ? 1 : 0) == IntConstants.Get(304240))
            {
                Where = Where + StringResources.GetString(4729415) + EscapeSqlValue(model.sale_man) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(model.remark) ? 1 : 0) == IntConstants.Get(304244))
            {
                Where = Where + StringResources.GetString(7126457) + EscapeSqlValue(model.remark) + StringResources.GetString(18361);
            }
            if (model.audit_state == StringResources.GetString(22585))
            {
                Month = StringResources.GetString(4729501);
            }
            else if (model.audit_state == StringResources.GetString(22588))
            {
                Month = StringResources.GetString(4729546);
            }
            Where = Where + Month;
            String DecapTable = "";
            DecapTable = DecapTable + this.GetLimitTable(model.dbname, StringResources.GetString(4292149), StringResources.GetString(4729591), model.LoginID);
            if (this.IsGetSysDataValues(model.dbname, StringResources.GetString(582284)) == StringResources.GetString(529218))
            {
                Where = Where + StringResources.GetString(4729614) + this.GetUserDeptId(model.dbname, model.LoginID) + StringResources.GetString(18361);
            }
            String SqlText = string.Format(StringResources.GetString(7126494), DecapTable, Where);
            return DtHelper.GetWebSQLHelper(model.dbname).Query(SqlText).Tables[IntConstants.Get(304248)];
        }
#if false // repeat of EscapeSqlValue in ElvaRex_3.GatherListAndARAPBalance.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
