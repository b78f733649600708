/*
 * These are Web API actions for promotion-rule base data: unit, sale-item and gift-item lists, new
 * bill codes and a full promotion-rule record. Each action builds a DbHelperSQL from the default
 * connection and the controller's WMUserType, runs a stored procedure or SQL key, and wraps the
 * first result table in the common H_T envelope serialised by JsonHandle. List actions reply with
 * rows plus a total equal to the row count. GetNewBillCodeWithPromoRule is a JSON wrapper around
 * GetNewBillCodeWithPromoType.
 */
using DAL;
using DBUtility;
using Model;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Http;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 基础数据

        #region 商品信息部分
        /// <summary> 
        /// 描述：取商品单位
        /// </summary>
        public string GetPtypeUnit(GetPtypeUnit_Request model)
        {
            try
            {
                // The procedure gets the WMUserType sent in the request body, while the connection
                // helper uses the controller's own WMUserType property; the two values need not
                // match.
                var parameters = new[]
                {
                    new SqlParameter("@WMUserType", model.WMUserType), // 启用标示
                };
                DataTable dt = new DbHelperSQL(ConnectionConfig.Default, WMUserType).Query(Key.Sp_GetPtypeUnit, parameters).Tables[0];

                return JsonHandle.ReturnJson(Common.H_T(true, new { rows = dt, total = dt.Rows.Count }));
            }
            catch (Exception ex)
            {
                // Any failure, including a missing result table, comes back as a false envelope
                // carrying only the exception message.
                return JsonHandle.ReturnJson(Common.H_T(false, ex.Message));

            }
        }
        /// <summary> 
        /// 描述：取商品列表
        /// </summary>
        public string GetSaleItems()
        {
            try
            {
                DataTable dt = new DbHelperSQL(ConnectionConfig.Default, WMUserType).Query(Key.Sp_GetSaleItems).Tables[0];

                return JsonHandle.ReturnJson(Common.H_T(true, new { rows = dt, total = dt.Rows.Count }));
            }
            catch (Exception ex)
            {
                return JsonHandle.ReturnJson(Common.H_T(false, ex.Message));

            }
        }
        /// <summary> 
        /// 描述：取赠品列表
        /// </summary>
        public string GetSaleItemsGiv()
        {
            try
            {
                DataTable dt = new DbHelperSQL(ConnectionConfig.Default, WMUserType).Query(Key.Sp_GetSaleItemsGiv).Tables[0];

                return JsonHandle.ReturnJson(Common.H_T(true, new { rows = dt, total = dt.Rows.Count }));
            }
            catch (Exception ex)
            {
                return JsonHandle.ReturnJson(Common.H_T(false, ex.Message));

            }
        }

        #endregion

        #region 单据自增编号部分
        /// <summary>
        /// 描述：通过促销单类型，取得新单号
        /// </summary>
        public string GetNewBillCodeWithPromoType(string promoType)
        {
            string newBillCode = string.Empty;
            // Only the first cell of the first row is read, so an empty table throws here and the
            // caller reports it as a failure.
            DataTable dt_PromoRule = Editions.Web().GetMaxBIllcode(promoType, DbName);

            string str_BillCode;
            string str_PK;
            DateTime dt;
            string str_LastCode;
            // A stored code loses its first two characters, the prefix, before parsing; with no
            // stored code, today's date formatted by Param_DateCutoutMinus is used instead.
            if (dt_PromoRule.Rows[0][0].ToString() != "")
                str_LastCode = dt_PromoRule.Rows[0][0].ToString().Substring(2);
            else
            {
                dt = DateTime.Now;
                str_LastCode = dt.ToString(TKeys.Param_DateCutoutMinus);
            }
            str_BillCode = str_LastCode;
            str_PK = string.Empty;
            // If the code lacks Param_GetSubString, str_PK stays empty and the result is the
            // prefix alone.
            if (str_BillCode.Contains(TKeys.Param_GetSubString))
            {
                // The first 8 characters are treated as the date part and the rest must parse as
                // an integer, or Convert.ToInt32 throws.
                string str_RuleName = str_BillCode.Substring(0, 8);
                int i_UpdateCodeProp = Convert.ToInt32(str_BillCode.Substring(8));
                dt = DateTime.Now;
                // The sequence continues only within the same day: if the stored date part equals
                // today and the suffix is 7, the new suffix is 8, padded by Param_FillLength. On
                // any other date the count restarts at 0001.
                if (str_RuleName == dt.ToString(TKeys.Param_DateCutoutChange))
                {
                    i_UpdateCodeProp += 1;
                    str_PK = str_RuleName + i_UpdateCodeProp.ToString(TKeys.Param_FillLength);
                }
                else
                {
                    dt = DateTime.Now;
                    str_PK = dt.ToString(TKeys.Param_DateCutoutChange) + "0001";
                }
            }

            // This check always passes, since an empty table has already thrown on Rows[0].
            if (dt_PromoRule.Rows.Count > 0)
            {
                newBillCode = TKeys.Param_FPromFreBillCode + str_PK;
            }

            return newBillCode;
        }

        /// <summary>
        /// 描述：通过促销单类型，取得新单号
        /// </summary>
        public string GetNewBillCodeWithPromoRule(GetNewCode_Request model)
        {
            try
            {
                // optType is the promo type passed on to the max-bill-code lookup.
                return JsonHandle.ReturnJson(Common.H_T(true, new { billCode = GetNewBillCodeWithPromoType(model.optType) }));
            }
            catch (Exception ex)
            {
                return JsonHandle.ReturnJson(Common.H_T(false, ex.Message));

            }
        }

        #endregion

        #region 促销规则
        /// <summary>
        /// 描述：取促销规则及其明细
        /// </summary>
        public string GetPromoRuleDetail(GetPromoRuleDetail_Request model)
        {
            // This action has no try/catch, so database errors, or an FPK with no matching row,
            // surface as unhandled exceptions rather than a false envelope.
            DbHelperSQL DbHelperSQL = new DbHelperSQL(ConnectionConfig.Default, WMUserType);

            string sqlWhere = Key.Sql_SaveMainGPromoRuleDetail;
            SqlParameter[] paras = new SqlParameter[]
            {
                new SqlParameter("FPK", model.FPK)
            };
            // Header fields come from row 0 only; any further rows are ignored.
            DataTable queryResult = DbHelperSQL.Query(sqlWhere, paras).Tables[0];

            // Besides the header, the reply holds five child collections, each fetched by its own
            // service call with the same FPK and WMUserType.
            return JsonHandle.ReturnJson(Common.H_T(true, new
            {
                FPK = queryResult.Rows[0]["FPK"],
                FPromFreTypeName = queryResult.Rows[0]["FPromFreTypeName"],
                FPromFreTypeCode = queryResult.Rows[0]["FPromFreTypeCode"],
                FEnded = queryResult.Rows[0]["FEnded"],
                FSupplier = queryResult.Rows[0]["FSupplier"],
                FTemporary = queryResult.Rows[0]["FTemporary"],
                FValueRangeType = queryResult.Rows[0]["FValueRangeType"],
                name = queryResult.Rows[0]["name"],
                FMakeCompany = queryResult.Rows[0]["FMakeCompany"],
                FMakeByProvince = queryResult.Rows[0]["FMakeByProvince"],
                FIsAllMakeCompany = queryResult.Rows[0]["FIsAllMakeCompany"],
                FTimeStart = queryResult.Rows[0]["FTimeStart"],
                FTimeEnd = queryResult.Rows[0]["FTimeEnd"],
                FItemContent = queryResult.Rows[0]["FItemContent"],
                FWorkerContent = queryResult.Rows[0]["FWorkerContent"],
                promoRuleDetail = ServiceFactory.WltmasterService.GetPromoRuleDetail(model.FPK, WMUserType),
                promoRuleDetailSource = ServiceFactory.WltmasterService.GetPromoRuleDetailSource(model.FPK, WMUserType),
                promoRuleTempItm = ServiceFactory.WltmasterService.GetPromoRuleTempItm(model.FPK, WMUserType),
                promoRuleTempDtl = ServiceFactory.WltmasterService.GetPromoRuleTempDtl(model.FPK, WMUserType),
                currentStore = ServiceFactory.WltmasterService.GetCurrentStore(model.FPK, WMUserType),
            }));
        }
        #endregion


        #endregion

        #region 公共参数
        public partial class GetPtypeUnit_Request
        {
            public string WMUserType { get; set; }
        }

        public partial class GetNewCode_Request
        {
            public string optType { get; set; }
        }

        public partial class GetPromoRuleDetail_Request
        {
            /// <summary>
            /// Key of the promotion rule; it filters the header query and each child lookup.
            /// </summary>
            public string FPK { get; set; }
        }
        #endregion
    }
}
