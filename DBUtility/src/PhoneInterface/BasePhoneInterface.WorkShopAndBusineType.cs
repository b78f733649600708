/*
 * Builds and runs SQL queries against the database named by the request's DBNAME and returns the
 * first result table. GetWorkShopList lists workshops that are not repealed and match a name
 * pattern, then narrows them by the caller's UserType. GetBillHeadBusineTypeList reads
 * business-type rows from a bill view, optionally filtered by workshop name and ID. Both methods
 * add AND-clauses to a where string that string.Format places into the query, and pass request
 * values only as SqlParameters.
 */
using Model.JsonClass;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary> 
        /// 获取用户车队列表
        /// </summary>
        /// <param name="Model">参数前提</param>
        /// <returns>返回用户车队列表</returns>
        public DataTable GetWorkShopList(GetWorkShopList Model)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@WorkShopName", "%" + Model.WorkShopName + "%"),
                new SqlParameter("@WorkShopIDs", Model.WorkShopIDs),
                new SqlParameter("@UserID", Model.UserID),
            };

            string sqlWhere = "";
            // An empty or null WorkShopIDs becomes "0", which the regional branch below reads as
            // "filter by the caller's own @UserID".
            if (string.IsNullOrEmpty(Model.WorkShopIDs))
            {
                Model.WorkShopIDs = "0";
            }

            //区域管理员
            if (Model.UserType == "RegionalManage")
            {
                if (Model.WorkShopIDs == "0")
                {
                    sqlWhere += " AND WorkShopID IN(SELECT LinkProductsManageId FROM RegionalOrganization_CarOrganization WHERE RegionalOrganizationId=@UserID) ";
                }
                else
                {
                    //多个ids
                    string[] strtr = Model.WorkShopIDs.Split(',');
                    string idList = "";
                    // Each comma-separated ID gets its own parameter, and the array grows by one
                    // per ID, e.g. "5,7" adds @WorkShopID0=5 and @WorkShopID1=7, giving idList
                    // "@WorkShopID0,@WorkShopID1".
                    for (int i = 0; i < strtr.Length; i++)
                    {
                        Array.Resize(ref parameters, parameters.Length + 1);
                        parameters[parameters.Length - 1] = new SqlParameter("@WorkShopID" + i, strtr[i]);
                        idList += (i == 0 ? "" : ",") + "@WorkShopID" + i;
                    }
                    sqlWhere += " AND WorkShopID IN(SELECT LinkProductsManageId FROM RegionalOrganization_CarOrganization WHERE RegionalOrganizationId IN (" + idList + ")) ";
                }
            }
            else if (Model.UserType == "LoadingCarManage")
            {
                // If IsMaster is anything other than "1", no extra filter is added, so every
                // matching workshop is returned.
                if (Model.IsMaster == "1")
                {
                    sqlWhere += @" AND ID IN (SELECT RegionalOrganizationId FROM RegionalOrganization_CarManage WHERE LinkProductsManageId IN
(SELECT ID FROM CarManage WHERE ParentIdentific IN
(SELECT IDENTIFIC FROM LoadingCarManage WHERE ID=@UserID))) ";
                }
            }
            else if (Model.UserType == "CloudManage")
            {
                sqlWhere += " AND DE_ID=@UserID ";
            }

            // With an empty WorkShopName the pattern is "%%", which matches every non-null name.
            // User types other than the three above get no extra clause.
            string sqlText = string.Format(@"SELECT ID,WorkShopName
FROM WorkShopManage WHERE DE_REPEALED=0 AND WorkShopName LIKE @WorkShopName {0} ORDER BY WorkShopName", sqlWhere);
            DataTable dt = DbHelperFactory.Create().GetDbHelper(Model.DBNAME).GetDataContent(sqlText, parameters).Tables[0];
            return dt;
        }
        /// <summary> 
        /// 获取单据统计报表-业务类型统计单表
        /// </summary>
        /// <param name="Model">参数前提</param>
        /// <returns>返回业务类型列表</returns>
        public DataTable GetBillHeadBusineTypeList(GetBillHeadBusineTypeList Model)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@WorkShopName", "%" + Model.WorkShopName + "%"),
                new SqlParameter("@WorkShopID",Model.WorkShopID),
            };
            // These two flags always apply, whatever the optional filters below.
            string sqlWhere = " AND NoSubBill=0 AND IsExamineTable=0 "; //后摘单
            if (!string.IsNullOrEmpty(Model.WorkShopName))
            {
                sqlWhere += " AND WorkShopName LIKE @WorkShopName ";
            }
            if (!string.IsNullOrEmpty(Model.WorkShopID))
            {
                sqlWhere += " AND WorkShopID=@WorkShopID ";
            }

            // "WHERE 1=1" lets every appended clause start with AND, even when no optional filter
            // is present.
            string sqlText = string.Format(@"SELECT Number,BusinessTypeName,BusinessTypeIdentific
 FROM BILLHEADBUSINETYPEVIEW WHERE 1=1 {0}", sqlWhere);
            DataTable dt = DbHelperFactory.Create().GetDbHelper(Model.DBNAME).GetDataContent(sqlText, parameters).Tables[0];
            return dt;
        }
    }
}
