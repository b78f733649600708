/*
 * Builds phone-interface responses for business-partner (BType) requests. Each public method turns
 * its request object into a BasePhoneInterface through PhoneFactory and _Diffcult, runs a query or
 * submit through _Common or _Inquery, and wraps the outcome in a HashObject through
 * PhoneInterFactory. The response carries a result code, message fields and a payload. Three
 * methods catch every exception and return an error-coded response built from fixed message
 * constants. GetData, GetCheckPhoneBType and Trim have no such handling, so their exceptions reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLL;
using Model;
using DBUtility;
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using BaseHashInterface;
using Model.JsonClass;

namespace BLL.Interface
{
    public partial class AddBtypeBLL : BaseInterfaceBLL
    {

        public AddBtypeBLL()
            : base()
        {

        }
        /// <summary>
        /// Queries by the BType and unit read from the request and serializes the resulting table
        /// to JSON as ResultData. The result code is the success value with an empty ResultID and
        /// NetSerialNumber, even when the table has no rows.
        /// </summary>
        public HashObject GetData(LookBtypeImageRootObject UPback)
        {
            BasePhoneInterface _PhoneInterface = PhoneFactory.CreatePhone(_Diffcult.GetJsonClass(UPback));
            HashObject hashTable = PhoneInterFactory.ReturnHashObject();
            DataTable dtResult = _Common.GetData(_PhoneInterface, _Diffcult.GetBType(UPback), _Diffcult.GetUnit(UPback));
            PhoneInterFactory.AddValueItem(hashTable, HanderNameDefine.ResultCode, HanderNameDefine.ResultIDCheckFine);
            PhoneInterFactory.AddValueItem(hashTable, HanderNameDefine.ResultID, "");
            PhoneInterFactory.AddValueItem(hashTable, HanderNameDefine.NetSerialNumber, "");
            PhoneInterFactory.AddValueItem(hashTable, HanderNameDefine.ResultData, JSONHelper.DataTableToJSON(dtResult));
            return hashTable;
        }

        /// <summary>
        /// The removals repeated near the end can catch fragments that only form after earlier
        /// removals. For example, "baiBAIDUdu" has no "baidu" at first, becomes "baidu" once
        /// "BAIDU" is removed, and the second "baidu" pass then removes it.
        /// </summary>
        public string Trim(string zifu)
        {
            // Each replacement removes every occurrence anywhere in the text, not only at the
            // ends, so words that contain these fragments are shortened as well. The order
            // matters: "&#xd;" is removed before "amp;", "lt;" and "gt;", which leaves a bare "&"
            // behind for those three entities. The "\\r\\n" pattern matches the literal backslash
            // characters, not real line breaks. A null argument throws.
            return zifu
                .Replace("&#xd;", "")
                .Replace("amp;", "")
                .Replace("lt;", "")
                .Replace("gt;", "")
                .Replace("'", "")
                .Replace("\\r\\n", "")
                .Replace("Google", "")
                .Replace("google", "")
                .Replace("Web", "")
                .Replace("web", "")
                .Replace("WWW", "")
                .Replace("www", "")
                .Replace("百度", "")
                .Replace("搜索", "")
                .Replace("Baidu", "")
                .Replace("baidu", "")
                .Replace("BAIDU", "")
                .Replace("\\r\\n", "")
                .Replace("baidu", "")
                .Replace("BAIDU", "");
        }



        /// <summary>
        /// Chooses the success or error code from the row count alone. The message and exception
        /// fields are empty in both cases.
        /// </summary>
        public HashObject GetCheckPhoneBType(GetCheckPhoneBTypeObject back)
        {
            BasePhoneInterface _PhoneInterface = PhoneFactory.CreatePhone(_Diffcult.GetJsonClass(back));
            DataTable dt = _Inquery.GetCheckPhoneBType(_PhoneInterface, back);
            Dictionary<string, object> _dic = PhoneInterFactory.ReturnWorkBenchDecomposeDictionary();
            string state;
            string msg;
            string ex;
            // The table is passed back in both branches, so a caller receives the rows even when
            // the code reports an error.
            if (dt.Rows.Count > BackTypeDefine.ResultCode)
            {
                state = HanderNameDefine.ResultIDCheckFine;
                msg = "";
                ex = "";
            }
            else
            { 
                state = HanderNameDefine.ResultIDCheckError;
                msg = "";
                ex = "";
            }
            return PhoneInterFactory.ReturnMessageObject(PhoneInterFactory.ReturnHashObject(), state, msg, ex, dt);

        }

        /// <summary>
        /// Runs two lookups. The first fills the response dictionary. The second builds an AP/AR
        /// totals request and adds three check flags from its result to the same dictionary.
        /// </summary>
        public HashObject GetWorkBenchBTypeColligateData(GetWorkBenchBTypeColligateDataObject model)
        {
            try
            {
                // An empty partner name returns the error code before any phone interface is
                // created or any query runs.
                if(DataValidation.DasNull(model.BTypeName))
                {
                    return PhoneInterFactory.ReturnMessageObject(PhoneInterFactory.ReturnHashObject(), HanderNameDefine.ResultIDCheckError,BackTypeDefine.ValueNotStore,BackTypeDefine.ValueNotStore, "");
                }
                BasePhoneInterface _PhoneInterface = PhoneFactory.CreatePhone(_Diffcult.GetJsonClass(model));
                Dictionary<string, object> _dic = PhoneInterFactory.ReturnWorkBenchDecomposeDictionary();
                DataTable dt = PhoneInterFactory.CreateDataTable();
                // Replaces the dictionary created above. The flags below are added to this
                // returned dictionary, so _Common must return a non-null one, or the add throws
                // and the catch block answers.
                _dic = _Common.GetWorkBenchBTypeColligateData(_PhoneInterface, model);
                //建立一个实体，用来传送参数值
                BasePhoneInterface _PhoneInterfacelll = _PhoneInterface;
                // The totals request is filled in order from the workbench ID, the partner name,
                // the BType and the excluded-date marker before it is submitted.
                GetBTypeAPARTotalObject  _GetBTypeAPARTotalObject = PhoneInterFactory.GetModels<GetBTypeAPARTotalObject>();
                _Diffcult.GetBTypeAPARTotalObjectPhone(_GetBTypeAPARTotalObject, _Diffcult.GetWorkBenchID(model));
                _Diffcult.ApReceiveValue(_GetBTypeAPARTotalObject, model.BTypeName);
                _Diffcult.ChannelPXValue(_GetBTypeAPARTotalObject,_Diffcult.GetBType(model));
                _Diffcult.ImportantDateTimeValue(_GetBTypeAPARTotalObject, HanderNameDefine.ExcludeDateTime);
               

                dt = _Common.GetDataTablesubmitData(_PhoneInterfacelll, _GetBTypeAPARTotalObject, HanderNameDefine.ResultIDCheckError);
                // ChannelCheck is guarded by a comparison with ResultStore, while ApCheck and
                // ArCheck are guarded by a count above zero. All three read the row at index
                // ValueHaveStore. With an empty table, ChannelCheck becomes the error code and
                // both ApCheck and ArCheck become ValueIsAP.
                PhoneInterFactory.AddValueItem(_dic, HanderNameDefine.ChannelCheck, dt.Rows.Count > BackTypeDefine.ResultStore ? dt.Rows[BackTypeDefine.ValueHaveStore][HanderNameDefine.ChannelCheck].ToString() : HanderNameDefine.ResultIDCheckError);
                PhoneInterFactory.AddValueItem(_dic, HanderNameDefine.ApCheck, dt.Rows.Count > 0 ? dt.Rows[BackTypeDefine.ValueHaveStore][HanderNameDefine.ApCheck].ToString() : BackTypeDefine.ValueIsAP);
                PhoneInterFactory.AddValueItem(_dic, HanderNameDefine.ArCheck, dt.Rows.Count > 0 ? dt.Rows[BackTypeDefine.ValueHaveStore][HanderNameDefine.ArCheck].ToString() : BackTypeDefine.ValueIsAP);

                return PhoneInterFactory.ReturnMessageObject(PhoneInterFactory.ReturnHashObject(), HanderNameDefine.ResultIDCheckFine, "", "", _dic);


            }
            catch (Exception)
            {
                // Only the general exception message goes back in the message field of the
                // response.
                return PhoneInterFactory.ReturnMessageObject(PhoneInterFactory.ReturnHashObject(), HanderNameDefine.ResultIDCheckError, HanderNameDefine.CatchException, BackTypeDefine.ValueDataIsNot, "");
            }
        }
 
        /// <summary>
        /// 获取往来业务及费用报表分析
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetBTypeLendPTypeReport(GetBTypeLendPTypeReportObject model)
        {
            try
            {
                BasePhoneInterface _PhoneInterface = PhoneFactory.CreatePhone(_Diffcult.GetJsonClass(model));
                // 返回值类型
                Dictionary<string, object> _dic = PhoneInterFactory.ReturnWorkBenchDecomposeDictionary();
                // The three filter terms have their "&#xd;" entity replaced before the query is
                // built; any of them being null throws and lands in the catch block, so callers
                // must send all three.
                model.BTypeTerm = model.BTypeTerm.Replace("&#xd;", HanderNameDefine.MoneyDetailsDefineDncNout);
                model.QuartzTerm = model.QuartzTerm.Replace("&#xd;", HanderNameDefine.MoneyDetailsDefineDncNout);
                model.PTypeTerm = model.PTypeTerm.Replace("&#xd;", HanderNameDefine.MoneyDetailsDefineDncNout);

                // The returned dictionary must hold a DataTable under ReportData, or the cast on
                // the next line throws and the catch block answers.
                _dic = _Inquery.GetPictureBTypeLendPTypeReport(_PhoneInterface, model);
                // The client's page number is 1-based and is shifted before paging, so a PageIndex
                // of 1 selects page 0 of the report table. A non-numeric PageIndex throws in
                // Convert.ToInt32 and ends in the catch block.
                _dic[HanderNameDefine.ReportData] = GetPageData((DataTable)_dic[HanderNameDefine.ReportData], Convert.ToInt32(model.PageIndex) - 1);

                return PhoneInterFactory.ReturnMessageObject(PhoneInterFactory.ReturnHashObject(), HanderNameDefine.ResultIDCheckFine, "", "", _dic);


            }
            catch (Exception)
            {
                // Any failure during filtering, querying or paging returns the error code with
                // ReportException and an empty payload.
                return PhoneInterFactory.ReturnMessageObject(PhoneInterFactory.ReturnHashObject(), HanderNameDefine.ResultIDCheckError, HanderNameDefine.ReportException, BackTypeDefine.ValueDataIsNot, "");
            }
        }

        /// <summary>
        /// 关于公司上传未完成原因
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public HashObject SubmitWorkBenchUnfinishedReason(SubmitWorkBenchUnfinishedReasonObject m)
        {
            try
            {
                string XMLreturn = string.Empty;
                BasePhoneInterface _PhoneInterface = PhoneFactory.CreatePhone(_Diffcult.GetJsonClass(m));
                // Both outcomes report success. True yields InsertOK and false yields UpdateOK, so
                // false marks an update rather than a failure.
                if (_Common.AddGongSiBTypeUnitOkUnFinishReasonForXmlByGongSiBTypeUnitValuename(_PhoneInterface, m))
                {
                    XMLreturn = BackTypeDefine.InsertOK;
                }
                else
                {
                    XMLreturn = BackTypeDefine.UpdateOK;
                }
                return PhoneInterFactory.ReturnMessageObject(PhoneInterFactory.ReturnHashObject(), HanderNameDefine.ResultIDCheckFine, "", "", XMLreturn);


            }
            catch (Exception)
            {
                // Only an exception produces the error code here, with SubmitException and
                // SubmitDataIsNot as the message fields.
                return PhoneInterFactory.ReturnMessageObject(PhoneInterFactory.ReturnHashObject(), HanderNameDefine.ResultIDCheckError, HanderNameDefine.SubmitException, BackTypeDefine.SubmitDataIsNot, "");
            }
        }
    }
}
