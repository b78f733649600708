/*
 * Builds SQL text for a map view of dispatch bills, and runs small lookups that go from a bill
 * type to its fields and that list settlement methods. GetSearchMapPointBody picks three source
 * names from the dispatch bill type. It adds filters through the caller's ref strings and fills a
 * stored template, returning the SQL text without running it. GetAllGraspFieldByBillType relies on
 * the bill-type-to-id mapping that GetBillTypeID provides through CommDB.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Text;
using DBUtility;
using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using log4net;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 呼运车辆
        /// <summary>
        /// strWhere is appended to, so any filter the caller passed in is kept in front. strWhere2
        /// is only replaced, and only when GoodsNameRef is set. clbs is changed in place: LodeID,
        /// CarLoadCode and Option8 leave holding quoted lists.
        /// </summary>
        public string GetSearchMapPointBody(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref string strWhere, ref string strWhere2, string DBName)
        {
            string VehicleBill = "";
            string DriverBill = "";
            string DispatchBill = "";
            string BgColorAndPointID = "";
            string strSql = "";
            // The lookup runs on every call, but its row count is read only in the final else
            // branch.
            DataTable isUseMany = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(220816)).Tables[IntConstants.Get(247120)];
            // The first two types share the same three source names and differ only in the filter
            // they add. Any other value, null included, takes the else branch.
            if (DispatchBillType == StringResources.GetString(209635))
            {
                DispatchBill = StringResources.GetString(24345);
                VehicleBill = StringResources.GetString(209543);
                DriverBill = StringResources.GetString(209560);
                strWhere += StringResources.GetString(1046169);
            }

            else if (DispatchBillType == StringResources.GetString(209579))
            {

                DispatchBill = StringResources.GetString(24345);
                VehicleBill = StringResources.GetString(209543);
                DriverBill = StringResources.GetString(209560);
                strWhere += StringResources.GetString(1046250);

            }
            else
            {
                DispatchBill = StringResources.GetString(24413);
                VehicleBill = StringResources.GetString(209687);
                DriverBill = StringResources.GetString(209706);
                strWhere += StringResources.GetString(1035670);
                // The extra filter is added only when the lookup returned more rows than the
                // constant threshold.
                if (isUseMany.Rows.Count > IntConstants.Get(247124))
                {
                    strWhere += StringResources.GetString(1035721);
                }
            }

            // When a display-field slot is empty, two slots chosen by constant indexes get default
            // texts, so the template never receives empty field names for them.
            string[] clss = this.GetDisplayFields(DBName);
            if (string.IsNullOrEmpty(clss[IntConstants.Get(247128)]))
            {
                clss[IntConstants.Get(247132)] = StringResources.GetString(139517);
                clss[IntConstants.Get(247136)] = StringResources.GetString(1036290);
            }
            if (string.IsNullOrEmpty(clss[IntConstants.Get(247140)]))
            {
                clss[IntConstants.Get(247144)] = StringResources.GetString(139517);
                clss[IntConstants.Get(247148)] = StringResources.GetString(1036290);
            }

            // Both values must be present; each has its single quotes doubled before being spliced
            // into the filter.
            if (!string.IsNullOrEmpty(clbs.GoodsTypeRef) && !string.IsNullOrEmpty(clbs.QueryEndDate))
            {
                strWhere = strWhere + StringResources.GetString(504086) + clbs.GoodsTypeRef.Replace("'", "''") + StringResources.GetString(160466) + clbs.QueryEndDate.Replace("'", "''") + StringResources.GetString(18361);
            }

            if (!string.IsNullOrEmpty(clbs.LodeID))
            {
                // The id text is split on one separator char and rejoined with the resource
                // separator, then wrapped at both ends. For two ids A and B the result is prefix,
                // A, separator, B, suffix, ready for a list filter.
                clbs.LodeID = StringResources.GetString(18361) + string.Join(StringResources.GetString(64599), clbs.LodeID.Replace("'", "''").Split(new char[] { (char)IntConstants.Get(247200) }).ToArray()) + StringResources.GetString(18361);
                strWhere = strWhere + StringResources.GetString(1035225) + clbs.LodeID + StringResources.GetString(23163);
            }

            //处理地图数据
            if (!string.IsNullOrEmpty(clbs.GoodsNameRef))
            {
                // Option8 receives the quoted list built the same way as LodeID. strWhere2 is
                // built from GoodsNameRef itself and overwrites any earlier value.
                clbs.Option8 = StringResources.GetString(18361) + string.Join(StringResources.GetString(64599), clbs.GoodsNameRef.Replace("'", "''").Split(new char[] { (char)IntConstants.Get(247216) }).ToArray()) + StringResources.GetString(18361);
                strWhere2 = StringResources.GetString(1046331) + clbs.GoodsNameRef + StringResources.GetString(23163);
            }

            if (!string.IsNullOrEmpty(clbs.CarLoadCode))
            {
                clbs.CarLoadCode = StringResources.GetString(18361) + string.Join(StringResources.GetString(64599), clbs.CarLoadCode.Replace("'", "''").Split(new char[] { (char)IntConstants.Get(247232) }).ToArray()) + StringResources.GetString(18361);
                strWhere = strWhere + StringResources.GetString(1035424) + clbs.CarLoadCode + StringResources.GetString(23163);
            }

            // Only three status values set the colour and point text, and each uses DispatchBill.
            // Any other status leaves it empty, and the template gets an empty argument.
            if (!string.IsNullOrEmpty(clbs.BillStatus))
            {
                if (clbs.BillStatus == StringResources.GetString(22585))
                {
                    BgColorAndPointID = BgColorAndPointID + StringResources.GetString(1035756) + DispatchBill + StringResources.GetString(1035966);
                }
                else if (clbs.BillStatus == StringResources.GetString(22588))
                {
                    BgColorAndPointID = BgColorAndPointID + StringResources.GetString(1035756) + DispatchBill + StringResources.GetString(1036015);
                }
                else if (clbs.BillStatus == StringResources.GetString(114708))
                {
                    BgColorAndPointID = BgColorAndPointID + StringResources.GetString(1036064) + DispatchBill + StringResources.GetString(222094);
                }
            }

            // The arguments are positional, so their order must match the placeholders in the
            // stored template.
            strSql = CommDB.Format(StringResources.GetString(4188270),
                strWhere,
                VehicleBill,
                clss[IntConstants.Get(247256)],
                clss[IntConstants.Get(247264)],
                clss[IntConstants.Get(247272)],
                clss[IntConstants.Get(247280)],
                BgColorAndPointID,
                DriverBill,
                strWhere2);

            return strSql;
        }
        #endregion

        #region WEB车辆装车清单

        #region 根据单据类型获得要抓取的字段
        public override DataTable GetAllGraspFieldByBillType(string type, string DBName)
        {
            // The id comes back from CommDB for this edition and is appended unquoted to the query
            // prefix.
            string GraspField = CommDB.GetBillTypeID(this, type, DBName);
            string strWhere = "";
            strWhere = StringResources.GetString(4197414) + GraspField;
            return DtHelper.GetWebSQLHelper(DBName).Query(strWhere).Tables[IntConstants.Get(247328)];
        }
        #endregion

        #region 获得单据类型对应的int类型值
        public override string GetBillTypeID(string billType, string DBName)
        {
            string ReStr = "";
            string type = billType;
            // Types are compared in order and the first match wins; an unmatched or null type
            // returns an empty string.
            if (type == StringResources.GetString(24393))
                ReStr = StringResources.GetString(24390);
            else if (type == StringResources.GetString(24437))
                ReStr = StringResources.GetString(24432);
            else if (type == StringResources.GetString(24447))
                ReStr = StringResources.GetString(24444);
            else if (type == StringResources.GetString(24413))
                ReStr = StringResources.GetString(24410);
            else if (type == StringResources.GetString(24345))
                ReStr = StringResources.GetString(24340);
            else if (type == StringResources.GetString(24491))
                ReStr = StringResources.GetString(24484);
            else if (type == StringResources.GetString(24467))
                ReStr = StringResources.GetString(24462);
            return ReStr;
        }

        #endregion

        #region 获取结算方式下拉
        /// <summary>
        /// 获取结算方式下拉
        /// </summary>
        public override DataTable GetAtypeBankList(string DBName)
        {
            // The format arguments are an array of nulls whose length comes from a constant, so
            // every placeholder in the template is filled with empty text.
            string sql = CommDB.Format(StringResources.GetString(4198646), new object[IntConstants.Get(247368)]);
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(247372)];
            return dt;
        }
        #endregion
        #endregion


    }
}
