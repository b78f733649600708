/*
 * Serves three customer-portal operations. Each works against a database chosen from the phone
 * IMEI: a per-customer daily sales detail report, a login check against BUser, and a product's
 * color and size distribution returned as JSON. Most filter values are bound as named
 * SqlParameters; the bill state, template name and rights fragments are spliced into the SQL text.
 * The login and cart methods catch exceptions and report them through ResCode and ResMessage with
 * a logged message. The report method lets exceptions propagate.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility;

using Model;
using Model.JsonClass;
using UserMgtClassModel = Model.UserMgtClassModel;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        #region 客户通 - 商品销售详情报表（方式二）

        /// <summary>
        /// 客户通 - 商品销售详情报表（方式二）
        /// </summary>
        /// <param name="back">报表查询信息</param>
        /// <returns></returns>
        public override DataTable GetBTypeDaySaleDetailReport(GetBTypeDaySaleModel back)
        {
            // Starting with "1=1 " lets every filter be appended as an AND clause. The Unitname
            // clause has no leading space and relies on being first after this trailing space.
            string strWhere = "1=1 ";
            string strBillWhere = "";

            if (!string.IsNullOrEmpty(back.EBillStateID))
            {
                strBillWhere = strBillWhere + " and EBillStateID = @EBillStateID";
            }

            if (!string.IsNullOrEmpty(back.Unitname))
            {
                strWhere = strWhere + "and Unitname = @Unitname";
            }

            // A missing OwnerIID is looked up from the user and written back into the caller's
            // model. This must happen before the OwnerIID filter, which is always added.
            if (string.IsNullOrEmpty(back.OwnerIID))
            {
                string cc = GetOwnerIIDByUser(back.phoneIMEI, back.UserID);
                back.OwnerIID = cc;
            }

            strWhere = strWhere + " and OwnerIID = @OwnerIID";

            if (!string.IsNullOrEmpty(back.VIPPersonIID))
            {
                strWhere = strWhere + " and VIPPersonIID = @VIPPersonIID";
            }

            // These select-list and join fragments are handed to GetReportSql under the
            // BTypeDaySaleDetail report key, in the order shown.
            string strSelect = "SELECT VIPPerson.PCode AS VPCode,VIPPerson.PName AS VPName, ISNULL( Type.PCODE ,'' ) AS TypeCode, ISNULL( Type.pname,'' )AS TypeName,Pinfo.PCode AS PCode, ";
            string strPInfoFields = @"MAX(temp.PName)as PName,MAX( temp.Unit )AS Unit,MAX( temp.UnitIID ) AS UnitIID,SizeGroup.PCode AS SizeGroup,SizeGroup.PName AS SizeGroupName,SizeGroup.FullID AS SizeGroupFullID, ";
            string strJoinPInfo = @"INNER JOIN dbo.PInfo Pinfo ON T.PInfoIID=Pinfo.CodeID ";
            string strJoinTemp = @"INNER JOIN dbo.PInfo temp ON Pinfo.TemplateIID=temp.CodeID ";
            string strJoinVIPPerson = @"INNER JOIN dbo.VIPPerson ON T.VIPPersonIID=VIPPerson.CodeID ";
            string strJoinSizeGroup = @"LEFT JOIN dbo.PInfo SizeGroup WITH(NOLOCK) ON Pinfo.SizeGroupIID=SizeGroup.CodeID ";
            string strJoinType = @"LEFT JOIN dbo.PInfoClass Type WITH(NOLOCK) ON Type.CodeID=VIPPerson.TypeIID LEFT JOIN BUserGroup AS GroupR WITH(noLock) ON VIPPerson.UserGroupIID= GroupR.CodeID ";

            // The rights condition is wrapped in parentheses so that any OR inside it cannot widen
            // the other filters.
            string strRight = GetBTypeRightWhere(back.phoneIMEI);
            if (!string.IsNullOrEmpty(strRight))
            {
                strWhere = strWhere + " AND (" + strRight + ")";
            }

            // Employee is placed between GroupR.RightValue and the owner id text, so it must
            // supply the comparison operator.
            string Employee = GetGroupRightByUser(back.phoneIMEI, "v", "Employee", back.UserID);

            string strSql = GetReportSql("BTypeDaySaleDetail", back.phoneIMEI, strWhere, strBillWhere, strSelect, strPInfoFields, strJoinPInfo, strJoinTemp, strJoinVIPPerson, strJoinSizeGroup, strJoinType);

            // This clause is appended after the generated SQL, so that SQL must end inside a WHERE
            // clause that can take another AND.
            strSql = strSql + string.Format(@" AND (GroupR.RightValue " + Employee + "  CONVERT(varchar(10),VIPPerson.OwnerIID)  )");

            // All four parameters are bound even when their filter is absent. A null value becomes
            // an empty string.
            SqlParameter[] reportParameters = new SqlParameter[]{
                                                     new SqlParameter("@EBillStateID", back.EBillStateID ?? string.Empty),
                                                     new SqlParameter("@Unitname", back.Unitname ?? string.Empty),
                                                     new SqlParameter("@OwnerIID", back.OwnerIID ?? string.Empty),
                                                     new SqlParameter("@VIPPersonIID", back.VIPPersonIID ?? string.Empty)
                                                 };

            // Only the first result table is returned.
            return new DbHelperFactory().GetDbHelper(back.phoneIMEI).Query(strSql, reportParameters).Tables[0];
        }


        #endregion


        #region 客户通 - 登陆功能

        /// <summary>
        /// 客户通 - 登陆功能
        /// </summary>
        /// <param name="Model">登录信息类</param>
        /// <param name="ResCode">响应码</param>
        /// <param name="ResMessage">响应描述</param>
        /// <returns></returns>
        public override DataTable KHTLoginGetInfo(UserMgtClassModel.KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            StringBuilder sbCheckSql = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                string ExpiredDateSql = string.Empty;
                // With upProg set, only the Remarks2 cutoff applies. Otherwise the device UDID
                // must appear between semicolons in Remarks, or Remarks2 must be before the
                // cutoff. For example, Remarks ";A;B;" matches UDID "B" through '%;B;%'.
                if (Model.upProg)
                {
                    ExpiredDateSql = " AND IsNull( Remarks2, '1900-01-01' ) < '2011-12-14' ";
                }
                else
                {
                    ExpiredDateSql = " AND ( Remarks like '%;' + @UDID + ';%' or IsNull( Remarks2, '1900-01-01' ) < '2011-12-14')  ";
                    // When the call is neither a login nor an update, Remarks2 must also equal a
                    // fixed value.
                    if (!Model.IsLogin)
                    {
                        if (!Model.IsUpdate)
                        {
                            ExpiredDateSql = string.Concat(ExpiredDateSql, " AND Remarks2 = '2011-12-12' ");
                        }
                    }
                }
                // The account must match PCode and Password exactly and have an ExpiredDate later
                // than CheckTime.
                sbCheckSql.AppendFormat("select CodeID,ExpiredDate,IsPCode from BUser WITH(NOLOCK) where PCode =@PCode and Password = @Password AND ExpiredDate > @ExpiredDate {0}", ExpiredDateSql);

                using (DbContext context = new DbContext(TableModule.c1010_BUser, Model.phoneIMEI))
                {
                    string strSql = sbCheckSql.ToString();
                    // The values are listed as PCode, Password, CheckTime, phoneUDID. This is the
                    // order in which @PCode, @Password, @ExpiredDate and @UDID first appear in the
                    // query text.
                    StringQuad<string, string, string, string> Parameter = new StringQuad<string, string, string, string>(Model.PCode, Model.Password, Model.CheckTime, Model.phoneUDID);
                    int? iCommandTimeout = null;
                    dt = context.ExecuteDataTable(strSql, Parameter, null, iCommandTimeout, System.Data.CommandType.Text);

                }
                // Any matching row counts as success. The result table is returned in both cases.
                if (dt.Rows.Count > 0)
                {
                    ResCode = Config.RES_CODE_SUCCESS;
                    ResMessage = "";
                }
                else
                {
                    ResCode = Config.RES_CODE_FAIL;
                    // Failures report the super-update message when upProg is set and the
                    // login-failure message otherwise.
                    if (Model.upProg)
                        ResMessage = Config.RES_LOGIN_SUPERUPDATE;
                    else
                        ResMessage = Config.RES_LOGIN_FAILURE;        //返回失败信息
                }
            }
            catch (Exception ex)
            {
                // After an exception, dt is returned as it stood, usually empty, with a generic
                // exception message.
                ResCode = Config.RES_CODE_FAIL;
                ResMessage = Config.RES_PRICE_INQUIRY_EXCEPTION;
                LogHelper.WriteExceptionLog("用户名：" + Model.UserID + " 错误信息：" + ex.Message);            //记录日志
            }
            return dt;
        }
        #endregion

        #region 客户通 异步加载获得颜色尺码分布

        /// <summary>
        /// 客户通 异步加载获得颜色尺码分布
        /// </summary>
        /// <param name="Model">商品信息</param>
        /// <param name="ResCode">响应码</param>
        /// <param name="ResMessage">响应描述</param>
        /// <returns></returns>
        public override DataTable KHTGetShoppingCartPTypeData(KHTGetShoppingCartPTypeDataReqData Model, ref string ResCode, ref string ResMessage)
        {
            // Templet is spliced in as the name of the source used in FROM.
            string Templet = Default_106_1(Model.phoneIMEI);
            DataTable dtCheck = new DataTable();
            try
            {

                StringBuilder sbSql = new StringBuilder();
                string strSqlColor = string.Empty;
                string strSqlWhere = string.Empty;
                string CompleteRangeType = Get_104_19_SetInfo(Model.phoneIMEI);
                string IsDirtyData = Config.RES_CODE_SUCCESS;
                string PCode = Model.PCode;
                // CheckDirtyPinfo may rewrite PCode through ref. The rewritten value is bound as
                // @StockPCode, while @PCode keeps the original Model.PCode.
                CheckDirtyPinfo(Model.phoneIMEI, ref PCode, ref IsDirtyData);
                string strSizeGroupIID = GetSizeGroupIID(Model.phoneIMEI, Model.LinkIID);
                SqlParameter[] mParameter;

                // In Stock mode, rows are limited to products linked to LinkIID through
                // BOrderPackingSeries, and the color and size indexes are read from the view.
                if (Model.LoadType == "Stock")
                {
                    strSqlColor = string.Format(@" ,ISNULL(PColorValueIndex1,0) AS PColorValueIndex ,ISNULL(PSizeValueIndex1,0) AS PSizeValueIndex ,@StockPCode AS [37] ,'{1}' AS IsDirtyData ,'{2}' AS SizeGroupIID ", PCode, IsDirtyData, strSizeGroupIID);
                    strSqlWhere = "WHERE s.CodeID IN(SELECT p.PinfoIID FROM dbo.BOrderPackingSeries P WITH(NOLOCK) WHERE P.LinkType = '单据序列号表' AND P.LinkIID = @LinkIID ) ";
                }
                else
                {
                    // The bill state defaults to "12". For purchase orders it is read from BOrder
                    // instead. A missing bill fails with a state-changed message and returns the
                    // empty lookup table.
                    string sEBillstateID = "12";
                    if (Model.LinkType == "进货订单")
                    {
                        sbSql.Append("select EBillStateid from BOrder WITH(NOLOCK) where BillID = @LinkIID");
                        dtCheck = new DbHelperFactory().GetDbHelper(Model.phoneIMEI).Query(sbSql.ToString(), new SqlParameter[] { new SqlParameter("@LinkIID", Model.LinkIID) }).Tables[0];
                        if (dtCheck.Rows.Count > 0)
                        {
                            sEBillstateID = dtCheck.Rows[0]["EBillstateid"].ToString();
                        }
                        else
                        {
                            ResCode = Config.RES_CODE_FAIL;
                            ResMessage = "单据状态已经改变";
                            return dtCheck;
                        }
                    }
                    strSqlColor = @" ,0 AS PColorValueIndex ,0 AS PSizeValueIndex";
                    // The bill state is spliced into both f035_GetStockCount calls as text, so it
                    // must be numeric. Stock and order counts are joined for the product with code
                    // @PCode.
                    strSqlWhere = "LEFT JOIN f035_GetStockCount (" + sEBillstateID + ",'Stock','300104',1,'2011-12-12',NULL,@PCode) AS Inv ON s.CodeID = Inv.PInfoIID LEFT JOIN f035_GetStockCount (" + sEBillstateID + ",'Order','300104',1,'2011-12-12',NULL,@PCode) AS Ord ON s.CodeID = Ord.PInfoIID WHERE s.PCode = @PCode AND ISNULL(" + sEBillstateID + ",0) >= 0 ";
                    // The builder is cleared here so it holds only the final select. In Stock mode
                    // it is still empty.
                    sbSql.Clear();
                }

                // The arguments are passed as {0} for the WHERE or JOIN text and {1} for the extra
                // columns.
                sbSql.AppendFormat("SELECT PInfoView.*{1} FROM " + Templet + " AS PInfoView WITH ( NOLOCK ) INNER JOIN PInfo AS s WITH ( NOLOCK ) ON PInfoView.[24] = s.CodeID {0}", strSqlWhere, strSqlColor);
                strSqlWhere = sbSql.ToString();
                // FOR JSON PATH makes SQL Server return the JSON text in one column. Long output
                // may be split over several rows, which must be joined in order.
                strSqlWhere = strSqlWhere + string.Format(" for json path,root('root')");

                // All seven parameters are bound in both branches, whether or not the chosen SQL
                // refers to them.
                mParameter = new SqlParameter[]{
                                                     new SqlParameter("@LinkIID", Model.LinkIID),
                                                     new SqlParameter("@PCode", Model.PCode),
                                                     new SqlParameter("@SizeSQL", Model.SizeSQL),
                                                     new SqlParameter("@LinkType", Model.LinkType),
                                                     new SqlParameter("@Optional1", Model.optional1),
                                                     new SqlParameter("@SizeGroupButton", CompleteRangeType),
                                                     new SqlParameter("@StockPCode", PCode ?? string.Empty)
                                                 };

                dtCheck = new DbHelperFactory().GetDbHelper(Model.phoneIMEI).Query(strSqlWhere, mParameter).Tables[0];
                // ResMessage is left unchanged on success.
                ResCode = Config.RES_CODE_SUCCESS;
            }
            catch (Exception ex)
            {
                ResCode = Config.RES_CODE_FAIL;
                ResMessage = Config.RES_PRICE_INQUIRY_EXCEPTION;   //返回异常信息

                LogHelper.WriteExceptionLog("用户名：" + Model.UserID + " 客户通 - 商品搜索 错误信息：" + ex.Message);   //记录日志
            }
            return dtCheck;

        }
        #endregion
    }
}
