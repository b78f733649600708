/*
 * Stores a waybill print upload from the handset and starts its print through the phone interface.
 * UpLoadPrintBelratorBillServer parses the JSON into RootObject and logs it. It rejects a waybill
 * that is already stored and printed for that employee in either the index or the detail table.
 * Otherwise it saves the header with Belrator_BillIndex.Add, then each big-bag row from BigBagData
 * with Belrator_BillIndex_List.Add. PrintBill is called on the BasePhoneInterface for RequestType
 * only when both saves return nonzero. Every outcome, caught exceptions included, comes back as a
 * one-element ReturnValue list whose Message is ResBack.JsonParseDataSuccess or
 * ResBack.JsonParseDataDetectExceptionHappen.
 */
using BLL;
using BLL.Interface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using Microsoft.VisualBasic;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace EVTAVIA
{
    using Belrator_BillIndex = BLL.Interface.Belrator_BillIndex;
    using Belrator_BillIndex_List = BLL.Interface.Belrator_BillIndex_List;

    public partial class AndroidWebSevice : System.Web.Services.WebService
    {

        [WebMethod(Description = "打印接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string UpLoadPrintBelratorBillServer(string BelratorValue)
        {
            // list holds the single ReturnValue sent back. appinfomation starts as the failure
            // text, so every early return and catch reports failure without setting it again.
            List<ReturnValue> list = new List<ReturnValue>();
            string appinfomation = ResBack.JsonParseDataDetectExceptionHappen;

            try
            {
                // ws and BelratorState take the results of the header save and the row saves,
                // overwriting these enum starting values. If BigBagData gives no rows,
                // BelratorState keeps its starting value into the final check.
                int ws = (int)PDA_ws.正常;
                int BelratorState = (int)BelratorState_PDA_web.揽货转单;
                string WaybillNumber = "";
                // A malformed payload throws here and is handled by the outer catch, which returns
                // the failure message.
                RootObject tmpobj = (RootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(RootObject));
                // Logging happens before any check, so rejected and duplicate uploads are logged
                // too. A null Data throws here and goes to the outer catch.
                PC_INF_LOG.PrintService.Log(tmpobj.Data, tmpobj.Data.ExceptionType + tmpobj.EmpNo);
                #region 字段解析

                try
                {
                    BLL.Interface.Belrator_BillIndex model_indexbill = new BLL.Interface.Belrator_BillIndex();
                    BLL.Interface.Belrator_BillIndex_List model_Billdetail = new BLL.Interface.Belrator_BillIndex_List();
                    WaybillNumber = "";
                    WaybillNumber = tmpobj.Data.WaybillNumber;

                    // An existing, already printed waybill for the same EmpNo in the index table
                    // ends the request with the failure message, and nothing is saved.
                    if (model_indexbill.Exists(tmpobj.EmpNo, WaybillNumber))
                    {
                        if (model_indexbill.IsPrinted(tmpobj.EmpNo, WaybillNumber))
                        {
                            ReturnValue value = new ReturnValue();
                            value.Message = appinfomation;
                            list.Add(value);
                            return JsonConvert.SerializeObject(list);
                        }
                    }
                    // The same guard runs against the detail table, so a waybill printed in either
                    // table is rejected.
                    if (model_Billdetail.Exists(tmpobj.EmpNo, WaybillNumber))
                    {
                        if (model_Billdetail.IsPrinted(tmpobj.EmpNo, WaybillNumber))
                        {
                            ReturnValue value = new ReturnValue();
                            value.Message = appinfomation;
                            list.Add(value);
                            return JsonConvert.SerializeObject(list);
                        }
                    }

                    // Only an empty string is replaced with ResBack.PC_indexBak; a null Paytype or
                    // PayMethods is passed on unchanged.
                    tmpobj.Data.Paytype = tmpobj.Data.Paytype == "" ? ResBack.PC_indexBak : tmpobj.Data.Paytype;
                    tmpobj.Data.PayMethods = tmpobj.Data.PayMethods == "" ? ResBack.PC_indexBak : tmpobj.Data.PayMethods;

                    // The header is saved before any big-bag row. If a row save later throws,
                    // nothing in this method undoes the header save, yet the client still gets the
                    // failure message.
                    ws = model_indexbill.Add(tmpobj.EmpNo, tmpobj.Data, tmpobj.RequestType);
                }
                catch (Exception)
                {
                    ReturnValue value = new ReturnValue();
                    value.Message = appinfomation;
                    list.Add(value);
                    return JsonConvert.SerializeObject(list);
                }

                try
                {
                    //总包表
                    Model.Belrator_BillIndex_List bigbag_model = new Model.Belrator_BillIndex_List();
                    Belrator_BillIndex_List model_indexbill_list = new Belrator_BillIndex_List();

                    DataTable BigBagDataTable = new DataTable();
                    // GetBigBag_model turns BigBagData into a DataTable whose columns are read by
                    // name below. A missing column throws and is caught after the loop, except for
                    // the columns read inside the inner catches.
                    BigBagDataTable = GetBigBag_model(tmpobj.BigBagData);

                    for (int i = 0; i < BigBagDataTable.Rows.Count; i = i + 1)
                    {
                        bigbag_model.WaybillNumber = WaybillNumber;
                        // The row's BigBagCount column is stored as billct. The row's own
                        // WaybillNumber column goes to belongIwblNumber, while the WaybillNumber
                        // field holds the header's number.
                        bigbag_model.billct = BigBagDataTable.Rows[i]["BigBagCount"].ToString().Trim();
                        bigbag_model.uTime = BigBagDataTable.Rows[i]["uTime"].ToString().Trim();
                        bigbag_model.beOld = BigBagDataTable.Rows[i]["beOld"].ToString().Trim();
                        bigbag_model.appname = BigBagDataTable.Rows[i]["appname"].ToString().Trim();
                        bigbag_model.leixing = BigBagDataTable.Rows[i]["leixing"].ToString().Trim();
                        bigbag_model.zhInfo = BigBagDataTable.Rows[i]["ZhInfo"].ToString().Trim();
                        bigbag_model.beelFactor = BigBagDataTable.Rows[i]["beelFactor"].ToString().Trim();
                        bigbag_model.maxElFactor = BigBagDataTable.Rows[i]["maxElFactor"].ToString().Trim();
                        bigbag_model.belongIwblNumber = BigBagDataTable.Rows[i]["WaybillNumber"].ToString().Trim();
                        bigbag_model.GoodsType = BigBagDataTable.Rows[i]["GoodsType"].ToString().Trim();
                        bigbag_model.beOnly = BigBagDataTable.Rows[i]["beOnly"].ToString().Trim();
                        bigbag_model.buildDate = BigBagDataTable.Rows[i]["buildDate"].ToString().Trim();
                        bigbag_model.acceptAgentName = BigBagDataTable.Rows[i]["acceptAgentName"].ToString().Trim();
                        bigbag_model.CWBTranscationType = BigBagDataTable.Rows[i]["CWBTranscationType"].ToString().Trim();
                        // A blank Weight is stored as "0". For example, "  " trims to "" and
                        // becomes "0".
                        bigbag_model.Weight = BigBagDataTable.Rows[i]["Weight"].ToString().Trim() == "" ? "0" : BigBagDataTable.Rows[i]["Weight"].ToString().Trim();
                        bigbag_model.quantity = BigBagDataTable.Rows[i]["quantity"].ToString().Trim();
                        bigbag_model.coQty = BigBagDataTable.Rows[i]["coQty"].ToString().Trim();
                        // A blank coQty gets the same ResBack.PC_indexBak default that is used for
                        // Paytype.
                        if (bigbag_model.coQty == "") { bigbag_model.coQty = ResBack.PC_indexBak; }
                        bigbag_model.oncecvfeet = BigBagDataTable.Rows[i]["oncecvfeet"].ToString().Trim();
                        bigbag_model.companyHandleUnit = BigBagDataTable.Rows[i]["companyHandleUnit"].ToString().Trim();
                        bigbag_model.compName_text = BigBagDataTable.Rows[i]["compName_text"].ToString().Trim();
                        bigbag_model.deliverer = BigBagDataTable.Rows[i]["deliverer"].ToString().Trim();
                        bigbag_model.deliveryCartype = BigBagDataTable.Rows[i]["deliveryCartype"].ToString().Trim();
                        bigbag_model.deliveryLicense = BigBagDataTable.Rows[i]["deliveryLicense"].ToString().Trim();
                        bigbag_model.Remark = BigBagDataTable.Rows[i]["Remark"].ToString().Trim();
                        bigbag_model.stationName = BigBagDataTable.Rows[i]["stationName"].ToString().Trim();
                        bigbag_model.acceptAgentEmpName = BigBagDataTable.Rows[i]["acceptAgentEmpName"].ToString().Trim();
                        // Paytype, ExceptionInformation, CreateDate and Tags are read inside
                        // catches that ignore errors, so a row without these columns is still
                        // saved. Because one bigbag_model is reused for every row, a field that
                        // was skipped keeps the previous row's value.
                        try
                        {
                            try
                            {
                                if (string.IsNullOrEmpty(BigBagDataTable.Rows[i]["Paytype"].ToString().Trim())) { bigbag_model.Paytype = ResBack.PC_indexBak; }
                                else { bigbag_model.Paytype = BigBagDataTable.Rows[i]["Paytype"].ToString().Trim(); }
                            }
                            catch
                            {
                            }
                            bigbag_model.ExceptionInformation = BigBagDataTable.Rows[i]["ExceptionInformation"].ToString();
                            bigbag_model.CreateDate = BigBagDataTable.Rows[i]["CreateDate"].ToString();
                            bigbag_model.Tags = BigBagDataTable.Rows[i]["Tags"].ToString();
                        }
                        catch
                        {
                        }

                        // Each row's Add result overwrites BelratorState, so only the last row's
                        // result reaches the final check.
                        BelratorState = model_indexbill_list.Add(tmpobj.RequestType, tmpobj.EmpNo, bigbag_model);
                    }
                }
                catch (Exception)
                {
                    ReturnValue value = new ReturnValue();
                    value.Message = appinfomation;
                    list.Add(value);
                    return JsonConvert.SerializeObject(list);
                }

                #endregion

                // Both results must be nonzero. For example, a header Add returning 1 and a
                // last-row Add returning 0 gives the failure message, and PrintBill is not called.
                if (ws != 0 && BelratorState != 0)
                {
                    BasePhoneInterface phoneInterface = BasePhoneInterface.GetInstance(tmpobj.RequestType);
                    phoneInterface.PrintBill(tmpobj.EmpNo, tmpobj.Data.WaybillNumber, tmpobj.Data.ExceptionType);
                    appinfomation = ResBack.JsonParseDataSuccess;
                }
                else
                {
                    appinfomation = ResBack.JsonParseDataDetectExceptionHappen;
                }

                ReturnValue result = new ReturnValue();
                result.Message = appinfomation;
                list.Add(result);
                return JsonConvert.SerializeObject(list);
            }
            catch (Exception)
            {
                ReturnValue value = new ReturnValue();
                value.Message = appinfomation;
                list.Add(value);
                return JsonConvert.SerializeObject(list);
            }
        }
    }
}
