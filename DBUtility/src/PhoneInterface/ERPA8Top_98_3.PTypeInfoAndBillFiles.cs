/*
 * Builds SQL with concatenation or string.Format and runs it through SQLiteHelper, using the
 * connection string that Common.ConnectionString returns for the named database, and returns a
 * DataTable. GetPTypeInfoList and GetCollectionTotalSumReport combine permission fragments from
 * GetRightWhere with filters taken from their request model. The two bill-file methods return an
 * empty table early when the identifiers they need are missing. Otherwise they wrap a call to
 * ebom.F_QueryBillFile inside a string argument to dbo.h_findnamebyid.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.SQLite;
using System.Linq;

using System.Management;
using DBUtility;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Model.JsonClass;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取所有品名信息
        /// </summary>
        /// <param name="Model">查询参数模型</param>
        /// <param name="count">记录数</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="pageIndex">页码</param>
        /// <returns>返回品名信息集合</returns>
        public override DataTable GetPTypeInfoList(GetPTypeInfoListObject Model, ref int count, int pageSize, int pageIndex)
        {
            #region M1 查询参数
            string Where = "";//查询条件,供主表查询用
            // Adds the login's permission fragment for product categories, keyed on the 编码 column.
            Where = Where + GetRightWhere(Model.DBName, "产品分类", "编码", Model.LoginID);

            StringBuilder whereStr = new StringBuilder();
            // By default only stocked materials match. A PTypeID of "0" also requires the material
            // to be neither disabled nor frozen. Any other PTypeID replaces the default entirely
            // with a match on the material Uid or its category Uid, which drops the stocked test.
            string PTypeWhere = " and 物料.是否存货=1";
            if (!string.IsNullOrEmpty(Model.PTypeID))
            {
                if (Model.PTypeID == "0")
                {
                    PTypeWhere = " and 物料.是否存货=1 and 物料.停用=0 and 物料.业务冻结=0";
                }
                else
                {
                    string[] str = { " and (物料.产品Uid='", EscapeSqlText(Model.PTypeID), "' or 物料.产品分类Uid='", EscapeSqlText(Model.PTypeID), "')" };
                    PTypeWhere = string.Concat(str);
                }
            }
            // A name that is empty or whitespace adds nothing. Otherwise the escaped name is
            // matched as a substring of the material code, name or spec, or of the category code,
            // after the PTypeID fragment.
            if (!string.IsNullOrEmpty(Model.PName.Trim()))
            {
                string pName = EscapeSqlText(Model.PName);
                string[] str = { " and (物料.编码 like '%", pName, "%' or 物料.名称 like '%", pName, "%' or 物料.规格型号 like '%", pName, "%' or 产品分类.编码 like '%", pName, "%')" };
                PTypeWhere = PTypeWhere + string.Concat(str);
            }
            #endregion

            #region M2 查询命令
            // {0} holds the permission fragment and {1} the product filter. PTypeWhere always
            // begins with " and", so it attaches after 物料.停用=0.
            whereStr.AppendFormat("select 物料.物料UID as PTypeID,物料.编码 as PBarCode,物料.名称 as PName,物料.规格型号 as Spec,物料.主计量Uid as MainUnitID from 物料 left join 产品分类 on 物料.产品分类Uid=产品分类.产品分类UID where 物料.停用=0 {0} {1} order by 物料.编码", Where, PTypeWhere);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The SQL text contains no paging clause, so any paging depends on how
            // SQLiteHelper.ExecuteDataTable uses these named entries.
            parameters.Add("@isPage", true);
            parameters.Add("@pageIndex", pageIndex);
            parameters.Add("@pagesize", pageSize);
            #endregion
            return SQLiteHelper.ExecuteDataTable(Common.ConnectionString(Model.DBName), whereStr.ToString(), new DataTable(), parameters);
        }

        /// <summary>
        /// 获取品名包含的计量单位信息
        /// </summary>
        /// <param name="DBName">账套名称</param>
        /// <param name="LoginID">登录用户标识</param>
        /// <param name="PTypeID">品名标识</param>
        /// <returns>返回该品名的计量单位信息</returns>
        public override DataTable GetPTypeUnitList(string DBName, string LoginID, string PTypeID)
        {
            string sqlstr = string.Format("select F_QueryMeasureUnit", PTypeID, "1");
            return SQLiteHelper.ExecuteDataset(Common.ConnectionString(DBName),sqlstr).Tables[0];
        }

        /// <summary>
        /// 获取单据附件信息
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="IsBusiness">是否业务</param>
        /// <param name="LoginID">登录用户标识</param>
        /// <param name="BillID">单据标识</param>
        /// <param name="BillType">单据类型，193(销售订单)，195(形态转换)，197(销售出货)，199(销售退货)，2B1(零售)，2B3(返工单)，
        /// 2B5(返工领料)，2B7(返工入库)，</param>
        /// <param name="BillTypeID">单据类型标识</param>
        /// <returns>返回单据附件信息</returns>
        public override DataTable GetBillFileList(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID)
        {
            DataTable dt = new DataTable();
            string Bill = string.Empty;
            // Both BillID and BillTypeID must be non-empty. If either is missing, an empty table
            // with no columns is returned and no query runs.
            if (!string.IsNullOrEmpty(BillID) && !string.IsNullOrEmpty(BillTypeID))
            {
                // For example, BillID "5" and BillTypeID "193" give select
                // ebom.F_QueryBillFile('5',193, ''). BillTypeID is inserted without quotes.
                string[] SqlQuery = {"select ebom.F_QueryBillFile('",EscapeSqlText(BillID),"',", BillTypeID,", '')"};
                Bill = string.Concat(SqlQuery);
            }
            else
            {
                return dt;
            }

            // The whole built statement is passed through EscapeSqlText and placed as the quoted
            // argument of dbo.h_findnamebyid. The first table of the result is returned.
            string sql = string.Format("exec dbo.h_findnamebyid '{0}'", EscapeSqlText(Bill));
            dt = SQLiteHelper.ExecuteDataset(Common.ConnectionString(DbName), sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 获取单据附件路径
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="IsBusiness">是否业务</param>
        /// <param name="LoginID">登录用户标识</param>
        /// <param name="BillID">单据标识</param>
        /// <param name="BillType">单据类型，193(销售订单)，195(形态转换)，197(销售出货)，199(销售退货)，2B1(零售)，2B3(返工单)，
        /// 2B5(返工领料)，2B7(返工入库)，</param>
        /// <param name="BillTypeID">单据类型标识</param>
        /// <param name="FileID">附件标识</param>
        /// <returns>返回单据附件路径</returns>
        public override DataTable GetGraspBillFile(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID, string FileID)
        {
            DataTable dt = new DataTable();
            string Bill = string.Empty;
            if (!string.IsNullOrEmpty(BillID) && !string.IsNullOrEmpty(BillTypeID))
            {
                string[] SqlQuery = {"select ebom.F_QueryBillFile('",BillID,"',",BillTypeID,",'')"};
                Bill = string.Concat(SqlQuery);
            }
            else
            {
                return dt;
            }

            // A FileID is required as well; without it the method returns the empty table.
            if (!string.IsNullOrEmpty(FileID))
            {
                // Adds a filter on F_ID after the function call, for example ...,'') where
                // F_ID='7'.
                Bill = string.Concat(Bill, " where F_ID='", EscapeSqlText(FileID), "'");
            }
            else
            {
                return dt;
            }

            string query = string.Format("exec dbo.h_findnamebyid '{0}'", EscapeSqlText(Bill));
            dt = SQLiteHelper.ExecuteDataset(Common.ConnectionString(DbName), query).Tables[0];
            return dt;
        }

        /// <summary>
        /// 获取收单汇总表(pda调用的配件收货清单列表)
        /// </summary>
        /// <param name="back">业务参数模型</param>
        /// <returns>返回收单汇总表(pda调用的配件收货清单列表)</returns>
        public override DataTable GetCollectionTotalSumReport(GetCollectionTotalSumReportObj back)
        {
            #region M1 参数设置
            string isPack = "";
            string strWhere = "";
            string strRole = "";
            string strRole2 = "";
            string strRole3 = "";

            // The date filter applies only when both dates are given. It covers whole days from
            // 00:00:00 to 23:59:59, and rows with no booking time also pass.
            if (!string.IsNullOrEmpty(back.BeginDate) && !string.IsNullOrEmpty(back.EndDate))
            {
                string[] BookingDate = {strWhere, " and (单据.预约入厂时间 between '", EscapeSqlText(back.BeginDate), " 00:00:00' and '", EscapeSqlText(back.EndDate), " 23:59:59' or 单据.预约入厂时间 is null)"};
                strWhere = string.Concat(BookingDate);
            }
            if (!string.IsNullOrEmpty(back.PTypeID))
            {
                strWhere = strWhere + GetInWhere("单据.销售产品分类Uid", back.PTypeID);
            }

            // isPack stays empty unless the address name is exactly 门店地址. It fills the <> '{2}'
            // test below, where isnull turns a null packing flag into an empty string before the
            // comparison.
            if (back.OurAddressName == "门店地址")
            {
                isPack = "false";
            }
            #endregion

            #region M2 权限条件
            // These three permission fragments, for units, warehouses and staff, are appended at
            // the end of the query through {3}, {4} and {5}.
            strRole = strRole + GetRightWhere(back.DbName, "单位", "单位UID", back.LoginID);
            strRole2 = strRole2 + GetRightWhere(back.DbName, "库房", "库房UID", back.LoginID);
            strRole3 = strRole3 + GetRightWhere(back.DbName, "职员", "职员UID", back.LoginID);
            #endregion

            #region M3 查询
            // {0} is the escaped warehouse Uid and {1} holds the date and category filters built
            // above. The result is always the first table of the DataSet.
            string sqlFormat = "select 单据.* from 单据 where 单据.出厂方库房Uid='{0}'{1} and isnull(单据.是否包装,'') <> '{2}'{3}{4}{5}";
            object[] args = new object[6];
            args[0] = EscapeSqlText(back.OurAddressID);
            args[1] = strWhere;
            args[2] = isPack;
            args[3] = strRole;
            args[4] = strRole2;
            args[5] = strRole3;
            string sql = string.Format(sqlFormat, args);
            return SQLiteHelper.ExecuteDataset(Common.ConnectionString(back.DbName), sql).Tables[0];
            #endregion
        }
    }
}
