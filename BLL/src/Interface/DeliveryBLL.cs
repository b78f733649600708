/*
 * Serves delivery (dispatch) bill requests from the phone side: reading a sale bill's dispatch
 * detail, submitting, saving or sending a bill on, saving a gathering, and cancelling. Each public
 * method first fetches base JSON for the database name and stops early when its Result equals the
 * Fail code. It then hands the request model either to a phone-interface object chosen by the
 * token or to GetModeWorkFlowSortNum. GetModeWorkFlowSortNum reads WorkFlowSortNum rows from
 * T_B_Action for the dispatch mode and step, runs the step's main action, then walks those rows to
 * chain follow-up actions such as bill-back, transfer and gathering saves. Every returned
 * HashObject carries HashStatus.OK, so callers must read the outcome from the second argument, and
 * exceptions raised inside the try blocks come back as text rather than being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Holders;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    public partial class DeliveryBLL
    {
        /// <summary>
        /// Returns the dispatch detail table for a sale bill. The request model is changed in place
        /// (UserAccount and DPData are overwritten) before GetReturnSaleBillDetailList reads it, so
        /// the caller's object differs after the call.
        /// </summary>
        public HashObject GetSaleBillDispatchData(Model.JsonClass.GetSaleBillDispatchData model)
        {
            // Created outside the try, so an exception from CreatePhoneInterface reaches the
            // caller as an exception instead of a failure-shaped HashObject. The concrete
            // interface is picked from model.Token.
            DBUtility.PhoneInterface.BasePhoneInterface basePhoneInterface = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.Token);
            BaseInterfaceBLL baseInterfaceBLL = new BaseInterfaceBLL();
            try
            {
                // This precheck is shared by all four public methods: base JSON for StringTable
                // entry 20089 and the request's database name. If deserialization yields null,
                // reading Result throws and the catch below returns the exception text.
                string jsonResultData = baseInterfaceBLL.GetBaseJsonData(StringTable.ReadString(20089), model.DbName);
                BaseInterfaceBLL.WebResResult webRes = new BaseInterfaceBLL.WebResResult();
                webRes = Newtonsoft.Json.JsonConvert.DeserializeObject<BaseInterfaceBLL.WebResResult>(jsonResultData);
                // The Fail member is compared through GetHashCode, which for an int-backed enum
                // equals its numeric value, so Result must hold that number for the early exit to
                // trigger.
                if (webRes.Result == ZenraRo.WebCallPubClass.RALMEVELBaseCodeEnum.Fail.GetHashCode())
                {
                    // Early exit keeps HashStatus.OK but uses ReadString(3059) as the second
                    // argument, and puts the service's own message in the fourth slot, leaving the
                    // payload empty.
                    return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), "", webRes.Message.ToString(), "");
                }
                // A single exact account value is swapped for another StringTable string; any
                // other account goes through the ReadString(20162) format string after a character
                // replacement. A null UserAccount fails string.Equals, falls to the else branch,
                // throws on Replace and ends in the catch.
                if (string.Equals(model.UserAccount, StringTable.ReadString(20106))) model.UserAccount = StringTable.ReadString(20125);
                else model.UserAccount = string.Format(StringTable.ReadString(20162), model.UserAccount.Replace(StringTable.ReadString(3676), StringTable.ReadString(3960)), StringTable.ReadString(20175));
                string returnAppCalData = string.Empty;
                // returnState starts as ReadString(3059) and changes to ReadString(3006) only when
                // model.Type equals that same ReadString(3059) string, so the state passed on is
                // always the other of the two values.
                string returnState = StringTable.ReadString(3059);
                if (model.Type == StringTable.ReadString(3059))
                {
                    returnState = StringTable.ReadString(3006);
                }
                // GetMobileAppCal returns the account that replaces model.UserAccount and, through
                // the out parameter, the data copied into DPData. Both must be in place before
                // GetReturnSaleBillDetailList reads the model, so this order cannot be swapped.
                model.UserAccount = basePhoneInterface.GetMobileAppCal(model.DbName, model.Token, model.UserAccount, returnState, StringTable.ReadString(20182), out returnAppCalData);
                model.DPData = returnAppCalData;
                DataTable dt = basePhoneInterface.GetReturnSaleBillDetailList(model);
                // The offset passed is the converted QRCode minus 60, e.g. 300 gives 240 and 10
                // gives -50, with no range check. A value Convert.ToInt32 cannot convert throws
                // and is handled by the catch.
                dt = baseInterfaceBLL.AddQRCodeUrlForDataTable(dt, Convert.ToInt32(model.QRCode) - 60);
                // Normal completion: second argument ReadString(3006), empty message fields, and
                // the table as payload.
                return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3006), "", "", dt);
            }
            catch (Exception Ex)
            {
                // Failure shape used by every catch in this class: full exception text in the
                // third slot, ReadString(20193) in the fourth, and an empty payload.
                return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), Ex.ToString(), StringTable.ReadString(20193), "");
            }
        }
        /// <summary>
        /// 提交
        /// </summary>
        public HashObject SubmitSaleBillDispatchData(Model.JsonClass.SubmitSaleBillDispatchData model)
        {
            // Here BaseInterfaceBLL is created inside the try, so a constructor failure is
            // returned as a HashObject rather than thrown.
            try
            {
                BaseInterfaceBLL baseInterfaceBLL = new BaseInterfaceBLL();
                string jsonResultData = baseInterfaceBLL.GetBaseJsonData(StringTable.ReadString(20089), model.DbName);
                BaseInterfaceBLL.WebResResult webRes = new BaseInterfaceBLL.WebResResult();
                webRes = Newtonsoft.Json.JsonConvert.DeserializeObject<BaseInterfaceBLL.WebResResult>(jsonResultData);
                if (webRes.Result == ZenraRo.WebCallPubClass.RALMEVELBaseCodeEnum.Fail.GetHashCode())
                {
                    return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), "", webRes.Message.ToString(), "");
                }
                // modelData receives whatever the chosen step assigns to its returnData parameter.
                // It stays empty when SubmitType matches none of the three branches.
                List<Model.JsonClass.ReturnResData> modelData = new List<Model.JsonClass.ReturnResData>();
                List<Model.JsonClass.DispatchData> billData = new List<Model.JsonClass.DispatchData>();
                string returnGathering = "";
                // Arguments to GetModeWorkFlowSortNum bind by position. strReplaceModel lands in
                // its returnGathering parameter and returnGathering lands in returnBsBillBack, and
                // none of the three steps used below writes either of those.
                string strReplaceModel = StringTable.ReadString(3006);
                // SubmitType picks the step: ReadString(3006) gives Submit, ReadString(3391) gives
                // Save, ReadString(20241) gives Audit. Any other value runs nothing and still
                // returns the normal-completion result with an empty list.
                if (model.SubmitType == StringTable.ReadString(3006))//正式提交
                {
                    // The three new models are scratch inputs. The Submit step builds its own
                    // gathering models and fills the bill-back model in place, so nothing set on
                    // them here is read back.
                    GetModeWorkFlowSortNum(model.DbName, DBUtility.DispatchBillPubClass.Steps.Submit, StringTable.ReadString(20210), model, new Model.JsonClass.SubmitSaleBillDispatchGatheringData(), new Model.Web_Query.SubmitBSBillBackModel(), new Model.JsonClass.SubmitBsGatheringModel(), ref modelData, ref strReplaceModel, ref billData, ref returnGathering);
                }
                else if (model.SubmitType == StringTable.ReadString(3391))//保存
                {
                    // Save stores the bill first. Only then do the configured follow-ups run,
                    // including an extra submit when a row carries code 2.
                    GetModeWorkFlowSortNum(model.DbName, DBUtility.DispatchBillPubClass.Steps.Save, StringTable.ReadString(20210), model, new Model.JsonClass.SubmitSaleBillDispatchGatheringData(), new Model.Web_Query.SubmitBSBillBackModel(), new Model.JsonClass.SubmitBsGatheringModel(), ref modelData, ref strReplaceModel, ref billData, ref returnGathering);
                }
                else if (model.SubmitType == StringTable.ReadString(20241))//送审
                {
                    // The Audit step's main action is SubmitSaleBillTransferDispatch, whose list
                    // becomes modelData.
                    GetModeWorkFlowSortNum(model.DbName, DBUtility.DispatchBillPubClass.Steps.Audit, StringTable.ReadString(20210), model, new Model.JsonClass.SubmitSaleBillDispatchGatheringData(), new Model.Web_Query.SubmitBSBillBackModel(), new Model.JsonClass.SubmitBsGatheringModel(), ref modelData, ref strReplaceModel, ref billData, ref returnGathering);
                }
                // The result is returned as normal completion whatever the follow-up actions
                // inside the step did, because their return values are not examined here.
                return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3006), "", "", modelData);
            }
            catch (Exception Ex)
            {
                return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), Ex.ToString(), StringTable.ReadString(20193), "");
            }
        }
        /// <summary>
        /// 收款提交
        /// </summary>
        public HashObject SubmitSaleBillDispatchGatheringData(Model.JsonClass.SubmitSaleBillDispatchGatheringData model)
        {
            // Saves a gathering and maps the string it returns onto the answer. BaseInterfaceBLL
            // is built outside the try, like in GetSaleBillDispatchData.
            BaseInterfaceBLL baseInterfaceBLL = new BaseInterfaceBLL();
            try
            {
                string jsonResultData = baseInterfaceBLL.GetBaseJsonData(StringTable.ReadString(20089), model.DbName);
                BaseInterfaceBLL.WebResResult webRes = new BaseInterfaceBLL.WebResResult();
                webRes = Newtonsoft.Json.JsonConvert.DeserializeObject<BaseInterfaceBLL.WebResResult>(jsonResultData);
                if (webRes.Result == ZenraRo.WebCallPubClass.RALMEVELBaseCodeEnum.Fail.GetHashCode())
                {
                    return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), "", webRes.Message.ToString(), "");
                }
                List<Model.JsonClass.ReturnResData> modelData = new List<Model.JsonClass.ReturnResData>();
                // The starting value only survives if SaveNormalGathering returns it unchanged.
                // The Gathering step always overwrites this variable through the returnGathering
                // parameter slot.
                string strReplaceModel = StringTable.ReadString(3006);
                List<Model.JsonClass.DispatchData> modelBill = new List<Model.JsonClass.DispatchData>();
                string returnGathering = "";
                // Only the Gathering step runs. It reads modelGathering and ignores the empty
                // SubmitSaleBillDispatchData passed in the model slot. Because strReplaceModel
                // occupies the returnGathering position, it receives the string
                // SaveNormalGathering returns, and the checks below inspect it.
                GetModeWorkFlowSortNum(model.DbName, DBUtility.DispatchBillPubClass.Steps.Gathering, StringTable.ReadString(20210), new Model.JsonClass.SubmitSaleBillDispatchData(), model, new Model.Web_Query.SubmitBSBillBackModel(), new Model.JsonClass.SubmitBsGatheringModel(), ref modelData, ref strReplaceModel, ref modelBill, ref returnGathering);
                if (strReplaceModel == StringTable.ReadString(3391))//保存
                {
                    // This result gets the failure-shaped second argument and ReadString(20244) in
                    // both message fields.
                    return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), StringTable.ReadString(20244), StringTable.ReadString(20244), "");
                }
                else if (strReplaceModel == StringTable.ReadString(3006))//送审
                {
                    // Only this exact value produces the ReadString(3006) second argument.
                    return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3006), "", "", "");
                }
                else
                {
                    // Any other returned string, including null or empty, falls through to the
                    // ReadString(3059) answer with no message text.
                    return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), "", "", "");
                }
            }
            catch (Exception Ex)
            {
                return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), Ex.ToString(), StringTable.ReadString(20193), "");
            }
        }
        /// <summary>
        /// 退发货单类型取消,调拨单作废
        /// </summary>
        public HashObject SubmitSaleBillDispatchCancel(Model.JsonClass.SubmitSaleBillDispatchCancel model)
        {
            // Cancels a return-type dispatch bill or voids a transfer bill. The outcome comes only
            // from SubmitSaleBillDispatchCancel.
            DBUtility.PhoneInterface.BasePhoneInterface basePhoneInterface = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.Token);
            try
            {
                BaseInterfaceBLL baseInterfaceBLL = new BaseInterfaceBLL();
                // Same base-JSON precheck as the other public methods; the phone interface created
                // above is used only after it passes.
                string jsonResultData = baseInterfaceBLL.GetBaseJsonData(StringTable.ReadString(20089), model.DbName);
                BaseInterfaceBLL.WebResResult webRes = new BaseInterfaceBLL.WebResResult();
                webRes = Newtonsoft.Json.JsonConvert.DeserializeObject<BaseInterfaceBLL.WebResResult>(jsonResultData);
                // ERP_Return is filled by the phone interface through ref and returned unchanged
                // in both message fields, whether the cancel succeeds or not.
                string ERP_Return = "";
                if (webRes.Result == ZenraRo.WebCallPubClass.RALMEVELBaseCodeEnum.Fail.GetHashCode())
                {
                    return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), "", webRes.Message.ToString(), "");
                }
                // The bool only decides the second argument: true gives ReadString(3006) and false
                // gives ReadString(3059).
                bool isCancel = basePhoneInterface.SubmitSaleBillDispatchCancel(model, ref ERP_Return);
                if (isCancel)
                {
                    return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3006), ERP_Return, ERP_Return, "");
                }
                else
                {
                    return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), ERP_Return, ERP_Return, "");
                }
            }
            catch (Exception Ex)
            {
                return new HashObject(HashObject.HashStatus.OK, StringTable.ReadString(3059), Ex.ToString(), StringTable.ReadString(20193), "");
            }
        }

        /// <summary>
        /// Runs one workflow step, then the follow-ups configured for it. The bill arrives in
        /// model, modelGathering, modelBSBillBack or modelBsGathering depending on the step, and
        /// results leave through the ref parameters. Steps without a case leave every ref output as
        /// the caller passed it.
        /// </summary>
        public void GetModeWorkFlowSortNum(string DBName, DBUtility.DispatchBillPubClass.Steps SetpName, string DispatchMode, Model.JsonClass.SubmitSaleBillDispatchData model, Model.JsonClass.SubmitSaleBillDispatchGatheringData modelGathering, Model.Web_Query.SubmitBSBillBackModel modelBSBillBack, Model.JsonClass.SubmitBsGatheringModel modelBsGathering, ref List<Model.JsonClass.ReturnResData> returnData, ref string returnGathering, ref List<Model.JsonClass.DispatchData> billData, ref string returnBsBillBack)
        {
            // One DispatchBillPubClass instance serves every action in a single call, so the main
            // action and all follow-ups run through the same object.
            DBUtility.DispatchBillPubClass dispatchBillPubClass = new DBUtility.DispatchBillPubClass();

            DataTable dsWorkFlowSortNum = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // The workflow rows come from T_B_Action, and the query text has no ORDER BY. Rows are
            // therefore processed, and their follow-up actions run, in whatever order the database
            // returns them.
            strSql.Append(" select WorkFlowSortNum from T_B_Action where {0} ");
            List<Model.JsonClass.DispatchData> modelList;
            using (DBUtility.DbContext context = new DBUtility.DbContext(ZenraRo.ERP.SystemPara.ConnectionString, DBName))
            {
                // The two parameters are the dispatch mode string and the step's enum name from
                // Enum.GetName, e.g. Steps.Audit gives "Audit". The connection is disposed before
                // any action runs, and the query runs for every step, including BsGathering, which
                // does not use the rows.
                dsWorkFlowSortNum = context.ExecuteDataTable(strSql.ToString(), new DapperParaTwo<string, string>(DispatchMode, Enum.GetName(typeof(DBUtility.DispatchBillPubClass.Steps), SetpName)), null, null, System.Data.CommandType.Text);

            }
            modelList = new List<Model.JsonClass.DispatchData>();
            // There is no default branch, so a step value with no case does nothing after the
            // query.
            switch (SetpName)
            {
                case DBUtility.DispatchBillPubClass.Steps.Save:
                    // The bill is saved before any row is looked at, and the list
                    // SaveSaleBillDispatch returns is what reaches the caller.
                    returnData = dispatchBillPubClass.SaveSaleBillDispatch(model);
                    if (dsWorkFlowSortNum.Rows.Count >= 1)
                    {
                        for (int i = 0; i < dsWorkFlowSortNum.Rows.Count; i++)
                        {
                            // Each row is checked against every code with separate ifs, not
                            // else-if. One table can trigger several actions, one per matching
                            // row, in row order. Codes 2 and 3 are literals; the others come from
                            // StringTable entries 25597, 25620 and 25653.
                            if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == "2")
                            {
                                // Code 2 is only checked in the Save case. Here the saved bill is
                                // also submitted through SubmitSaleBillDispatch.
                                dispatchBillPubClass.SubmitSaleBillDispatch(model);
                            }
                            if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == "3")
                            {
                                // modelList is reset once per code-3 row, before the per-entry
                                // loop, and then passed by ref to every SubmitBSBillBackData call
                                // for that row.
                                modelList = new List<Model.JsonClass.DispatchData>();
                                // modelBSBillBack is the caller's object and is filled in place.
                                // Per entry only BSBillBackNo, SaleBillNoIDArr and UserAccount
                                // change, while the key, database and token stay fixed.
                                modelBSBillBack.DispatchNoKey = model.DispatchNoKey;
                                modelBSBillBack.DbName = model.DbName;
                                modelBSBillBack.Token = model.Token;
                                for (int n = 0; n < model.DispatchList.Count; n++)
                                {
                                    modelBSBillBack.BSBillBackNo = "";
                                    modelBSBillBack.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                    modelBSBillBack.UserAccount = model.DispatchList[n].UserAccount;
                                    dispatchBillPubClass.SubmitBSBillBackData(modelBSBillBack, ref modelList);
                                    // A new DbContext is opened for each DispatchList entry and
                                    // disposed at the end of that entry, after its Update calls.
                                    using (DBUtility.DbContext context1 = new DBUtility.DbContext(ZenraRo.ERP.SystemPara.ConnectionString, modelBSBillBack.DbName))
                                    {
                                        // One DispatchBill instance is reused for every item. Each
                                        // field below is reassigned per item, so values from the
                                        // previous item do not carry over.
                                        var modelBill = new Model.JsonClass.DispatchBill();
                                        modelBill.Token = modelBSBillBack.Token;
                                        modelBill.DbName = modelBSBillBack.DbName;
                                        //修改发货数据
                                        string BSBillBackNo = context1.ExecuteSingle<string>("", @"select top 1 BSBillBackNo from DispatchBill where DispatchNoKey in   @DispatchNoKey", new IStore<string>(model.DispatchNoKey), null, null, System.Data.CommandType.Text);
                                        // Each item returned by the bill-back step causes one
                                        // SubmitBill.Update with the rebuilt dispatch record.
                                        SubmitBill submit1 = new SubmitBill();
                                        foreach (Model.JsonClass.DispatchData item in modelList)
                                        {
                                            modelBill.DispatchNoKey = model.DispatchNoKey;
                                            modelBill.BSBillBackNo = BSBillBackNo;
                                            modelBill.BSBillBackNoID = "";
                                            // DispatchCancel and AssociateType are stored as the
                                            // int values of the HandleOrderType.是 and YesNo.否 enum
                                            // members.
                                            modelBill.DispatchCancel = A_Enum.HandleOrderType.是.ToInt32();
                                            modelBill.DispatchFlag = "";
                                            modelBill.AssociateType = A_Enum.YesNo.否.ToInt32();
                                            modelBill.SaleBillNoID = item.SaleBillNoID;
                                            modelBill.Remark = item.Remark;
                                            modelBill.BarCode = item.BarCode;
                                            modelBill.WL_Code = item.WL_Code;
                                            modelBill.WL_Name = item.WL_Name;
                                            modelBill.DispatchLot = item.DispatchLot;
                                            modelBill.DispatchQTY = item.DispatchQTY;
                                            modelBill.DispatchUnit = item.DispatchUnit;
                                            modelBill.DispatchValidDate = item.DispatchValidDate;
                                            modelBill.DispatchGoodDesc = item.DispatchGoodDesc;
                                            modelBill.DispatchDiffDesc = "";
                                            // CheckState, UserAccount and Field1 take fixed
                                            // StringTable strings rather than values from the item
                                            // or the request.
                                            modelBill.CheckState = StringTable.ReadString(20564);
                                            modelBill.UserAccount = StringTable.ReadString(3059);
                                            modelBill.Field1 = StringTable.ReadString(25564);
                                            modelBill.BSBillBackNo = "";
                                            modelBill.Field20 = string.Empty;
                                            //追加修改单据服务器备注
                                            modelBill.ServerRemark = System.DateTime.Now.ToString();
                                            RALMEVEL.HashObject.HashObject hash = submit1.Update(modelBill);
                                        }
                                    }
                                }

                            }
                            // Code 25597 runs the transfer dispatch on the original request model.
                            if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25597))
                            {
                                dispatchBillPubClass.SubmitSaleBillTransferDispatch(model);
                            }
                            if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25620))
                            {
                                // One SaveNormalGathering call runs per DispatchList entry.
                                // SaleBillNoIDArr comes from that entry, but SaleList is the whole
                                // list, and UserAccount and ProID come from the request rather
                                // than the entry.
                                for (int n = 0; n < model.DispatchList.Count; n++)
                                {
                                    modelGathering = new Model.JsonClass.SubmitSaleBillDispatchGatheringData();
                                    modelGathering.Token = model.Token;
                                    modelGathering.DbName = model.DbName;
                                    modelGathering.UserAccount = model.UserAccount;
                                    modelGathering.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                    modelGathering.DispatchNoKey = model.DispatchNoKey;
                                    modelGathering.ProID = model.ProID;
                                    // IsAppCal and SubmitType reuse ReadString(20241) and
                                    // ReadString(3391), the same strings that select the Audit and
                                    // Save steps in SubmitSaleBillDispatchData.
                                    modelGathering.IsAppCal = StringTable.ReadString(20241);
                                    modelGathering.SaleList = model.DispatchList;
                                    modelGathering.SubmitType = StringTable.ReadString(3391);
                                    dispatchBillPubClass.SaveNormalGathering(modelGathering);
                                }
                            }
                            if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25653))
                            {
                                // One BS gathering is saved per DispatchList entry, with the
                                // account taken from the entry itself.
                                for (int n = 0; n < model.DispatchList.Count; n++)
                                {
                                    modelBsGathering = new Model.JsonClass.SubmitBsGatheringModel();
                                    modelBsGathering.Token = model.Token;
                                    modelBsGathering.DbName = model.DbName;
                                    modelBsGathering.DispatchNoKey = model.DispatchNoKey;
                                    // BSBillBackNoIDArr is always sent blank, and BsBillBackType
                                    // is fixed to ReadString(3006) a few lines below.
                                    modelBsGathering.BSBillBackNoIDArr = "";
                                    modelBsGathering.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                    modelBsGathering.UserAccount = model.DispatchList[n].UserAccount;
                                    modelBsGathering.BsBillBackType = StringTable.ReadString(3006);
                                    dispatchBillPubClass.SaveBsGatheringBillDispatch(modelBsGathering);
                                }
                            }
                        }

                    }
                    break;
                case DBUtility.DispatchBillPubClass.Steps.Submit:
                    // Submit's main action is SubmitSaleBillDispatch. With zero rows the loop
                    // below is skipped and only that call happens. Unlike Save, there is no code-2
                    // branch.
                    returnData = dispatchBillPubClass.SubmitSaleBillDispatch(model);
                    for (int i = 0; i < dsWorkFlowSortNum.Rows.Count; i++)
                    {
                        //退货单类型追加---使用BSBillBackNo---退货单新加
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == "3")
                        {
                            modelList = new List<Model.JsonClass.DispatchData>();

                            modelBSBillBack.DispatchNoKey = model.DispatchNoKey;
                            modelBSBillBack.DbName = model.DbName;
                            modelBSBillBack.Token = model.Token;
                            for (int n = 0; n < model.DispatchList.Count; n++)
                            {
                                modelBSBillBack.BSBillBackNo = "";
                                modelBSBillBack.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                modelBSBillBack.UserAccount = model.DispatchList[n].UserAccount;

                                // The bill-back call fills modelList by ref, and the foreach below
                                // walks whatever it holds after this call.
                                dispatchBillPubClass.SubmitBSBillBackData(modelBSBillBack, ref modelList);
                                using (DBUtility.DbContext context1 = new DBUtility.DbContext(ZenraRo.ERP.SystemPara.ConnectionString, modelBSBillBack.DbName))
                                {
                                    var modelBill = new Model.JsonClass.DispatchBill();
                                    modelBill.Token = modelBSBillBack.Token;
                                    modelBill.DbName = modelBSBillBack.DbName;
                                    //修改发货数据
                                    string BSBillBackNo = context1.ExecuteSingle<string>("", @"select top 1 BSBillBackNo from DispatchBill where DispatchNoKey in   @DispatchNoKey", new IStore<string>(model.DispatchNoKey), null, null, System.Data.CommandType.Text);
                                    SubmitBill submit1 = new SubmitBill();
                                    foreach (Model.JsonClass.DispatchData item in modelList)
                                    {
                                        modelBill.DispatchNoKey = model.DispatchNoKey;
                                        modelBill.BSBillBackNo = BSBillBackNo;
                                        modelBill.BSBillBackNoID = "";
                                        modelBill.DispatchCancel = A_Enum.HandleOrderType.是.ToInt32();
                                        modelBill.DispatchFlag = "";
                                        modelBill.AssociateType = A_Enum.YesNo.否.ToInt32();
                                        modelBill.SaleBillNoID = item.SaleBillNoID;
                                        modelBill.Remark = item.Remark;
                                        modelBill.BarCode = item.BarCode;
                                        modelBill.WL_Code = item.WL_Code;
                                        modelBill.WL_Name = item.WL_Name;
                                        modelBill.DispatchLot = item.DispatchLot;
                                        modelBill.DispatchQTY = item.DispatchQTY;
                                        modelBill.DispatchUnit = item.DispatchUnit;
                                        modelBill.DispatchValidDate = item.DispatchValidDate;
                                        modelBill.DispatchGoodDesc = item.DispatchGoodDesc;
                                        modelBill.DispatchDiffDesc = "";
                                        modelBill.CheckState = StringTable.ReadString(20564);
                                        modelBill.UserAccount = StringTable.ReadString(3059);
                                        modelBill.Field1 = StringTable.ReadString(25564);
                                        modelBill.BSBillBackNo = "";
                                        modelBill.Field20 = string.Empty;
                                        //追加修改单据服务器备注
                                        modelBill.ServerRemark = System.DateTime.Now.ToString();
                                        RALMEVEL.HashObject.HashObject hash = submit1.Update(modelBill);
                                    }
                                }
                            }
                        }
                        // The transfer, gathering and BS gathering follow-ups below match the Save
                        // case one for one.
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25597))
                        {
                            dispatchBillPubClass.SubmitSaleBillTransferDispatch(model);
                        }
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25620))
                        {
                            // Builds and saves one normal gathering per entry with the same field
                            // sources as the Save case.
                            for (int n = 0; n < model.DispatchList.Count; n++)
                            {
                                modelGathering = new Model.JsonClass.SubmitSaleBillDispatchGatheringData();
                                modelGathering.Token = model.Token;
                                modelGathering.DbName = model.DbName;
                                modelGathering.UserAccount = model.UserAccount;
                                modelGathering.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                modelGathering.DispatchNoKey = model.DispatchNoKey;
                                modelGathering.ProID = model.ProID;
                                modelGathering.IsAppCal = StringTable.ReadString(20241);
                                modelGathering.SaleList = model.DispatchList;
                                modelGathering.SubmitType = StringTable.ReadString(3391);
                                dispatchBillPubClass.SaveNormalGathering(modelGathering);
                            }
                        }
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25653))
                        {
                            // Builds and saves one BS gathering per entry, again taking the
                            // account from the entry.
                            for (int n = 0; n < model.DispatchList.Count; n++)
                            {
                                modelBsGathering = new Model.JsonClass.SubmitBsGatheringModel();
                                modelBsGathering.Token = model.Token;
                                modelBsGathering.DbName = model.DbName;
                                modelBsGathering.DispatchNoKey = model.DispatchNoKey;
                                modelBsGathering.BSBillBackNoIDArr = "";
                                modelBsGathering.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                modelBsGathering.UserAccount = model.DispatchList[n].UserAccount;
                                modelBsGathering.BsBillBackType = StringTable.ReadString(3006);
                                dispatchBillPubClass.SaveBsGatheringBillDispatch(modelBsGathering);
                            }
                        }
                    }
                    break;
                // BSBillBack depends entirely on the caller having filled modelBSBillBack,
                // including DispatchNoKey, DbName, Token, SaleBillNoIDArr and UserAccount. The
                // model parameter is ignored until it is rebuilt below.
                case DBUtility.DispatchBillPubClass.Steps.BSBillBack:
                    modelList = new List<Model.JsonClass.DispatchData>();

                    // The string from SubmitBSBillBackData goes out through returnBsBillBack, and
                    // the items it produces fill modelList for the updates and follow-ups.
                    returnBsBillBack = dispatchBillPubClass.SubmitBSBillBackData(modelBSBillBack, ref modelList);
                    using (DBUtility.DbContext context1 = new DBUtility.DbContext(ZenraRo.ERP.SystemPara.ConnectionString, modelBSBillBack.DbName))
                    {
                        var modelBill = new Model.JsonClass.DispatchBill();
                        modelBill.Token = modelBSBillBack.Token;
                        modelBill.DbName = modelBSBillBack.DbName;
                        //修改发货数据
                        string BSBillBackNo = context1.ExecuteSingle<string>("", @"select top 1 BSBillBackNo from BSBillBack where DispatchNoKey in   @DispatchNoKey", new IStore<string>(modelBSBillBack.DispatchNoKey), null, null, System.Data.CommandType.Text);
                        SubmitBill submit1 = new SubmitBill();
                        foreach (Model.JsonClass.DispatchData item in modelList)
                        {
                            modelBill.DispatchNoKey = modelBSBillBack.DispatchNoKey;
                            modelBill.BSBillBackNo = BSBillBackNo;
                            modelBill.BSBillBackNoID = "";
                            modelBill.DispatchCancel = A_Enum.HandleOrderType.是.ToInt32();
                            modelBill.DispatchFlag = "";
                            modelBill.AssociateType = A_Enum.YesNo.否.ToInt32();
                            modelBill.SaleBillNoID = item.SaleBillNoID;
                            modelBill.Remark = item.Remark;
                            modelBill.BarCode = item.BarCode;
                            modelBill.WL_Code = item.WL_Code;
                            modelBill.WL_Name = item.WL_Name;
                            modelBill.DispatchLot = item.DispatchLot;
                            modelBill.DispatchQTY = item.DispatchQTY;
                            modelBill.DispatchUnit = item.DispatchUnit;
                            modelBill.DispatchValidDate = item.DispatchValidDate;
                            modelBill.DispatchGoodDesc = item.DispatchGoodDesc;
                            modelBill.DispatchDiffDesc = "";
                            modelBill.CheckState = StringTable.ReadString(20564);
                            modelBill.UserAccount = StringTable.ReadString(3059);
                            modelBill.Field1 = StringTable.ReadString(25564);
                            modelBill.BSBillBackNo = "";
                            modelBill.Field20 = string.Empty;
                            //追加修改单据服务器备注
                            modelBill.ServerRemark = System.DateTime.Now.ToString();
                            RALMEVEL.HashObject.HashObject hash = submit1.Update(modelBill);
                        }
                    }
                    // The request model is rebuilt from the bill-back result, so DispatchList
                    // becomes the returned items and DispatchMode becomes ReadString(20241).
                    // UserAccount and ProID are not assigned, so the gathering models below get
                    // whatever a new SubmitSaleBillDispatchData holds. Reassigning the parameter
                    // does not reach the caller.
                    model = new Model.JsonClass.SubmitSaleBillDispatchData();
                    model.Token = modelBSBillBack.Token;
                    model.DbName = modelBSBillBack.DbName;
                    model.DispatchNoKey = modelBSBillBack.DispatchNoKey;
                    model.DispatchMode = StringTable.ReadString(20241);
                    model.DispatchList = modelList;
                    // There is no code-3 branch here because the bill-back has already run as this
                    // step's main action.
                    for (int i = 0; i < dsWorkFlowSortNum.Rows.Count; i++)
                    {
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25597))
                        {
                            dispatchBillPubClass.SubmitSaleBillTransferDispatch(model);
                        }
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25620))
                        {
                            // The loop count is the number of items SubmitBSBillBackData placed in
                            // modelList, e.g. three returned items give three gathering saves.
                            for (int n = 0; n < model.DispatchList.Count; n++)
                            {
                                modelGathering = new Model.JsonClass.SubmitSaleBillDispatchGatheringData();
                                modelGathering.Token = model.Token;
                                modelGathering.DbName = model.DbName;
                                modelGathering.UserAccount = model.UserAccount;
                                modelGathering.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                modelGathering.DispatchNoKey = model.DispatchNoKey;
                                modelGathering.ProID = model.ProID;
                                modelGathering.IsAppCal = StringTable.ReadString(20241);
                                modelGathering.SaleList = model.DispatchList;
                                modelGathering.SubmitType = StringTable.ReadString(3391);
                                dispatchBillPubClass.SaveNormalGathering(modelGathering);
                            }
                        }
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25653))
                        {
                            // One BS gathering per bill-back item, with UserAccount read from each
                            // item.
                            for (int n = 0; n < model.DispatchList.Count; n++)
                            {
                                modelBsGathering = new Model.JsonClass.SubmitBsGatheringModel();
                                modelBsGathering.Token = model.Token;
                                modelBsGathering.DbName = model.DbName;
                                modelBsGathering.DispatchNoKey = model.DispatchNoKey;
                                modelBsGathering.BSBillBackNoIDArr = "";
                                modelBsGathering.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                modelBsGathering.UserAccount = model.DispatchList[n].UserAccount;
                                modelBsGathering.BsBillBackType = StringTable.ReadString(3006);
                                dispatchBillPubClass.SaveBsGatheringBillDispatch(modelBsGathering);
                            }
                        }
                    }
                    break;
                case DBUtility.DispatchBillPubClass.Steps.Audit:
                    // Audit's main action is the transfer dispatch, so code 25597 is not rechecked
                    // in this loop and only the gathering follow-ups can run.
                    returnData = dispatchBillPubClass.SubmitSaleBillTransferDispatch(model);
                    for (int i = 0; i < dsWorkFlowSortNum.Rows.Count; i++)
                    {
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25620))
                        {
                            // Same per-entry normal gathering construction as in the Save and
                            // Submit cases.
                            for (int n = 0; n < model.DispatchList.Count; n++)
                            {
                                modelGathering = new Model.JsonClass.SubmitSaleBillDispatchGatheringData();
                                modelGathering.Token = model.Token;
                                modelGathering.DbName = model.DbName;
                                modelGathering.UserAccount = model.UserAccount;
                                modelGathering.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                modelGathering.DispatchNoKey = model.DispatchNoKey;
                                modelGathering.ProID = model.ProID;
                                modelGathering.IsAppCal = StringTable.ReadString(20241);
                                modelGathering.SaleList = model.DispatchList;
                                modelGathering.SubmitType = StringTable.ReadString(3391);
                                dispatchBillPubClass.SaveNormalGathering(modelGathering);
                            }
                        }
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25653))
                        {
                            // Same per-entry BS gathering construction as in the other cases.
                            for (int n = 0; n < model.DispatchList.Count; n++)
                            {
                                modelBsGathering = new Model.JsonClass.SubmitBsGatheringModel();
                                modelBsGathering.Token = model.Token;
                                modelBsGathering.DbName = model.DbName;
                                modelBsGathering.DispatchNoKey = model.DispatchNoKey;
                                modelBsGathering.BSBillBackNoIDArr = "";
                                modelBsGathering.SaleBillNoIDArr = model.DispatchList[n].SaleBillNoID;
                                modelBsGathering.UserAccount = model.DispatchList[n].UserAccount;
                                modelBsGathering.BsBillBackType = StringTable.ReadString(3006);
                                dispatchBillPubClass.SaveBsGatheringBillDispatch(modelBsGathering);
                            }
                        }
                    }
                    break;
                case DBUtility.DispatchBillPubClass.Steps.Gathering:
                    // The returned string goes to the caller's variable in the returnGathering
                    // slot, which is strReplaceModel in SubmitSaleBillDispatchGatheringData.
                    returnGathering = dispatchBillPubClass.SaveNormalGathering(modelGathering);
                    for (int i = 0; i < dsWorkFlowSortNum.Rows.Count; i++)
                    {
                        // Each matching row saves a single BS gathering built from modelGathering
                        // as a whole, not one per sale entry. SaleBillNoIDArr and UserAccount are
                        // copied straight from it.
                        if (dsWorkFlowSortNum.Rows[i]["WorkFlowSortNum"].ToString() == StringTable.ReadString(25653))
                        {
                            modelBsGathering = new Model.JsonClass.SubmitBsGatheringModel();
                            modelBsGathering.Token = modelGathering.Token;
                            modelBsGathering.DbName = modelGathering.DbName;
                            modelBsGathering.DispatchNoKey = modelGathering.DispatchNoKey;
                            modelBsGathering.BSBillBackNoIDArr = "";
                            modelBsGathering.SaleBillNoIDArr = modelGathering.SaleBillNoIDArr;
                            modelBsGathering.UserAccount = modelGathering.UserAccount;
                            modelBsGathering.BsBillBackType = StringTable.ReadString(3006);
                            dispatchBillPubClass.SaveBsGatheringBillDispatch(modelBsGathering);
                        }
                    }
                    break;
                case DBUtility.DispatchBillPubClass.Steps.BsGathering:
                    // BsGathering only saves the supplied model. The workflow rows read earlier
                    // are not consulted.
                    dispatchBillPubClass.SaveBsGatheringBillDispatch(modelBsGathering);
                    break;
            }
        }
    }
}
