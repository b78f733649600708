using System;
using System.Data;
using System.Collections.Generic;
using Model.OrderClassModel;
using Model.GetAPARStrModel;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable KHTGetOrderOfBillBody(KHTGetOrderOfBillBody Model, ref string ResCode, ref string ResMessage)
        {
            string OrderSql = GetKHTGetOrderOfBillBodySql(Model.ProvinceID);
            string Sql = StringResources.GetString(1393674);
            if ((string.IsNullOrEmpty(Model.EmployeeID) ? 1 : 0) == IntConstants.Get(266140))
            {
                Sql = string.Concat(Sql, StringResources.GetString(5371720), EscapeSqlValue(Model.EmployeeID), StringResources.GetString(18361));

            }
            string temp = string.Format(StringResources.GetString(5371765), Sql, OrderSql);

            return DtHelper.GetWebSQLHelper(Model.ProvinceID).Query(ObjectTextFormatter.Format(temp)).Tables[IntConstants.Get(266144)];
        }
        public override DataTable KHTGetOrderProductionBillList(KHTGetOrderProductionBillListModel Model, ref string ResCode, ref string ResMessage)
        {
            return new DataTable();
        }
        public override Dictionary<string, object> KHTGetOrderProductionData(KHTGetOrderProductionDataModel Model, ref string ResCode, ref string ResMessage)
        {
            return new Dictionary<string, object>();
        }
        public override DataTable KHTGetAPARCheckReport(KHTGetAPARCheckReport Model, ref string ResCode, ref string ResMessage, ref string BeforeApArTotal, ref string SumApArTotal)
        {
            string OrderSql = "";
            if ((string.IsNullOrEmpty(Model.AreaID) ? IntConstants.Get(266152) : ((string.IsNullOrEmpty(Model.BeginDataDate) ? 1 : 0) == IntConstants.Get(266148) ? 1 : 0)) != 0)
            {
                string[] Params = new string[IntConstants.Get(266156)];
                Params[IntConstants.Get(266160)] = OrderSql;
                Params[IntConstants.Get(266164)] = StringResources.GetString(5374241);
                Params[IntConstants.Get(266168)] = EscapeSqlValue(Model.AreaID);
                Params[IntConstants.Get(266172)] = StringResources.GetString(5374336);
                Params[IntConstants.Get(266176)] = EscapeSqlValue(Model.BeginDataDate);
                Params[IntConstants.Get(266180)] = StringResources.GetString(28787);
                OrderSql = string.Concat(Params);
            }

            if ((string.IsNullOrEmpty(Model.OpType) ? 1 : 0) == IntConstants.Get(266184))
            {
                OrderSql = string.Concat(OrderSql, StringResources.GetString(5374435), EscapeSqlValue(Model.OpType), StringResources.GetString(28787));
            }
            if ((string.IsNullOrEmpty(Model.BillType) ? 1 : 0) == IntConstants.Get(266188))
            {
                OrderSql = string.Concat(OrderSql, StringResources.GetString(5374484), EscapeSqlValue(Model.BillType), StringResources.GetString(28787));
            }
            if (Model.RefundRange == StringResources.GetString(22588))
            {
                OrderSql = string.Concat(OrderSql, StringResources.GetString(5374535));
            }
            else if (Model.RefundRange == StringResources.GetString(114708))
            {
                OrderSql = string.Concat(OrderSql, StringResources.GetString(5374632));
            }
            else if (Model.RefundRange == StringResources.GetString(114722))
            {
                OrderSql = string.Concat(OrderSql, StringResources.GetString(5374908));
            }
            string temp = GetWhere(Model.ProvinceID, Model.MMOrgID);
            OrderSql = string.Concat(OrderSql, StringResources.GetString(5375128), temp, StringResources.GetString(18361));
            string Sql = string.Format(StringResources.GetString(5375165), OrderSql);
            DataTable dt = DtHelper.GetWebSQLHelper(Model.ProvinceID).Query(ObjectTextFormatter.Format(Sql)).Tables[IntConstants.Get(266192)];

            decimal SumBeforeApArTotal = GetBeforeApArTotal(Model.ProvinceID, Model.AreaID, Model.OpType, temp);
            BeforeApArTotal = SumBeforeApArTotal.ToString();
            if (!string.IsNullOrEmpty(Model.BeginDataDate))
            {
                DateTime date = DateTime.Parse(Model.BeginDataDate);
                date = date.AddMonths(IntConstants.GetValue(266196));
                string endDate = date.ToString();
                decimal SumBeforeApArTotalNosettlement = GetBeforeApArTotal(Model.ProvinceID, endDate, Model.OpType, temp);
                SumApArTotal = SumBeforeApArTotalNosettlement.ToString();
            }
            return dt;
        }

#if false // repeat of EscapeSqlValue in ERPA8Top_98_3.BusinessTrips.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
