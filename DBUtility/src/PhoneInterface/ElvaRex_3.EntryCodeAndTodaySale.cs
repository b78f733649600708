/*
 * Records barcode entry codes that are flagged as differing, and fetches today's sales statistics.
 * PEntryCode and PUnitEntryCodeS each build a list of SQL statements and run it as one transaction
 * on the NTP connection. In each list a clearing statement comes first, then one insert per
 * flagged barcode. GetTodaySaleInfo picks a filter from the platform setting and passes it to
 * TodayExecProcedure, which fills the fixed parameter set for the WB067 procedure.
 */
using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 本类名：建议销售
    /// 命名空间：DBUtility
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 校验商品是否录入错误的编码
        /// </summary>
        /// <param name="Model">提交提交数据</param>
        protected void PEntryCode(UpdateP Model) 
        {
            //SQLSTRList用于事务提交
            List<string> SQLSTRList = new List<string>();
            // This statement for the AID goes first, so it runs ahead of every insert that the
            // loop adds to the same transaction.
            SQLSTRList.Add(GetDelLookEntryCodeSql(Model.AID));
            for (int i = 0; i < Model.FromListData.Length; i++)
            {
                foreach (var item in Model.FromListData[i].BarCodeData)
                {
                    // Only barcodes whose EntryCodeDif converts to 1 are recorded. For example, a
                    // value of "1" adds an insert, while "0" adds nothing.
                    if (SFormat.SafeConvert.ToInt(item.EntryCodeDif)==1) 
                    {
                        // The format arguments are the AID, the product type of the enclosing row,
                        // the entered code and the barcode ID converted to an int.
                        SQLSTRList.Add(SFormat.SqlString.Format(SqlMode.SQLM_s_r.ERPObj.StockQueryM.AddEntryCode, Model.AID, Model.FromListData[i].PTypeID, item.EntryCode ,SFormat.SafeConvert.ToInt(item.ID)));
                    }
                }
            }
            // All statements are executed together in one transaction in list order. The clearing
            // statement and the inserts therefore take effect as a group.
            DBUtility.SQLNT.SqlHelper.ExecuteSqlTran(DBUtility.ConnString.NTPconnectionString, SQLSTRList);
        }

        /// <summary>
        /// 判断商品是否已存在该录入编码
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="BarCode"></param>
        /// <param name="Ptypeid"></param>
        /// <returns></returns>
        private bool IsPtypeEntryCode(string DbName, string EditionName,string BarCode, string Ptypeid)
        {
            bool flag = false;
            // Single quotes in both values are doubled so that each value stays inside its quoted
            // literal in the condition. A null value becomes an empty string.
            string conditionSql = string.Format("and PtypeID = '{0}' and EntryCode='{1}'", (Ptypeid ?? "").Replace("'", "''"), (BarCode ?? "").Replace("'", "''")); //where条件@EntryCode
            // The condition is appended to the EnPtypeEntryCode query. Any count above zero means
            // the product already has this entry code.
            if (DBUtility.SqlHelper.ExecuteScalar(DBUtility.Connection.GetConStr(DbName), SqlMode.SQLM_87.ERPObj.StockQueryM.EnPtypeEntryCode, conditionSql) > 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 校验商品是否录入单位错误编码
        /// </summary>
        /// <param name="unitList">单位条码数据</param>
        protected void PUnitEntryCodeS(List<UnitList> unitList, string DbName, string EditionName,string ptypeId)
        {
            //SQLSTRList用于事务提交
            List<string> SQLSTRList = new List<string>();
            // This is reset on every flagged barcode below, so this initial value only matters if
            // no barcode is flagged.
            string PUnit = "FRemark";
            // The clearing statement for this product comes first, and "@PtypeID" is supplied as
            // its second format argument.
            SQLSTRList.Add(SFormat.SqlString.Format(SqlMode.SQLM_s_r.ERPObj.StockQueryM.DelLookTempPUnitEntryCode, ptypeId, "@PtypeID"));
            for (int i = 0; i < unitList.Count; i++)
            {
                foreach (var item in unitList[i].BarCodeData)
                {
                    if (SFormat.SafeConvert.ToInt(item.EntryCodeDif) == 1)
                    {
                        // A Number of "0" marks the code with FHZUnit, and any other Number marks
                        // it with FRemark. The marker is the last argument of the insert.
                        if (SFormat.SafeConvert.ToString(item.Number).Equals("0")) PUnit = "FHZUnit";
                        else PUnit = "FRemark";
                        // The insert is added only when PUnitEntryCode returns true for this entry
                        // code and product.
                        if (PUnitEntryCode(DbName, EditionName, item.EntryCode, ptypeId))
                        {
                            SQLSTRList.Add(SFormat.SqlString.Format(SqlMode.SQLM_s_r.ERPObj.StockQueryM.AddTemPPUnitEntryCode, ptypeId, unitList[i].Unit, item.EntryCode, SFormat.SafeConvert.ToInt(item.ID), item.Number, PUnit));
                        }
                    }
                }
            }
            // This statement is appended after all the inserts, so it runs last in the
            // transaction.
            SQLSTRList.Add(SFormat.SqlString.Format(SqlMode.SQLM_s_r.ERPObj.StockQueryM.DelEnPtypeUnitEntryCode, ptypeId));
            DBUtility.SQLNT.SqlHelper.ExecuteSqlTran(DBUtility.ConnString.NTPconnectionString, SQLSTRList);
        }

        /// <summary>
        /// 获取今日销售统计信息
        /// </summary>
        /// <param name="model">用户及班次信息</param>
        /// <returns></returns>
        public override DataTable GetTodaySaleInfo(GetSaleTopDataListRootObject model)
        {
            DataTable dt = new DataTable();

            Dictionary<string, object> inputParam = new Dictionary<string, object>();
            // With the platform-only setting, the extra condition " and IsSPS is null" narrows the
            // rows. With the other setting no condition is added.
            if (string.Equals(SFormat.SafeConvert.ToString(model.isPlatform), SFormat.SystemConst.PlatformType0includeCash))
            {
                //仅平台业务
                dt = SqlHelper.ExecuteDataTableSP(TodayExecProcedure(model.DbName, model.STypeId, model.Cmode, model.EmpID, model.ETypeID, model.BeginDate, model.EndDate, " and IsSPS is null"));
            }
            else if (string.Equals(SFormat.SafeConvert.ToString(model.isPlatform), SFormat.SystemConst.PlatformType1includeOther))
            {
                //包含非平台业务
                dt = SqlHelper.ExecuteDataTableSP(TodayExecProcedure(model.DbName, model.STypeId, model.Cmode, model.EmpID, model.ETypeID, model.BeginDate, model.EndDate, ""));
            }
            // If isPlatform matches neither constant, the empty table created above is returned.
            return dt;
        }

        /// <summary>
        /// 今日销售统计信息公共体
        /// </summary>
        /// <returns></returns>
        public DataTable TodayExecProcedure(string DbName, string StypeId, string Cmode, string LoginID, string ETypeID, string BeginDate, string EndDate, string StrWhere)
        {
            DataTable dt = new DataTable();
            Dictionary<string, object> inputParam = new Dictionary<string, object>();
            // Only Cmode, LoginID, dates, ETypeID, StypeID and StrWhere come from the caller.
            // Every other parameter is a fixed value or an empty string.
            inputParam.Add("Cmode", Cmode);
            inputParam.Add("LoginID", LoginID);
            inputParam.Add("EMID", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("BeginDate", BeginDate);
            inputParam.Add("EndDate", EndDate);
            inputParam.Add("BrandID", "");
            inputParam.Add("SerialNo", "");
            inputParam.Add("TypeID", "");
            inputParam.Add("TreeID", "");
            inputParam.Add("PtypeID", "");
            inputParam.Add("DAccID", "");
            inputParam.Add("DeptID", "");
            inputParam.Add("EmPID", "");
            inputParam.Add("TypeIDS", "");
            inputParam.Add("SCTypeID", "");
            inputParam.Add("IsPrintLabstatus", SqlMode.SQLM_s_r.SystemConst.String_1);
            inputParam.Add("B1", "Y");
            inputParam.Add("ETypeID", ETypeID);
            inputParam.Add("IsContrastEM", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("INETID", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("GID", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("HGID", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("LastID", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("HLastID", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("OperCode", "surOrder");
            inputParam.Add("SizeSetCode", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("ExchRate", "");
            inputParam.Add("PtypeTypeID", "");
            inputParam.Add("SeasonID", SqlMode.SQLM_s_r.SystemConst.String_1);
            inputParam.Add("StypeID", StypeId);
            inputParam.Add("EnSizeSetCode", "");
            inputParam.Add("AccID", "");
            inputParam.Add("PriceWay", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("OrderBy", SqlMode.SQLM_s_r.SystemConst.String_0);
            inputParam.Add("StrWhere", StrWhere);
            // The WB067 procedure is called on the connection for DbName with these parameters,
            // and the resulting table is returned.
            dt = SqlHelper.ExecuteDataTableSP(SqlHelper.ExecuteDataTableSP(DBUtility.Connection.GetConStr(DbName), SqlMode.SQLM_87.ERPObj.StockQueryM.WB067, dt, inputParam));
            return dt;
        }
    }
}
