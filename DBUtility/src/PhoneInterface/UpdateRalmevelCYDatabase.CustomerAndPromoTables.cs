/*
 * Reads customer, promotion, sales-item, signature, image-type, bill-index and user tables from a
 * SQLite database for the phone interface. Each static method builds one SELECT string and
 * resolves a connection string from DbName through
 * CommonFileds.getDataConnection().ConnectionString. It returns the rows as a DataTable via
 * SqliteHelper.ExecuteDataTable. The methods share no fields, so they can be called in any order.
 * XW is either a SQL condition appended after fixed filters, a single code value that is quoted
 * into a literal, or ignored, depending on the method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using DBUtility;
using System.Web.Configuration;

namespace DBUtility.PhoneInterface
{
    #region 数据访问


    /// <summary>
    /// 数据访问类:
    /// </summary>
    public partial class UpdateRalmevelCYDatabase {
        #region 客户信息表操作

        /// <summary>
        /// 右表面客户加载
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_BtypeCusLodeCYH(string DbName, string XW) {
            // An empty or null XW returns only rows with Enable 'Y' and Status 'Y'. Otherwise XW
            // is ANDed after those two filters, so XW "[BCode]='C01'" yields " WHERE [Enable]='Y'
            // And [Status]='Y' And [BCode]='C01' ". XW must therefore be a valid SQL condition
            // over B_Customer columns.
            XW = string.IsNullOrEmpty(XW) ? " WHERE [Enable]='Y' And [Status]='Y'" : " WHERE [Enable]='Y' And [Status]='Y' And " + XW + " ";
            string sqlstring = @"Select [UID],[Bill],[Time_IDX],[Maker],[Code],[Dtype],[Enable],[CreateBy],[CreateDate],[UpdateBy],[UpdateDate],[Remark],[Status],[PIN],[BCode],[CompName],[Address],[linkman],[Tel]" +
                                        " From B_Customer " + XW + " Order by [Time_IDX] Desc";
            // The connection string is resolved from DbName on every call, and this call passes no
            // parameters.
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 左表面客户加载
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_CustomerUnionTypeCYH(string DbName, string XW) {
            // XW is not used here. Every CustomerUnionType row is returned with only RUID, RName
            // and ParentId.
            string sqlstring = @"Select [RUID],[RName],[ParentId] From CustomerUnionType";
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 客户信用额度
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_BTypeCreditCYH(string DbName, string XW) {
            // XW is not used here. The whole B_TypeCredit table is returned unfiltered.
            string sqlstring = @"Select [BillNumber],[DJNumber],[CName],[BCode],[Credit],[Balance],[ClCredit],[ClBalance],[ClLXBalance],[OrderBalance],[SaleBalance],[WareBalance],[Remark] From B_TypeCredit";
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 客户行业分类
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_IndustryTypeCYH(string DbName, string XW) {
            // Unlike the customer query, no Enable filter is added. An empty XW returns every
            // industry row; otherwise XW alone becomes the WHERE clause.
            XW = string.IsNullOrEmpty(XW) ? "" : " WHERE " + XW;
            string sqlstring = @"Select [IID],[IndustryID],[IndustryName],[FloorNumber],[FloorValue],[IndustrySort],[IndustryEnable],[CreateBy],[CreateDate],[UpdateBy],[UpdateDate],[Remark] From IndustryType " + XW;
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 沟通原因
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_MyCustomerCommunicateCYH(string DbName, string XW) {
            // XW is not used here. Every MyCustomerCommunicate row is returned in no set order.
            string sqlstring = @"Select [CommunicateID],[CommunicateName],[Sort],[CommunicateEnable],[CreateBy],[CreateDate],[UpdateBy],[UpdateDate],[Remark] From MyCustomerCommunicate";
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        #endregion

        #region 直销下单促销规则

        /// <summary>
        /// B_Promo-直销下单促销规则
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_PromoRuleCYH(string DbName, string XW) {
            // With an empty XW, both the Status filter and the ordering are dropped, so all
            // B_Promo rows come back unsorted. A non-empty XW adds [Status]='Y' and orders by
            // FilerNo ascending, then Unid descending.
            XW = string.IsNullOrEmpty(XW) ? "" : " WHERE [Status]='Y' And " + XW + " Order By [FilerNo],[Unid] Desc ";
            // TempDouble0 and TempDouble1 pass through STR(...,18,4) and are aliased back to their
            // own names. Callers therefore read them under the usual column names but as formatted
            // values.
            string sqlstring = @"Select [Unid],[Bill],[Remark],[FilerNo],[Status],[MakeTime],[MakeMan],[Checker],[CheckTime],[BeginDate],[EndDate],[Ifzhq],[RuleMode],[PromoQty],[PromoCash],[PromoMode],[PromoPoint],[PromoMaxQty],[PromoMaxCash]," +
                                        "[PromoWay],[PromoWayType],[PromoWayQty],[PromoWayCash],STR([TempDouble0],18,4) as TempDouble0,STR([TempDouble1],18,4) as TempDouble1,[TempInt0],[TempInt1],[TempString0],[TempString1],[FavourabType],[FavourabPrec],[FavourabTotal]," +
                                        " Enable,CreateBy, CreateDate, UpdateBy, UpdateDate From B_Promo " + XW;
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 促销规则执行内容-清单
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_PromoRule_listCYH(string DbName, string XW) {
            // An empty XW adds no WHERE, so detail rows of every Status are returned. A non-empty
            // XW adds [Status]='Y' before the caller's condition.
            XW = string.IsNullOrEmpty(XW) ? "" : " WHERE [Status]='Y' And " + XW + " ";
            // Four detail tables are stacked into one shape (Unid, Bill, Sec, Status, ICode,
            // Stype, StockOut) by aliasing their differing columns. Gift rows from B_PromoEtype
            // get the constant Stype 'AG' and GiftNumber as StockOut. Wrapping the union as T lets
            // the single XW filter apply to all four sources at once, and UNION ALL keeps
            // duplicate rows.
            string sqlstring = @"Select * From (Select Unid,Bill,Sec,Status,ICode,Stype,StockOut From B_PromoStock " + //[限制商品-库存清单][(1-限制、2-不限制)]
                               " UNION ALL " +
                               @"Select Unid,Bill,Sec,Status,BCode as ICode,Ptype as Stype,StockP1 as StockOut From B_PromoBtype " + //[让利会员-折扣对应会员清单]
                               " UNION ALL " +
                               @"Select Unid,Bill,Sec,Status,ICode,Ptype as Stype,StockP1 as StockOut From B_PromoPtype " + //[商品分类-折扣清单]
                               " UNION ALL " +
                               @"Select Unid,Bill,Sec,Status,ICode,'AG' as Stype,GiftNumber as StockOut From B_PromoEtype) T " + XW; //[赠品内容]
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 仓位商品分类折扣
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_PromoPtypeCYH(string DbName, string XW) {
            // Same XW rule as the other promo detail readers: an empty XW means no filter at all.
            XW = string.IsNullOrEmpty(XW) ? "" : " WHERE [Status]='Y' And " + XW + " ";
            // The column mapping differs from the union query above: here ICode is returned as
            // Stype and Pcode as ICode. A caller switching between the two readers must allow for
            // this.
            string sqlstring = @"Select Unid,Bill,Sec,Status,ICode as Stype,Pcode as ICode,Stockp1 as StockOut From B_PromoPtype " + XW;
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 仓位赠送商品分类表
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_PromoEtypeCYH(string DbName, string XW) {
            XW = string.IsNullOrEmpty(XW) ? "" : " WHERE [Status]='Y' And " + XW + " ";
            // Like the Ptype reader, this returns ICode as Stype and PCode as ICode. The union
            // query instead keeps ICode and fixes Stype to 'AG'.
            string sqlstring = @"Select Unid,Bill,Sec,Status,ICode as Stype,PCode as ICode,GiftNumber as StockOut From B_PromoEtype " + XW;
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 下单促销-限制仓位表
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_PromoStockCYH(string DbName, string XW) {
            XW = string.IsNullOrEmpty(XW) ? "" : " WHERE [Status]='Y' And " + XW + " ";
            // B_PromoStock already has the shared column names, so nothing is aliased.
            string sqlstring = @"Select Unid,Bill,Sec,Status,ICode,Stype,StockOut From B_PromoStock " + XW;
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// B_PromoBtype-让利会员表
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_PromoBtypeCYH(string DbName, string XW) {
            XW = string.IsNullOrEmpty(XW) ? "" : " WHERE [Status]='Y' And " + XW + " ";
            // Ptype, BCode and StockP1 are aliased to Stype, ICode and StockOut, matching the
            // B_PromoBtype branch of the union query.
            string sqlstring = @"Select Unid,Bill,[Sec],[Status],[Ptype] as Stype,[BCode] as ICode,[StockP1] as StockOut From B_PromoBtype " + XW;
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        #endregion

        #region 仓位开单表

        /// <summary>
        /// 仓位开单项目表
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_BillSaleItemCYH(string DbName, string XW) {
            // The ItemDate range conditions on @BeginDate1 and @EndDate1 are added only when XW is
            // non-empty. An empty XW leaves only the EnterType filter.
            XW = string.IsNullOrEmpty(XW) ? "" : " And [ItemDate]>=@BeginDate1 And [ItemDate]<=@EndDate1 And " + XW + " ";
            // Items are selected through their Bill being in a B_BillSale subquery. Headers
            // qualify when EnterType is NULL or one of S, T and BT. XW and the date conditions sit
            // inside that subquery, so unqualified names in them resolve against B_BillSale first.
            string sqlstring = @"Select [Bill],[Sec],[ItemDate],[BCode],[ICode],[Qty],[Cash],[Memo],[BatchNo],[FavourPrec],[Price],[PriceCost],[CusTotal],[Total] From B_BillSaleItem" +
                               " Where Bill in(Select Bill From B_BillSale Where (EnterType is NULL or EnterType in('S','T','BT')) " + XW + ") ";
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 单据签名方式
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_SignTypeCYH(string DbName, string XW) {
            // XW is not used here. Every H_SignType row is returned, enabled or not.
            string sqlstring = @"Select [TID],[Code],[Remark],[CreateBy],[CreateDate],[UpdateBy],[UpdateDate],[Enable] From H_SignType";
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// 照片识别类型
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_ImageTypeCYH(string DbName, string XW) {
            // Enabled rows only. A non-empty XW is ANDed after [Enable]='Y'.
            XW = string.IsNullOrEmpty(XW) ? " WHERE [Enable]='Y'" : " WHERE [Enable]='Y' And " + XW + " ";
            string sqlstring = @"Select [TID],[Name],[Remark],[CreateBy],[CreateDate],[UpdateBy],[UpdateDate],[Enable] From H_ImageType" + XW;
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        #endregion

        #region 系统控制表

        /// <summary>
        /// B_Billindex表编码控制表
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_HttpBillindexCYH(string DbName, string XW) {
            // Here XW is a ModelCode value, not a condition. Single quotes are doubled, so O'X
            // becomes 'O''X' inside the literal. An empty XW returns every B_Billindex row.
            XW = string.IsNullOrEmpty(XW) ? "" : " WHERE ModelCode='" + XW.Replace("'", "''") + "' ";
            string sqlstring = @"Select [Unid],[ModelCode],[Pre],[Flen],[ABB0],[ABB1],[ABB2],[ABB3],[ABB4] From B_Billindex " + XW;
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        /// <summary>
        /// B_Billindex表编码清单控制表
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_HttpBillindex_listCYH(string DbName, string XW) {
            // XW is again a ModelCode value. An empty XW lists every code, grouped but unordered;
            // a value narrows the list to that code and adds ordering. Grouping collapses
            // duplicate ModelCode/ModelName pairs into one row each.
            XW = string.IsNullOrEmpty(XW) ? " Group by [ModelCode],[ModelName]" : " And [ModelCode]='" + XW.Replace("'", "''") + "' Group by [ModelCode],[ModelName] Order By [ModelCode] ";
            // Nvl maps a NULL ModelUseMode to '' before the comparison. Rows with no ModelUseMode
            // are therefore kept, and only rows with '2' are excluded.
            string sqlstring = @"Select [ModelCode],[ModelName] From B_Billindex Where Nvl(ModelUseMode,'')<>'2' " + XW; //不是仓位使用的单号--2-仓位
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        #region 用户表

        /// <summary>
        /// sys_pdauser表-2017-08-24
        /// </summary>
        /// <param name="DbName">连接字符</param>
        /// <param name="XW">条件</param>
        /// <returns>返回表</returns>
        public static DataTable SqliteBelrator_UserCYH(string DbName, string XW) {
            // XW is a BCode value with single quotes doubled. An empty XW does not return all
            // users; it still filters, matching only rows whose BCode is empty.
            XW = string.IsNullOrEmpty(XW) ? " Where [BCode]='' " : " Where [BCode]='" + XW.Replace("'", "''") + "' ";
            // A NULL ClientType is returned as 0, so callers always get a value in that column.
            string sqlstring = @"Select [IDX],[Bill],[Time_IDX],[Maker],[BCode],[PowerName],Nvl(ClientType,0) as ClientType,[HttpUrl],[Host],[IsBkgl],[OutTime_Time],[sBinCode],[IPAddress],[AppyFlag],[Flag],[ShowCostGrid],[ActiveDirectory],[Settlement],[LoginBillType],[Enable],[CreateBy],[CreateDate],[UpdateBy],[UpdateDate],[Remark] From SYS_PDAUser" + XW;
            return SqliteHelper.ExecuteDataTable(CommonFileds.getDataConnection().ConnectionString(DbName), sqlstring);
        }

        #endregion

        #endregion
    }
    #endregion
}
