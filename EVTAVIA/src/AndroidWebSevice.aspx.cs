/*
 * Builds up to ten statistics entries for one entity and appends them to the caller's list. Each
 * entry is one pairing of a period (the yesterday string or the this-month string, both derived
 * from back.CreateDate) with a category constant: made varnish, sale varnish, company sale,
 * interior sale or foreign sale. Each block follows the same steps. It checks the bill index for
 * the entity and date string, and goes on only if that lookup returns a non-empty string. It then
 * runs the total call, and fetches report data only if the total call succeeds. The entries are
 * appended in a fixed order, and each carries its own MethodTag.
 */
using BLL.Interface;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace EVTAVIA
{
    /// <summary>
    /// 安卓数据服务接口
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService  
    {
        /// <summary>
        /// 获取制造立销售统计
        /// </summary>
        /// <param name="back"></param>
        /// <param name="MsgModel"></param>
        private void ExecProduceColligateSaleData(RootObject back,ref List<ColligateSaleDlyAccount> MsgModel)
        {
            //定义变量
            ColligateSaleDlyAccount _colligateSaleDlyModel = null;//制油销售统计日报

            // Reused by every block and overwritten by each total call, so it never carries a
            // result from one block into the next.
            bool result = false;//初始化执行结果变量
            // Convert.ToDateTime runs once for each of these three strings; an unparseable
            // CreateDate throws here, before any entry is added to MsgModel.
            string _TimeYesterdayStr = UtilHelp.StrHelp.GetYesterday(Convert.ToDateTime(back.CreateDate));//昨天日期
            // Every block tagged as cumulative (AMASS) uses this string for both the index lookup
            // and the total and report calls.
            string _TimeThisMonthStr = UtilHelp.StrHelp.GetThisMonth(Convert.ToDateTime(back.CreateDate));//本月日期
            // This string is computed but not passed to any call in this method.
            string _TimeThisYearStr = UtilHelp.StrHelp.GetThisYear(Convert.ToDateTime(back.CreateDate));//今年日期
            //实例化接口
            Belrator_BillIndex _billIndexInterface = factory_Belrator_BillIndex.GetBelrator_BillNewInstance();//账簿信息
            // Both interface instances come from factories and are shared by all ten blocks in
            // this call.
            SubmitBill _submitBillInterface = factoryISubmitBill.GetSubmitBillInstance();//提交单据信息

            #region 统计
            /// 本期制漆
            string IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeYesterdayStr);
            // The index lookup acts as a gate: when its result is no longer than ConstHelp.ZERO,
            // the block adds nothing at all, not even a failure entry. So MsgModel can gain
            // anywhere from zero to ten entries.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                // Each block creates a fresh model, so no entry already in the list is changed by
                // a later block.
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // The total call receives the request's AppKey, SerialNumber and ConsumerNumber,
                // while the report call below receives only the entity, date string and type.
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_MADE_VARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    // A TaskState of "0" marks success; the client tells entries apart by
                    // MethodTag, not by their position in the list.
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    // The report is read only after the total call has returned true for the same
                    // entity, date string and type constant.
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_MADE_VARNISH); 
                }
                else
                {
                    // On failure, Data is set to an empty string and a fixed Chinese error text is
                    // sent instead of any partial report.
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                // The tag is set after the if/else, so every appended entry carries a MethodTag
                // whether it succeeded or failed.
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_SALE;
                // Entries are appended, never replaced, so anything the caller already had in
                // MsgModel stays ahead of them. If a later block throws, for example on new Guid
                // with an EntityID that is not a GUID string, the entries added earlier remain in
                // the list.
                MsgModel.Add(_colligateSaleDlyModel);
            }

            /// 累计制漆
            IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeThisMonthStr);
            // This block has the same shape as the one above, but uses the month string and the
            // AMASS tag for the cumulative figure.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // The type constant is the same as in the yesterday block; only the date string
                // differs.
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_MADE_VARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_MADE_VARNISH);
                }
                else
                {
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                // Example: if the yesterday lookup returns text and the month lookup returns an
                // empty string, only the five yesterday-tagged entries are added.
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_AMASSSALE;
                MsgModel.Add(_colligateSaleDlyModel);
            }

            /// 本期实业销售
            IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeYesterdayStr);
            // The yesterday index lookup is run again here rather than reused, so each block
            // depends only on its own lookup result.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // TYPE_SALE_VARNISH selects the sale figures, where the two blocks above used
                // TYPE_MADE_VARNISH.
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_SALE_VARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_SALE_VARNISH);
                }
                else
                {
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                // The BUSINESSSALE tag pairs with TYPE_SALE_VARNISH for the yesterday string.
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_BUSINESSSALE;
                MsgModel.Add(_colligateSaleDlyModel);
            }


            /// 累计实业销售
            IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeThisMonthStr);
            // The cumulative sale block gates on the month string, as the cumulative made-varnish
            // block does.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // The total and report calls must both use the same month string and type
                // constant, or the report would not match the total that was checked.
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_SALE_VARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_SALE_VARNISH);
                }
                else
                {
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                // The AMASSBUSINESSSALE tag pairs with TYPE_SALE_VARNISH for the month string.
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_AMASSBUSINESSSALE;
                MsgModel.Add(_colligateSaleDlyModel);
            }


            /// 本期企业销售
            IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeYesterdayStr);
            // Company sale figures follow; these gate on the same yesterday lookup as the earlier
            // yesterday blocks.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // TYPE_SALE_COMPANYVARNISH is sent to both the total and the report call in this
                // block.
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_SALE_COMPANYVARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_SALE_COMPANYVARNISH);
                }
                else
                {
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                // The BUSINESSCOMPANYSALE tag pairs the company type with the yesterday string.
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_BUSINESSCOMPANYSALE;
                MsgModel.Add(_colligateSaleDlyModel);
            }


            /// 累计企业销售
            IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeThisMonthStr);
            // Cumulative company sale, gated on the month lookup.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // This is the same type constant as the block above, now with the month string.
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_SALE_COMPANYVARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_SALE_COMPANYVARNISH);
                }
                else
                {
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_AMASSBUSINESSCOMPANYSALE;
                MsgModel.Add(_colligateSaleDlyModel);
            }


            /// 本期内销
            IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeYesterdayStr);
            // Interior sale blocks follow the same gate, total, report and tag sequence.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // TYPE_SALE_INTERIORVARNISH is used with the yesterday string.
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_SALE_INTERIORVARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_SALE_INTERIORVARNISH);
                }
                else
                {
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_INTERIORSALE;
                MsgModel.Add(_colligateSaleDlyModel);
            }


            /// 累计内销
            IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeThisMonthStr);
            // Cumulative interior sale, gated on the month lookup.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // The month string is passed to both the total and the report call here.
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_SALE_INTERIORVARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_SALE_INTERIORVARNISH);
                }
                else
                {
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_AMASSINTERIORSALE;
                MsgModel.Add(_colligateSaleDlyModel);
            }


            /// 本期外销
            IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeYesterdayStr);
            // Foreign sale blocks are the last pair; they are appended after all the other
            // categories.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // TYPE_SALE_FOREIGNVARNISH is used with the yesterday string.
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_SALE_FOREIGNVARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeYesterdayStr, ConstHelp.TYPE_SALE_FOREIGNVARNISH);
                }
                else
                {
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_FOREIGNSALE;
                MsgModel.Add(_colligateSaleDlyModel);
            }

            /// 累计外销
            IsOK = _billIndexInterface.GetBillByEntityID_TypeIDAsDate(new Guid(back.EntityID), _TimeThisMonthStr);
            // This is the final block; it gates on the month lookup like every cumulative block.
            if (IsOK.Length > ConstHelp.ZERO)
            {
                _colligateSaleDlyModel = new Model.JsonClass.ColligateSaleDlyAccount();
                // Should this total call fail, the entry is still appended, with TaskState "1".
                result = _submitBillInterface.GetPrimaryProdectTotal(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_SALE_FOREIGNVARNISH,
                      back.AppKey, back.SerialNumber, back.ConsumerNumber);
                if (result == true)
                {
                    _colligateSaleDlyModel.TaskState = "0";
                    _colligateSaleDlyModel.Description = "";
                    _colligateSaleDlyModel.Data = _submitBillInterface.GetPrimaryProdectReport(back.EntityID, _TimeThisMonthStr, ConstHelp.TYPE_SALE_FOREIGNVARNISH);
                }
                else
                {
                    _colligateSaleDlyModel.TaskState = "1";//失败
                    _colligateSaleDlyModel.Description = "读取数据错误";
                    _colligateSaleDlyModel.Data = "";
                }
                // The AMASSFOREIGNSALE tag marks the cumulative foreign figure.
                _colligateSaleDlyModel.MethodTag = ConstHelp.TYPE_PRODUCE_COLLIGATE_AMASSFOREIGNSALE;
                // When this append returns, MsgModel holds every entry whose gate passed, in block
                // order, and the method returns nothing else.
                MsgModel.Add(_colligateSaleDlyModel);
            }
            #endregion
        }
    }
}
