/*
 * Passes a phone client's AddNewBtypeRootObject to a stored procedure and packs the outcome into a
 * four-item list. AddBtype first asks ExisteBarCode about the model's mobile number. One specific
 * reply ends the call with a fixed code; any other reply becomes model.VipDate. The model's fields
 * and its JSON form go to the procedure as named parameters. The procedure's first result table
 * then drives an optional follow-up update, a lookup by mobile and VipDate, and the final code,
 * and a non-matching result also calls UpdateBtypeUpdateTag and, when BTypeID is empty,
 * InstanceHolder1417.Apply.
 */
using System;
using Model;
using System.Collections.Generic;
using Model.JsonClass;
using System.Data;
using Holders;
using Model.GetAPARStrModel;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// Both branches return the same shape: code, msg, btypeNo, then the returnMsg dictionary.
        /// Only the follow-up update is inside a try, so a failure in ExisteBarCode, the procedure
        /// call or the lookup query escapes to the caller.
        /// </summary>
        public override List<object> AddBtype(AddNewBtypeRootObject model, string UpdateReason, string Distance, string DataType)
        {
            Dictionary<string, object> objReturnMsgDic = new Dictionary<string, object>();   //函数返回值中的returnMsg字典
            List<object> returnList = new List<object>();   //函数返回值
            string code = "";                   //函数返回值中的code
            string msg = "";                    //函数返回值中的msg
            string btypeNo = "";
            // Starts from whether a configured constant is nonzero. ExisteBarCode receives it by
            // ref and may overwrite it, and the result decides which pair of entries goes into
            // returnMsg.
            bool ExistTempOryData = IntConstants.Get(319752) != 0;
            string CheckVipDate = this.ExisteBarCode(model.DbName, StringResources.GetString(358713), StringResources.GetString(2919164), model.Mobile, StringResources.GetString(358758), ref ExistTempOryData);

            // This reply skips the database work entirely. btypeNo receives the same text as msg.
            if (CheckVipDate == StringResources.GetString(28622))
            {
                code = StringResources.GetString(22585);
                msg = StringResources.GetString(358769);
                btypeNo = StringResources.GetString(358769);
                objReturnMsgDic.Add(StringResources.GetString(4713485), StringResources.GetString(22585));
                objReturnMsgDic.Add(StringResources.GetString(4713512), "");
            }
            else
            {
                // Both sub-branches add the same two keys. The second key carries CheckVipDate
                // only when the flag came back false.
                if (ExistTempOryData)
                {
                    objReturnMsgDic.Add(StringResources.GetString(4713485), StringResources.GetString(22585));
                    objReturnMsgDic.Add(StringResources.GetString(4713512), "");
                }
                else
                {
                    objReturnMsgDic.Add(StringResources.GetString(4713485), StringResources.GetString(22588));
                    objReturnMsgDic.Add(StringResources.GetString(4713512), CheckVipDate);
                }
                // Later parameters and the lookup query use this reply, not the value the client
                // sent.
                model.VipDate = CheckVipDate;

                Dictionary<string, object> objInsertDic = new Dictionary<string, object>();
                DataTable resultTable = new DataTable();
                // The whole model, already holding the new VipDate, is sent serialized alongside
                // the individual fields.
                objInsertDic.Add(StringResources.GetString(358833), JsonConvert.SerializeObject(model));
                objInsertDic.Add(StringResources.GetString(358857), model.VipDate);
                objInsertDic.Add(StringResources.GetString(358741), model.Mobile);
                // Values longer than a configured length are cut with a Substring at configured
                // offsets. That Substring throws if start plus length exceeds VipDate's length, so
                // the constants must stay consistent.
                objInsertDic.Add(StringResources.GetString(358893), model.VipDate.Length > IntConstants.Get(319756) ? model.VipDate.Substring(IntConstants.Get(319760), IntConstants.Get(319764)) : model.VipDate);
                objInsertDic.Add(StringResources.GetString(2919183), DateStringFormatter.Format(model.VipDate));
                objInsertDic.Add(StringResources.GetString(139493), model.Address);
                objInsertDic.Add(StringResources.GetString(2919196), model.FullName);
                objInsertDic.Add(StringResources.GetString(359185), "");
                objInsertDic.Add(StringResources.GetString(2919203), model.VipDate);
                objInsertDic.Add(StringResources.GetString(2919218), "");
                objInsertDic.Add(StringResources.GetString(358934), "");
                objInsertDic.Add(StringResources.GetString(358951), model.Contact);
                objInsertDic.Add(StringResources.GetString(2919229), "");
                objInsertDic.Add(StringResources.GetString(2919244), model.UserCode);
                objInsertDic.Add(StringResources.GetString(117475), model.UserCode);
                objInsertDic.Add(StringResources.GetString(2919261), "");
                objInsertDic.Add(StringResources.GetString(2919286), "");
                objInsertDic.Add(StringResources.GetString(359010), StringResources.GetString(22585));
                objInsertDic.Add(StringResources.GetString(359029), StringResources.GetString(22585));
                objInsertDic.Add(StringResources.GetString(2919297), StringResources.GetString(22585));
                objInsertDic.Add(StringResources.GetString(2919316), StringResources.GetString(22585));
                objInsertDic.Add(StringResources.GetString(2919335), "");
                objInsertDic.Add(StringResources.GetString(2919356), model.UserCode);
                objInsertDic.Add(StringResources.GetString(2919365), StringResources.GetString(22585));
                objInsertDic.Add(StringResources.GetString(2919374), "");
                objInsertDic.Add(StringResources.GetString(359048), model.Remark);
                objInsertDic.Add(StringResources.GetString(2919383), StringResources.GetString(22585));
                objInsertDic.Add(StringResources.GetString(2919402), StringResources.GetString(2919423));
                objInsertDic.Add(StringResources.GetString(2919430), "");
                objInsertDic.Add(StringResources.GetString(358814), "");
                objInsertDic.Add(StringResources.GetString(2919441), StringResources.GetString(22585));
                objInsertDic.Add(StringResources.GetString(2919454), model.Remark);
                // Writes the same key as the earlier model.UserCode entry with the same
                // value, so the map holds one entry for it.
                objInsertDic[StringResources.GetString(117475)] = model.UserCode;
                // Each dictionary entry becomes a SqlParameter named by its key. Only the first
                // result table is kept, so the procedure must return at least one result set.
                resultTable = DbHelperSQL.RunProcedure(DtHelper.GetWebSQLHelper(model.DbName).Connection, StringResources.GetString(2919481), objInsertDic.Select(p => (IDataParameter)new SqlParameter(p.Key, p.Value)).ToArray()).Tables[0];

                try
                {
                    // The update runs only for an empty Remark. A null Remark does not match and
                    // skips it.
                    if (model.Remark == "")
                    {
                        DbHelperSQL updateHelper = DtHelper.GetWebSQLHelper(model.DbName);
                        string[] updateParameters = new string[IntConstants.Get(319768)];
                        updateParameters[IntConstants.Get(319772)] = StringResources.GetString(2919544);
                        // Two trimmed values from the procedure's result row are spliced between
                        // fixed SQL fragments to form the statement text.
                        updateParameters[IntConstants.Get(319776)] = Convert.ToString(resultTable.Rows[IntConstants.Get(319780)][IntConstants.Get(319784)]).Trim();
                        updateParameters[IntConstants.Get(319788)] = StringResources.GetString(512741);
                        updateParameters[IntConstants.Get(319792)] = Convert.ToString(resultTable.Rows[IntConstants.Get(319796)][IntConstants.Get(319800)]).Trim();
                        updateParameters[IntConstants.Get(319804)] = StringResources.GetString(30185);
                        int affected = updateHelper.ExecuteSql(string.Concat(updateParameters));
                    }
                }
                catch
                {
                }

                string resultNo = "";
                string resultDetail = "";
                string resultMsg = "";
                string extraValue = "";
                // Without enough rows, resultNo, resultDetail, resultMsg and extraValue stay empty
                // and the final comparison sees an empty resultMsg.
                if (resultTable.Rows.Count > IntConstants.Get(319808))
                {
                    resultNo = Convert.ToString(resultTable.Rows[IntConstants.Get(319812)][StringResources.GetString(2919516)]).Trim();
                    resultDetail = Convert.ToString(resultTable.Rows[IntConstants.Get(319816)][StringResources.GetString(18731)]).Trim();
                    resultMsg = Convert.ToString(resultTable.Rows[IntConstants.Get(319820)][StringResources.GetString(2919529)]).Trim();
                    DbHelperSQL queryHelper = DtHelper.GetWebSQLHelper(model.DbName);
                    string[] queryParameters = new string[IntConstants.Get(319824)];
                    // The lookup text is built by concatenating the mobile number and the VipDate
                    // reply between fixed fragments.
                    queryParameters[IntConstants.Get(319828)] = StringResources.GetString(8086955);
                    queryParameters[IntConstants.Get(319832)] = model.Mobile;
                    queryParameters[IntConstants.Get(319836)] = StringResources.GetString(8087036);
                    queryParameters[IntConstants.Get(319840)] = model.VipDate;
                    queryParameters[IntConstants.Get(319844)] = StringResources.GetString(30185);
                    DataTable queryTable = queryHelper.Query(string.Concat(queryParameters)).Tables[0];
                    // If the lookup finds nothing, extraValue stays empty but is still added to
                    // returnMsg later.
                    if (queryTable.Rows.Count > IntConstants.Get(319848))
                    {
                        extraValue = Convert.ToString(queryTable.Rows[IntConstants.Get(319852)][StringResources.GetString(8087071)]);
                    }
                }
                // Every value needed later was copied into strings above, so the table is no
                // longer used.
                resultTable.Dispose();

                // This is the same resource string used as the code in the early-exit branch. The
                // procedure's detail column becomes btypeNo, and returnMsg gets no procedure
                // values.
                if (resultMsg == StringResources.GetString(22585))
                {
                    code = StringResources.GetString(22585);
                    msg = resultMsg;
                    btypeNo = resultDetail;
                }
                else
                {
                    // Receives resultNo, which is empty when the procedure returned no usable row.
                    IxreDex_12_0.UpdateBtypeUpdateTag(model.DbName, resultNo);
                    if (model.BTypeID == "")
                    {
                        // Runs only when the client sent no BTypeID.
                        InstanceHolder1417.Apply(model.DbName, resultNo, model.BTypeID);
                    }
                    objReturnMsgDic.Add(StringResources.GetString(2919516), ObjectTextFormatter.Format(resultNo));
                    objReturnMsgDic.Add(StringResources.GetString(4715724), extraValue);
                    objReturnMsgDic.Add(StringResources.GetString(4727865), StringResources.GetString(22585));
                    code = StringResources.GetString(22588);
                    msg = "";
                    btypeNo = "";
                }
            }

            // Callers read the list by position, so this order must not change.
            ObjectListAppender.Add(returnList, code);
            ObjectListAppender.Add(returnList, msg);
            ObjectListAppender.Add(returnList, btypeNo);
            ObjectListAppender.Add(returnList, objReturnMsgDic);

            return returnList;
        }
    }
}
