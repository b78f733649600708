/*
 * Serves cart and order lookups for phone clients, with SQL taken from StringResources and run
 * through helpers found by session ID. The cart lookup chooses between two fragment sets by
 * VipDiscountCode; the second set first queries a value by branch number and splices it into the
 * statement. The trade type and the price column come from per-session lookups. The bill-body
 * query can be narrowed by an escaped bill number. The production-bill list runs in a transaction
 * on a session context, which it rolls back and rethrows on failure and always closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Holders;
using Model;
using Model.OrderClassModel;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override System.Data.DataTable KHTGetShoppingCartPTypeData(KHTGetShoppingCartPTypeDataReqData Model, ref string ResCode, ref string ResMessage)
        {
            // This call is outside the try, so a failure here propagates instead of setting
            // OP_FAIL.
            var tradeType = GetTradeType(Model.SessionId);
            DataTable dt = new DataTable();
            try
            {
                var sbSql=new StringBuilder();
                string branchNoPara = string.Empty;
                string combVipLevelitemIdSql = string.Empty;
                string price = GetPrice(Model.SessionId);
                SqlParameter[] parameters;
                // A match uses fixed fragments and skips the branch lookup query entirely.
                if (Model.VipDiscountCode == StringResources.GetString(5366097))
                {
                    branchNoPara = string.Format(StringResources.GetString(6521131));
                    combVipLevelitemIdSql = StringResources.GetString(6521281);
                }
                else
                {
                    // BranchNo is escaped and formatted in as text. The first cell of the first
                    // row is read, so an empty result throws, is caught below and becomes OP_FAIL.
                    sbSql.AppendFormat(StringResources.GetString(6521591), EscapeSqlLiteral(Model.BranchNo));
                    var inStr = DbHelperFactory.Instance.GetDbHelper(Model.SessionId).Query(sbSql.ToString()).Tables[0].Rows[0][StringResources.GetString(358814)].ToString();
                    var strValues = new string[]
                    {
                        StringResources.GetString(6521865),
                        inStr,
                        StringResources.GetString(6521908),
                        inStr,
                        StringResources.GetString(6521963),
                        inStr,
                        StringResources.GetString(6522052)
                    };
                    // The looked-up value is interleaved three times between the fixed fragments.
                    combVipLevelitemIdSql = string.Concat(strValues);
                    // Clearing the builder lets it be reused for the main statement; without this,
                    // the lookup SQL would be prepended to it.
                    sbSql.Clear();
                }

                // tradeType is concatenated into the format text itself, so any braces in it would
                // be read as placeholders. {0} takes the VIP-level fragment and {1} takes
                // branchNoPara, which stays empty in the else branch.
                sbSql.AppendFormat(string.Concat(StringResources.GetString(6522131), tradeType, StringResources.GetString(6522739)), combVipLevelitemIdSql, branchNoPara);
                combVipLevelitemIdSql = sbSql.ToString();
                combVipLevelitemIdSql = string.Concat(combVipLevelitemIdSql, string.Format(StringResources.GetString(5371396)));
                parameters = new[]
                {
                    new SqlParameter(StringResources.GetString(5353437), Model.BarCode), 
                    new SqlParameter(StringResources.GetString(4728958), Model.VipLevel), 
                    new SqlParameter(StringResources.GetString(4728975), Model.WareHouseNo), 
                    new SqlParameter(StringResources.GetString(5371592), Model.BranchNo),
                    new SqlParameter(StringResources.GetString(5371613), Model.StoreID),
                    new SqlParameter(StringResources.GetString(5371632), price)
                };
                dt = DbHelperFactory.Instance.GetDbHelper(Model.SessionId).Query(combVipLevelitemIdSql, parameters).Tables[0];
                // Success is reported only after the query returns a table.
                ResCode = ResCodeMess.OP_SUCESS;
            }
            catch (Exception ex)
            {
                // On any failure dt remains the empty table, and the request is logged as JSON
                // with the exception message.
                ResCode = ResCodeMess.OP_FAIL;
                ResMessage = ResCodeMess.OP_FAIL_Mess;
                LogEx.Write(string.Concat(StringResources.GetString(5332361), PhoneOptionComModel.ConvertToJson(Model), StringResources.GetString(5371641), ex.Message));
            }
            return dt;
        }

        public override System.Data.DataTable KHTGetOrderOfBillBody(Model.OrderClassModel.KHTGetOrderOfBillBody Model, ref string ResCode, ref string ResMessage)
        {
            string price = GetPrice(Model.SessionId);
            var tempSql = StringResources.GetString(1393674);
            if (!string.IsNullOrEmpty(Model.BillNo))
            {
                // BillNo is escaped and spliced in as text between two fragments; without a BillNo
                // only the base fragment is used.
                tempSql = string.Concat(tempSql, StringResources.GetString(5371720), EscapeSqlLiteral(Model.BillNo), StringResources.GetString(18361));
            }
            
            // {0} takes the filter text and {1} takes the session's price column. There is no
            // catch here, so errors reach the caller.
            var strSql = string.Format(StringResources.GetString(6525657), tempSql, price);
            return DbHelperFactory.Instance.GetDbHelper(Model.SessionId).Query(strSql).Tables[0];
        }

        public override System.Data.DataTable KHTGetOrderProductionBillList(KHTGetOrderProductionBillListModel Model, ref string ResCode, ref string ResMessage)
        {
            DataTable result = new DataTable();
            string addwhere = string.Empty; 
            // Each filter is added only when its field is non-empty; the values themselves are
            // bound from the param object.
            if (!string.IsNullOrEmpty(Model.BranchNo))
            {
                addwhere = string.Concat(addwhere, StringResources.GetString(6528069));
            }
            if (!string.IsNullOrEmpty(Model.WareHouseNo))
            {
                addwhere = string.Concat(addwhere, StringResources.GetString(6528134));
            }
            if (!string.IsNullOrEmpty(Model.UsrID))
            {
                addwhere = string.Concat(addwhere, StringResources.GetString(6528191));
            }
            var strSql = string.Format(StringResources.GetString(6528268), addwhere);
            DbContext ctxt = DataContextFactory.Instance.GetDataContext(Model.SessionId);
            int? ProductionBillNo=null;
            try
            {
                ctxt.BeginTransaction();
                // UsrID is bound with the same resource string added on both sides.
                var param = new
                {
                    Model.BranchNo,
                    Model.WareHouseNo,
                    Model.HandSetType,
                    UsrID = string.Concat(StringResources.GetString(139251), Model.UsrID, StringResources.GetString(139251))
                };
                result = ctxt.ExecuteDataTable(strSql, param, ctxt.Transaction, ProductionBillNo, System.Data.CommandType.Text);
                ctxt.CommitTransaction();
            }
            catch (Exception)
            {
                // The rollback runs only if a transaction is still open, for example when the
                // failure came from BeginTransaction itself.
                if (ctxt.InTransaction)
                {
                    ctxt.RollBackTransaction();
                }
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            finally
            {
                if (ctxt != null)
                {
                    // The context is returned through the factory in every outcome, including
                    // after a commit.
                    DataContextFactory.CloseContext(ctxt);
                }
            }
            return result;
        }
    }
}
