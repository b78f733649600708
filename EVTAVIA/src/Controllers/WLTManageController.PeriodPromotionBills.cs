/*
 * Serves a controller's promotion-bill endpoints: it builds new bill codes, inserts, clears and
 * prices bills through Editions.Web() or Model.WLTManageIndentAO, and returns a paged bill table.
 * GetNewCode and GetNewBillCode share one numbering rule: read the highest stored code, keep its
 * yyyyMM and three-digit counter, then add one within the current month or restart at 001. Most
 * actions answer with the hash code of a CommonHelper.ResultType value, which callers read as a
 * success or error flag.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using EVTAVIA.Utility;
using DBUtility;
using System.Web.Security;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController:BaseController
    {

        #region 进销存跨月挂单


        /// <summary>
        /// 跳转到时间段促销单列表页面
        /// </summary>
        /// <returns></returns>
        public ActionResult SelectPeriodPromotion() 
        {
            return View();
        } 

        /// <summary>
        /// 新增促销时间段挂单
        /// </summary>
        /// <param name="promotype">进销存促销单类型</param>
        public ActionResult GetNewCode(string promotype)
        {
            if (string.IsNullOrEmpty(promotype))
            {
                // An empty type ends early with the Error code, before any database read.
                return Json(CommonHelper.ResultType.Error.GetHashCode());
            }

            string messCode = string.Empty;
            DataTable periodPromotion = Editions.Web().GetMaxBIllcode(promotype, DbName);
            string codeDesc, codeMaxNo;

            //判断是否存在进行中的促销单
            if (periodPromotion.Rows[0][0].ToString() != "")
            {
                // Substring(2) drops the two-letter prefix, so a stored "CX202405007" gives
                // "202405007".
                codeDesc = periodPromotion.Rows[0][0].ToString().Substring(2);
            }
            else
            {
                // With no stored code, the counter starts at 000 for this month, so the first code
                // ends in 001.
                codeDesc = DateTime.Now.ToString("yyyyMM000");
            }

            codeMaxNo = string.Empty;

            if (codeDesc != StaticConstant.PromotionBillTypeTimeSlot)
            {
                string codeMonth = codeDesc.Substring(0, 6);

                // Everything after the six month digits is the counter, so "202405007" gives 7.
                int num = Convert.ToInt32(codeDesc.Substring(6));

                //判断当前月份是否存在挂单
                if (codeMonth == DateTime.Now.ToString("yyyyMM"))
                {
                    num += 1;
                    // D3 pads the counter to three digits, so 7 becomes 8 and gives "202405008"; a
                    // counter past 999 makes the code longer.
                    codeMaxNo = codeMonth + num.ToString("D3");
                }
                else
                {
                    // A stored code from an earlier month does not carry its counter forward.
                    codeMaxNo = DateTime.Now.ToString("yyyyMM") + "001";
                }
            }

            if (periodPromotion.Rows.Count > 0)
            {
                // codeMaxNo stays empty when codeDesc equals
                // StaticConstant.PromotionBillTypeTimeSlot, so the result is then just "CX".
                messCode = "CX" + codeMaxNo;
            }

            long uniqueValue = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                // Multiplies (byte + 1) over all 16 GUID bytes in unchecked long arithmetic, so
                // the product wraps instead of throwing.
                uniqueValue *= b + 1;
            }

            // The reply has the form "code,hex|time": the bill code, the product minus the current
            // ticks in hex, then the server's current time.
            return Json(messCode + "," + string.Format("{0:x}", uniqueValue - DateTime.Now.Ticks) + "|" + DateTime.Now.ToString());

        }


        public String GetNewBillCode()
        {
            string messCode = string.Empty;
            // Uses the same rule as GetNewCode, but the bill type is fixed to the time-slot
            // constant and the code is returned as a plain string.
            DataTable periodPromotion = Editions.Web().GetMaxBIllcode(StaticConstant.PromotionBillTypeTimeSlot, DbName);
            string codeDesc, codeMaxNo;

            //判断是否存在进行中的促销单
            if (periodPromotion.Rows[0][0].ToString() != "")
            {
                codeDesc = periodPromotion.Rows[0][0].ToString().Substring(2);
            }
            else
            {
                codeDesc = DateTime.Now.ToString("yyyyMM000");
            }

            codeMaxNo = string.Empty;

            if (codeDesc != StaticConstant.PromotionBillTypeTimeSlot)
            {
                string codeMonth = codeDesc.Substring(0, 6);

                int num = Convert.ToInt32(codeDesc.Substring(6));

                //判断当前月份是否存在挂单
                if (codeMonth == DateTime.Now.ToString("yyyyMM"))
                {
                    num += 1;
                    codeMaxNo = codeMonth + num.ToString("D3");
                }
                else
                {
                    codeMaxNo = DateTime.Now.ToString("yyyyMM") + "001";
                }
            }

            if (periodPromotion.Rows.Count > 0)
            {
                messCode = "CX" + codeMaxNo;
            }

            return messCode;

        }
        /// <summary>
        /// 插入时间段促销单采购需求清单
        /// </summary>
        /// <param name="billNumberID">进销存促销单编码</param>
        /// <param name="billType">进销存促销单类型</param>
        /// <returns></returns>
        public ActionResult InsertIntoPromo(string billNumberID,string billType)
        {
            if (string.IsNullOrEmpty(billNumberID) || string.IsNullOrEmpty(billType))
            {
                // A missing code or type redirects to another page instead of returning a JSON
                // flag.
                return RedirectToAction("ToDefault", "Transaction");
            }

            if (Editions.Web().InsertIntoPromo(billNumberID, DbName, billType, GetUserCode()))
            {
                return Json(CommonHelper.ResultType.Default.GetHashCode());
            }
            else
            {
                return Json(CommonHelper.ResultType.Error.GetHashCode());
            }
        }

        /// <summary>
        /// 清除已经过期的挂单促销
        /// </summary>
        public void ClearPromo(string Id,string billType)
        {
            // Only an Id of -1 starts the clear; Convert.ToInt32 gives 0 for null and throws
            // FormatException for non-numeric text.
            if (Convert.ToInt32(Id) == -1)
            {
                Editions.Web().ClearPromo(DbName, Id, billType, GetUserCode());
            }
        }

        /// <summary>
        /// 删除不合理的进销存挂单数据
        /// </summary>
        public ActionResult ClearPromoData(string billNumber, string billType)
        {
            if (!string.IsNullOrEmpty(billNumber) && !string.IsNullOrEmpty(billType))
            {
                // The deletion runs only when both values are present.
                Model.WLTManageIndentAO.ClearPromoData(GetDBCon(), GetCompanyCode(), billNumber, billType, GetUserCode());
            }

            // The Default code is returned even when the deletion was skipped.
            return Json(CommonHelper.ResultType.Default.GetHashCode());
        }

        /// <summary>
        /// 获取时间段促销单信息
        /// </summary>
        /// <param name="btypeid">供应商编码</param>
        /// <param name="billNid">进销存促销单编码</param>
        /// <param name="BillType">进销存促销单类型</param>
        /// <returns></returns>
        public ActionResult GetPeriodPromotion(string btypeid, string billNid,int pagesize, int page,string BillType)
        {
            // Empty filters are replaced with values looked up from the code master through
            // KeyStringHelper.
            if (string.IsNullOrEmpty(billNid)) billNid = KeyStringHelper.Get(CodeMasterManage.Get, CODEMASTERCost.PromotionBillInfoCostPrice);
            if (string.IsNullOrEmpty(BillType)) BillType = HelperClass.NullToDBNull(KeyStringHelper.Get(CodeMasterManage.Get, CODEMASTERCost.BguEnableBtnStyle));


            

            int total=0;

            // total is filled through the out parameter with the full row count, which the client
            // needs to page through results.
            DataTable list = Model.WLTManageIndentAO.GetPeriodPromotion(GetDBCon(), btypeid, billNid, pagesize,page,out total,GetCompanyCode(),BillType,GetUserCode());

            var result = new AjaxTableResult<object>();
            result.SetTableData(list);
            result.SetTotalCount(total);
            // printMachinePriceAuthority decides which columns are hidden from the client.
            result.SetHiddenColumns(printMachinePriceAuthority);
            return Json(result.SendToClient());

        }

        /// <summary>
        /// 设置积分数
        /// </summary>
        public ActionResult SetPrices(string price, string billnumberid,string billType)
        {
            // The price text is passed on as given; the boolean from Editions.Web().SetPrices
            // picks the Default or Error code.
            if (Editions.Web().SetPrices(price, billnumberid, DbName, billType, GetUserCode()))
            {
                return Json(CommonHelper.ResultType.Default.GetHashCode());
            }
            else
            {
                return Json(CommonHelper.ResultType.Error.GetHashCode());
            }
        }
        #endregion
    }
}
