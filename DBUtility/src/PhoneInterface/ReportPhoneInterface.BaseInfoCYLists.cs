/*
 * Produces the suggestion lists of the 天波 mode. Each method queries one table of the company
 * database named by DbName and returns rows shaped as a Title, a Remarks prompt and two further
 * columns. They share one convention for strWhere: text that trims to a single character, such as
 * "1", means no filter and selects a default condition, while longer text is prefixed with " and "
 * and appended to the query. Several methods return empty tables and run no query.
 * GetGoodsstocksCYList first runs the stock sync statement and only then reads the list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 天波模式
    /// </summary>
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        ///  <summary>
        /// 往来单位收加入车点列表
        /// </summary>
        /// <param name="strWhere">请至少添加 "1" 传入，否则视为不传入</param>
        public override DataTable GetIncomeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string strCondition = string.Empty;
            // Example: " 1 " trims to "1", so the default applies. "FNumber='01'" instead becomes
            // " and FNumber='01'" followed by a resource suffix.
            if (strWhere.Trim().Length != 1)
            {
                strWhere = " and " + strWhere + StringResources.GetString(28787);
            }
            else
            { strWhere = " and FBrevity like '[" + System.Convert.ToChar(65).ToString().ToLower() + "-" + System.Convert.ToChar(90).ToString().ToLower() + "]%'"; }//默认

            // Collects the names of the matching companies into one prompt string. STUFF removes
            // the first separator that FOR XML PATH leaves in front of the list.
            strCondition = " Select '天波版本:您是否要添加以下往来：'+ "
                + " Stuff((Select '、'+FName from ICCompany where FStatus!='1' and FName is not null and FBrevity !='undefined' and FBrevity !='' and FBrevity !='0' and FComCatFlag LIKE '%B%' "
                + " for xml path('')),1,1,'') + '吗'  as ReName  ";
            dt = DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
            // The default list holds the first five matching companies, excluding three fixed
            // numbers. The branch below can replace it with a name-based filter.
            strCondition = " select TOP 5 '往来:'+FNumber+''+FName+'' as Title,'天波版本,您是否添加以下往来吗:['+FNumber+']'+FName as Remarks,'','' from ICCompany where FStatus!='1' and FBrevity !='undefined' and FBrevity !='' and FBrevity !='0' and FComCatFlag LIKE '%B%' and FName is not null and FNumber not in ('238','239','17720') ";
            // When there are more than six rows, the first cell of the first row chooses which
            // character the company name must contain. It also chooses whether FNumber or FAccCode
            // is shown as the code.
            if (dt.Rows.Count > 6)
            {
                string sc = dt.Rows[0][0].ToString();
                if (sc == "饭" || sc == "楼")
                { strCondition = " select TOP 5 '往来:'+FNumber+''+FName+'' as Title,'天波版本,您是否添加以下往来吗:['+FNumber+']'+FName as Remarks,'','' from ICCompany where FStatus!='1' and FBrevity !='undefined' and FBrevity !='' and FBrevity !='0' and FComCatFlag LIKE '%B%' and FName is not null and FName like '%饭%' or FName like '%楼%' ";
                }
                else if (sc == "屋" || sc == StringResources.GetString(1604154))
                { strCondition = " select TOP 5 '往来:'+FAccCode+''+FName+'' as Title,'天波版本,您是否添加以下往来吗:['+FAccCode+']'+FName as Remarks,'','' from ICCompany where FStatus!='1' and FBrevity !='undefined' and FBrevity !='' and FBrevity !='0' and FComCatFlag LIKE '%B%' and FName is not null and FName like '%屋%' "; }
                else if (sc == "电")
                { strCondition = " select TOP 5 '往来:'+FNumber+''+FName+'' as Title,'天波版本,您是否添加以下往来吗:['+FNumber+']'+FName as Remarks,'','' from ICCompany where FStatus!='1' and FBrevity !='undefined' and FBrevity !='' and FBrevity !='0' and FComCatFlag LIKE '%B%' and FName is not null and FName like '%电%' "; }
                else
                { strCondition = " select TOP 5 '往来:'+FAccCode+''+FName+'' as Title,'天波版本,您是否添加以下往来吗:['+FAccCode+']'+FName as Remarks,'','' from ICCompany where FStatus!='1' and FBrevity !='undefined' and FBrevity !='' and FBrevity !='0' and FComCatFlag LIKE '%B%' and FName is not null and FName like '%面%' "; }
            }
            // strWhere is appended after whichever list query was chosen, so it must start with "
            // and " or be the default.
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition + strWhere).Tables[0];
        }
        /// <summary>
        /// 商品加入车点列表
        /// </summary>
        /// <param name="strWhere">添加条件语句查询商品(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length != 1)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                // A single-character strWhere means no extra filter here.
                strWhere = " ";
            }
            string strCondition = " select '添加商品:'+'['+ t1.FNumber +']'+t1.FName+'' as Title,'是否添加以下商品:['+ t1.FNumber +']'+t1.FName+'' as Remarks,'','' from icitem t1 where t1.FDeleted=0 " + strWhere;
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }
        /// <summary>
        /// 商品加入车点列表
        /// </summary>
        /// <param name="strWhere">添加条件语句查询商品(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            // Calls the overload without an index, so no row numbering or paging wrapper is added.
            return this.GetPTypeUnitCYList(DbName, strWhere, null);
        }

        /// <summary>
        /// 天波版模式查询商品seelctd商品
        /// </summary>
        /// <param name="index">从第几行开始,第一行为0</param>
        public DataTable GetPTypeUnitCYList(string DbName, string strWhere, int? index)
        {
            string packagingLimit = string.Empty;
            string orderbyDirection = "order by (select 0)";
            string strWhereDb = string.Empty;
            string ps = string.Empty;
            // ps keeps the prefixed filter for the paging wrapper. A single-character strWhere is
            // left as given, and ps stays empty.
            if (strWhere.Trim().Length != 1)
            {
                strWhere = " and " + strWhere;
                ps = strWhere;
            }
            // With an index, each row gets a row_number in no particular order (order by select
            // 0). The wrapper is built around index times 50; for example, index 2 gives 100.
            if (index != null)
            {
                packagingLimit = ",row_number() over(" + orderbyDirection + " ) row_index";
                var _index = index * 50;
                strWhereDb = string.Concat(new string[] { StringResources.GetString(4260361), _index.ToString(), StringResources.GetString(4271978), ps, StringResources.GetString(4260769) });
            }

            string strCondition = string.Concat(new string[] { StringResources.GetString(217062), packagingLimit, StringResources.GetString(5788907), strWhere, strWhereDb });
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }

        /// <summary>
        /// 商品加入车点列表(根据条码查询)
        /// </summary>
        /// <param name="strWhere">添加条件语句查询商品(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length != 1)
            {
                // The deleted-row filter is added only when a real strWhere is given. A
                // single-character value is passed through as given.
                strWhere = " and " + strWhere + " and t1.FDeleted=0";
            }
            string strCondition = StringResources.GetString(5789633) + strWhere + StringResources.GetString(5790183);
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }

        /// <summary>
        /// 往来单位加入车点列表
        /// </summary>
        /// <param name="strWhere">(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length != 1)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                // The defaults differ by table: FStatus=0 here, FDeleted=0 for staff and stock,
                // and FFlag=0 for departments.
                strWhere = " and FStatus=0";
            }
            string strCondition = " Select '添加:'+FName+'' as Title,'是否添加以下往来:'+FNumber+'['+FName+']' as Remarks,'','' from ICCompany where FComCatFlag like '%B%' " + strWhere;
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }

        /// <summary>
        /// 往来单位加入车点列表(按欠款查询)
        /// </summary>
        /// <param name="strWhere">(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public override DataTable GetBType_Credit(string DbName, string strWhere)
        {
            // Returns a table with no columns or rows, and no query runs.
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 员工加入车点列表
        /// </summary>
        /// <param name="strWhere">(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length != 1)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " and FDeleted=0";
            }
            string strCondition = " select '添加:'+t2.FName+'' as Title,'是否添加以下往来:'+t1.FNumber+'['+ t1.FName+']' as Remarks,'','' from ICStaff  t1 left join ICCompany  t2 on t2.FComID=t1.FCompanyID where t1.FDeleted=0 " + strWhere;
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }

        /// <summary>
        /// 仓库加入车点列表
        /// </summary>
        /// <param name="strWhere">(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length != 1)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " and FDeleted=0";
            }
            string strCondition = " select '添加仓库:'+FName+'' as Title,'是否添加以下数据:['+ FNumber +']'+FName as Remarks,'',FName from ICStock where FDeleted=0 " + strWhere;
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }

        /// <summary>
        /// 部门加入车点列表
        /// </summary>
        /// <param name="strWhere">(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length != 1)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " and FFlag=0";
            }
            string strCondition = " select '添加部门:'+FName+'' as Title,'是否添加以下数据:['+ FNumber +']'+FName as Remarks,'','' from t_Department where Fflag=0 " + strWhere;
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }

        /// <summary>
        /// 库存同步
        /// </summary>
        public void GoodsStocksCY(string DbName)
        {
            // All three format arguments are null, and string.Format renders null as empty text,
            // so every placeholder in the statement is blanked.
            string strCondition = string.Format(StringResources.GetString(5794499), new object[3]);
            int res = DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DbName), strCondition);
        }

        /// <summary>
        /// 商品库存加入车点列表
        /// </summary>
        /// <param name="strWhere">(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            // The sync runs before the read so that the list reflects it.
            this.GoodsStocksCY(DbName);
            string strCondition = StringResources.GetString(5799549);
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }

        /// <summary>
        /// 洗衣评论查看
        /// </summary>
        /// <param name="strWhere">(请至少添加  " 1 " 传入，否则视为不传入)</param>
        public DataTable GetBelrator_CommentCYList(string DbName, string strWhere)
        {
            // The fixed statement runs as is, and strWhere does not reach it.
            string strCondition = StringResources.GetString(5800759);
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }
        public DataTable GetWorkShopCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length == 1)
            {
                strWhere = " and FStatus=0 ";
            }
            string strCondition = StringResources.GetString(5801704);
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }
        /// <summary>
        /// 货位列表
        /// </summary>
        public override DataTable GetCargoInfoCYList(string DbName, string strWhere)
        {
            return new DataTable();
        }

        /// <summary>
        /// 品牌列表
        /// </summary>
        public override DataTable GetBrandInfoCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length != 1)
            {
                // A real strWhere is wrapped with trailing text that converts FBrandID. The
                // default limits the list to items whose f_101 field in t_Item_3003 is filled in.
                strWhere = "and " + strWhere + ": '+convert(varchar(100),FBrandID)+ '";
            }
            else
            { strWhere = " and FItemID in (select fitemid from t_Item_3003 where f_101!='undefined' and f_101!='')"; }//默认

            string strCondition = StringResources.GetString(5802050) + strWhere;
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strCondition).Tables[0];
        }
        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            return new DataTable();
        }
    }
}
