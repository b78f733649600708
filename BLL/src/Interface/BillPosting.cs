/*
 * BillPosting extends the paging base class with bill operations: posting, reclassification checks
 * and posting, bill code generation and dispatch bill details. Each method creates the database
 * interface for the request's edition through PhoneInterFactory and hands the work to the matching
 * method on it. The DataTable and string methods return that result as is. GetBillCode and
 * GetDispatchBillDetail wrap it with PhoneUI.GetInterface and turn any exception into status
 * "102".
 */
using System;
using System.Data;
using Model.JsonClass;
using RALMEVEL.HashObject;
using System.Collections.Generic;
using System.Net.Http;
namespace BLL.Interface
{
    public class BillPosting : BaseInterfaceBLL
    {
        #region 单据审核
        /// <summary>
        /// 单据审核
        /// </summary>

        public DataTable AlonePosting(string LoginID, string DbName, string vchcode, string editionname, string BillIndexType)
        {
            DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(editionname);
            // LoginID, DbName, vchcode and BillIndexType pass through unchanged, and the returned
            // table comes straight from the edition's interface.
            return bll.AlonePosting(LoginID, DbName, vchcode, BillIndexType);
        }
        #endregion
        #region
        /// <summary>
        /// 重分类单据的审核前的判断
        /// </summary>
        public string AloneCMPostingCheck(string Cmode, GraspBillDlyAccountObject Model)
        {
            // Unlike AlonePosting, the edition is taken from the model's EditionName instead of a
            // separate argument.
            DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(Model.EditionName);
            return bll.AloneCMPostingCheck(Cmode, Model);
        }
        #endregion
        #region
        /// <summary>
        /// Holds three string properties, Success, MsgType and Detail, and has no behaviour of its
        /// own.
        /// </summary>
        public class GraspBillDlyAccount
        {
            public string Success { get; set; }
            public string MsgType { get; set; }
            public string Detail { get; set; }
        }
        #endregion
        #region 重分类单据的审核或反审核
        /// <summary>
        /// 重分类单据的审核或反审核
        /// </summary>
        public DataTable AloneCMPosting(string Cmode, GraspBillDlyAccountObject Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(Model.EditionName);
            // Cmode is passed on as given together with the model, and the resulting table is
            // returned without wrapping.
            return bll.AloneCMPosting(Cmode, Model);
        }
        #endregion
        #region 获得编码最大值
        /// <summary>
        /// 获得编码最大值
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetBillCode(Model.JsonClass.GetBillCodeModel model)
        {
            try
            {
                DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.EditionName);
                Dictionary<string, object> dicBll = new Dictionary<string, object>();
                string str = bll.GetBillCode(model);
                // An empty code counts as failure. On success the code goes into a one-entry
                // dictionary under the key "code", which becomes the payload.
                if (str != "")
                {
                    dicBll.Add("code", str);
                    return PhoneUI.GetInterface("", "0", "", "", dicBll);
                }
                else
                {
                    return PhoneUI.GetInterface("", "102", "生成单据编码失败", "生成单据编码失败", "");
                }
            }
            catch (Exception)
            {
                // Any exception becomes a "102" result, with the failure text here only in the
                // fourth argument.
                return PhoneUI.GetInterface("", "102", "", "生成单据编码失败", "");
            }
        }
        #endregion
        #region 获得派送单明细
        /// <summary>
        /// 获得派送单明细
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchBillDetail(Model.JsonClass.GetDispatchBillDetailObject model)
        {
            try
            {
                DBUtility.PhoneInterface.BasePhoneInterface bll = DBUtility.PhoneInterface.PhoneInterFactory.CreatePhoneInterface(model.EditionName);
                DataTable[] dtTable = bll.GetDispatchBillDetail(model);
                DataRow dr = null;
                // At least two tables are needed. The first row of the second table supplies the
                // header fields, and the whole first table becomes SaleBillCount. If the second
                // table has no rows, Rows[0] throws and the catch turns that into "102".
                if (dtTable.Length > 1)
                {
                    dr = dtTable[1].Rows[0];
                    var odrBill = new
                    {
                        DlyAccount_Code = dr["DlyAccount_Code"].ToString(),
                        Vch_Date = dr["Vch_Date"].ToString(),
                        Sales_Mode_Code = dr["Sales_Mode_Code"].ToString(),
                        Sales_Mode_Name = dr["Sales_Mode_Name"].ToString(),
                        Delivery_Emp_Code = dr["Delivery_Emp_Code"].ToString(),
                        Delivery_Emp_Name = dr["Delivery_Emp_Name"].ToString(),
                        SaleBillCount = dtTable[0]
                    };
                    return PhoneUI.GetInterface("", "0", "", "", odrBill);
                }
                else
                {
                    // Fewer than two tables gives "102" with no message and no payload.
                    return PhoneUI.GetInterface("", "102", "", "", "");
                }
            }
            catch (Exception)
            {
                return PhoneUI.GetInterface("", "102", "", "", "");
            }
        }
        #endregion
    }
}
