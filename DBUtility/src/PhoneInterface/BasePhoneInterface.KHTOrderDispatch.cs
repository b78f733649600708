/*
 * Two phone-API operations for delivering bills. The first serializes the whole request model to
 * JSON and hands it to a stored procedure, then maps the affected-row count to a result code. The
 * second builds a status filter from the request's choice flags and runs it in a transaction on
 * the company's database. It then reshapes the first returned row into nested dictionaries. Both
 * operations pick the database from Model.Companycode, and they share no state.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;

using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机api
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 单据配送确认
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage">返回消息正常0 异常</param>
        /// <returns>YES</returns>
        public bool KHTOrderBillDispatchAffirm(Model.OrderClassModel.KHTOrderBillDispatchAffirm Model, 
            ref string ResCode,
            ref string ResMessage)
        {
            // Single quotes in the JSON are doubled so the text stays one N'...' literal inside
            // the procedure call; for example, O'Neil becomes O''Neil.
            string returnjson = string.Format("KHT_OrderDispatchConfirm N'{0}'", Model.ToJson().Replace("'", "''"));
            int int_result = new SqlHelper().GetDataBase(Model.Companycode).ExecuteNonQuery(returnjson);
            // Any positive count reports success. Zero or a negative count reports failure.
            if(int_result >0)
            {
                ResCode = "1";
                ResMessage = "RSCM_SUCCESSFUL";
            }
            else
            {
                ResCode = "0";
                ResMessage = "RSCM_UN_SUCCESSFUL";
            }

            // Both branches return true, so callers learn the outcome only from ResCode and
            // ResMessage. Exceptions from the database call propagate unchanged.
            return true;
        }

        /// <summary>
        /// 单据配送加载
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public Dictionary<string, object> KHTGetBillDispatchProgress(Model.OrderClassModel.KHTGetBillDispatchProgressModel Model,
            ref string ResCode,
            ref string ResMessage)
        {
            Dictionary<string, object> Result = new Dictionary<string, object>();
            Dictionary<string, object> rdataDT = new Dictionary<string, object>();
            Dictionary<string, object> Customerattribute = new Dictionary<string, object>();
            Dictionary<string, object> deliveryattribute = new Dictionary<string, object>();

            DataTable dt = new DataTable();

            string status = string.Empty;
            // Each non-empty choice flag appends one OR clause, and the flags are only tested for
            // emptiness here. With cancel and refuse set, the text becomes " or a.Status =3  or
            // a.Status =4 ".
            if(!string.IsNullOrEmpty(Model.Choicecancel))
            {
                status = string.Concat(status, " or a.Status =3 ");//手动取消
            }
            if(!string.IsNullOrEmpty(Model.Choicerefuse))
            {
                status = string.Concat(status, " or a.Status =4 ");//拒单
            }
            if(!string.IsNullOrEmpty(Model.Choiceoutstanding))
            {
                status = string.Concat(status, " or a.Status =5 ");//订单结算
            }
            if(!string.IsNullOrEmpty(Model.Choicesettlement))
            {
                status = string.Concat(status, " or a.Status =6 ");//已结算
            }
            string dataidquery = string.Format("and ({0})", status);

            using (DbContext t = new DataBase().BegionTransaction(Model.Companycode))
            {
                try
                {
                    // The four flag values are also supplied as an anonymous parameter object
                    // alongside the command text.
                    dt = t.ExecuteDataTable(dataidquery,
                        new { Model.Choicerefuse, Model.Choicecancel, Model.Choiceoutstanding, Model.Choicesettlement },
                        t.Transaction, null, CommandType.Text);
                    // The commit is reached only when the query returned without throwing.
                    t.CommitChanges();
                }
                catch (Exception)
                {
                    // On failure, the rollback runs only when HasNextTransaction is set. The
                    // original exception is then rethrown, so the caller gets no dictionary.
                    if (t.HasNextTransaction)
                    {
                        t.Rollback();
                    }
                    throw;
                }
            }

            // Only the first row is used, and extra rows are ignored. With no rows, the returned
            // dictionary is empty. A missing column throws from the row indexer.
            if (dt.Rows.Count > 0)
            {
                Result.Add("rcdata", dt.Rows[0]["rcdata"].ToString());
                Result.Add("ExpressOrderId", dt.Rows[0]["ExpressOrderId"].ToString());
                Result.Add("OrderId", dt.Rows[0]["OrderId"].ToString());

                // DayTime is copied both here under rdata and again under deliveryattribute.
                rdataDT.Add("Status", dt.Rows[0]["Status"].ToString());
                rdataDT.Add("DayTime", dt.Rows[0]["DayTime"].ToString());

                Result.Add("rdata", rdataDT);

                // Each value goes through ToString, so a DBNull column becomes an empty string
                // rather than null.
                Customerattribute.Add("Address", dt.Rows[0]["Address"].ToString());
                Customerattribute.Add("AreaId", dt.Rows[0]["AreaId"].ToString());
                Customerattribute.Add("CoordinateLong", dt.Rows[0]["CoordinateLong"].ToString());
                Customerattribute.Add("CoordinateType", dt.Rows[0]["CoordinateType"].ToString());
                Customerattribute.Add("CoordinateLat", dt.Rows[0]["CoordinateLat"].ToString());
                Customerattribute.Add("CustomerId", dt.Rows[0]["CustomerId"].ToString());
                Customerattribute.Add("CustomerName", dt.Rows[0]["CustomerName"].ToString());
                Customerattribute.Add("Mobile", dt.Rows[0]["Mobile"].ToString());
                Customerattribute.Add("Telephone", dt.Rows[0]["Telephone"].ToString());

                Result.Add("Customerattribute", Customerattribute);

                deliveryattribute.Add("ArriveDate", dt.Rows[0]["ArriveDate"].ToString());
                deliveryattribute.Add("DayTime", dt.Rows[0]["DayTime"].ToString());
                deliveryattribute.Add("DeliveryOverDate", dt.Rows[0]["DeliveryOverDate"].ToString());

                Result.Add("deliveryattribute", deliveryattribute);
            }

            return Result;
        }

        
    }
}
