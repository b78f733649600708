/*
 * Serves phone-side queries against the sales databases: serial numbers on bill lines, sign-off
 * (签核) work lists for a user, customer GPS points, and an update of a customer's GPS and area.
 * Each method builds SQL text from fixed fragments plus optional filters, binds the caller's
 * values as SqlParameters, and returns the first result table or whether any row changed.
 * BillBodyGetPTypeSerial and UpdateOldBtype use the static DbHelperSQL, while the other three get
 * a helper for the request's Token from DbHelperFactory. Both sign-off methods share one
 * user-visibility rule from LeaderInterface, and both skip the first @OneNum rows of their result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using System.IO;
using log4net;
using Model.JsonClass;
using System.Data.SQLite;
namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {

        /// <summary>
        /// 获取单据商品序列号
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public override DataTable BillBodyGetPTypeSerial(Model.JsonClass.BillBodyGetPTypeSerialObject m)
        {
            // Each filter below is added only when its field is non-blank, and each added clause
            // starts with " and" so they can be chained in any mix. Note the shifted mapping:
            // BillETypeOtherID filters ETypeID, BillETypeOtherID2 filters ETypeIDOther, and so on
            // up to BillETypeOtherID5 on ETypeIDOther4.
            string wherestr = string.Empty;
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (!string.IsNullOrWhiteSpace(m.BillBTypeID)) 
            {
                wherestr = wherestr + " and smm.BTypeID=@BillBTypeID ";
                parameters.Add(new SqlParameter("@BillBTypeID", m.BillBTypeID));
            }
            if (!string.IsNullOrWhiteSpace(m.BillUserID))
            {
                wherestr = wherestr + " and smm.User1ID=@BillUserID ";
                parameters.Add(new SqlParameter("@BillUserID", m.BillUserID));
            }
            if (!string.IsNullOrWhiteSpace(m.BillDepartmentID))
            {
                wherestr = wherestr + " and smm.DepartmentID=@BillDepartmentID ";
                parameters.Add(new SqlParameter("@BillDepartmentID", m.BillDepartmentID));
            }
            if (!string.IsNullOrWhiteSpace(m.BillETypeOtherID))
            {
                wherestr = wherestr + " and smm.ETypeID=@BillETypeOtherID";
                parameters.Add(new SqlParameter("@BillETypeOtherID", m.BillETypeOtherID));
            }
            if (!string.IsNullOrWhiteSpace(m.BillETypeOtherID2))
            {
                wherestr = wherestr + " and smm.ETypeIDOther=@BillETypeOtherID2";
                parameters.Add(new SqlParameter("@BillETypeOtherID2", m.BillETypeOtherID2));
            }
            if (!string.IsNullOrWhiteSpace(m.BillETypeOtherID3))
            {
                wherestr = wherestr + " and smm.ETypeIDOther2=@BillETypeOtherID3";
                parameters.Add(new SqlParameter("@BillETypeOtherID3", m.BillETypeOtherID3));
            }
            if (!string.IsNullOrWhiteSpace(m.BillETypeOtherID4))
            {
                wherestr = wherestr + " and smm.ETypeIDOther3=@BillETypeOtherID4";
                parameters.Add(new SqlParameter("@BillETypeOtherID4", m.BillETypeOtherID4));
            }
            if (!string.IsNullOrWhiteSpace(m.BillETypeOtherID5))
            {
                wherestr = wherestr + " and smm.ETypeIDOther4=@BillETypeOtherID5";
                parameters.Add(new SqlParameter("@BillETypeOtherID5", m.BillETypeOtherID5));
            }
            // A null PTypeID is sent as an empty string rather than DBNull, so the lookup compares
            // ItemCode with ''. When no ItemTable row matches, the subquery yields NULL, the
            // equality is never true, and the result is empty.
            parameters.Add(new SqlParameter("@PTypeID", (object)m.PTypeID ?? string.Empty));
            // Returns distinct serial number, part full name and batch for bill lines of kind 'P'
            // whose product matches the item code. Rows with no matching t_blPart SyncCode are
            // dropped by the inner join.
            string sqlpd = string.Format( @" SELECT DISTINCT
	smm.SerialNo,pt.PFullName,smm.Batch
FROM
	SJje.dbo.Sa_BillBody smm(
		NOLOCK,
		INDEX= PK_Sa_BillBody_ID
	)
INNER JOIN SJPTypeUnit.dbo.t_blPart pt ON pt.SyncCode = smm.PSyncCode
WHERE smm.KindNumber='P' and smm.PTypeID=(SELECT ItemID FROM [SJje].dbo.ItemTable WHERE ItemCode=@PTypeID)" + wherestr);
            // Only the first result set of the query is returned.
            return DbHelperSQL.Query(sqlpd, parameters.ToArray()).Tables[0];
        }

        #region 签核
        /// <summary>
        /// 查询某人权限下所有订单类型签核工单列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetUserSignDataUserList(Model.JsonClass.GetUserSignDataUserListObject model)
        {
            string exportSql = "";
            // Only the EvviVexNormalMode user gets the shared HHAresNormalSql fragment. Every
            // other user sees only bills where they are the guide (GuidePID) or the maker.
            if (model.UserID == LeaderInterface.EvviVexNormalMode)
            {
                exportSql = LeaderInterface.HHAresNormalSql;
            }
            else
            {
                exportSql = "and ( p.GuidePID = @UserID  or a.Maker=@UserID ) ";//所有账户可见签核单子
            }

            // An employee counts as having reports when at least one v_l_rt_employee row names
            // them as ParentID. That case, together with the sign-admin check, decides the outer
            // filter on the union below.
            string checkSql = "SELECT GuidePID FROM v_l_rt_employee WHERE ParentID=@EmployeeID";
            string a = "";
            PublicClassInfo pub = new PublicClassInfo();
            DataTable dt = DbHelperFactory.Create().GetHelper(model.Token).Query(checkSql, new SqlParameter[]
            {
                new SqlParameter("@EmployeeID", (object)model.EmployeeID ?? DBNull.Value)
            }).Tables[0];
            // Three cases: with reports, the employee sees rows where they are either signer
            // (FCUser or FCUser2); a sign admin gets a no-op filter and sees all rows; anyone else
            // sees only rows where they are FCUser.
            if (dt.Rows.Count > 0)
            {
                a = " and (A.FCUser=@EmployeeID or A.FCUser2=@EmployeeID )";
            }
            else if (pub.IsSignAdmin(model.Token, model.EmployeeID))
            {
                a = " and 1=1 ";
            }
            else
            {
                a = " and A.FCUser=@EmployeeID";
            }
            // Unions four sign-off sources, each joined from ExLogTable to AuditingRas: shipping
            // notices (ModID 4) and purchase acceptances (ModID 7) only in status 'GSYAU', in/out
            // bills whose ListName and ModID come from the AuditingMember row, and sales orders
            // (ModID 1) excluding the listed GSAP statuses and blank or '0'. Every part requires
            // the AuditingRas status to equal the log status under a case-sensitive collation.
            // UNION also removes duplicate rows. The filter in a is applied to the derived table
            // A, so it refers to A.FCUser and A.FCUser2.
            string sql = $@"SELECT * FROM (
            --出货通知单
SELECT h.ID paperitem
, '出货通知单' ListName
, '4' ModID
, c.ID BillID
, c.BillCode
, c.BillDate
, sa.BillerID
, i.BillName
, NULL GoldenBullet
, h.BtypeID
, h.Name
, ras.FCUser
, ras.FCUser2
, ras.SignCount
, ras.SignCount2
, ras.AllMoney
, ras.ActionStatus
,B1.Name BTypeAbbName
,c.RelatedStopCode
FROM PSI_STK_EX.dbo.ExLogTable e
INNER JOIN PSI_STK_EX.dbo.AuditingRas ras ON ras.eLogID = e.ID
LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Sa_ShippingNoticeBill c ON c.ID = e.BillID
LEFT JOIN PSI_STK_EX.dbo.EXbillName i ON i.BillMode = e.BillMode
LEFT JOIN PSI_STK_EX.dbo.AuditingMember h ON h.ID = ras.MemberItemID
LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Sa_BillMaster sa ON c.TransferSaBillID = sa.ID
LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Base_Department D ON sa.DepartmentID=D.ID
LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Base_BType B1 ON DepartmentID=B1.ID
WHERE ras.ActionStatus COLLATE Chinese_PRC_CS_AS = e.ActionStatus
AND ras.ActionStatus = 'GSYAU'
 {exportSql}
            UNION 
 --进货验货签核
SELECT h.ID paperitem
, '采购验收单' ListName
, '7' ModID
, c.ID BillID
, c.BillCode
, c.BillDate
, sa.BillerID
, i.BillName
, NULL GoldenBullet
, h.BtypeID
, h.Name
, ras.FCUser
, ras.FCUser2
, ras.SignCount
, ras.SignCount2
, ras.AllMoney
, ras.ActionStatus
,B1.Name BTypeAbbName
,c.RelatedStopCode
FROM PSI_STK_EX.dbo.ExLogTable e
INNER JOIN PSI_STK_EX.dbo.AuditingRas ras ON ras.eLogID = e.ID
LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.ic_oin_h c ON c.ID = e.BillID
LEFT JOIN PSI_STK_EX.dbo.EXbillName i ON i.BillMode = e.BillMode
LEFT JOIN PSI_STK_EX.dbo.AuditingMember h ON h.ID = ras.MemberItemID
LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Sa_BillMaster sa ON c.BillID = sa.ID
LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Base_Department D ON sa.DepartmentID=D.ID
LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Base_BType B1 ON DepartmentID=B1.ID
WHERE ras.ActionStatus COLLATE Chinese_PRC_CS_AS = e.ActionStatus
AND ras.ActionStatus = 'GSYAU'
 {exportSql}
            UNION
            SELECT k.ID paperitem
            , k.Name ListName
            , k.Symbol ModID
            , c.ID BillID
            , c.BillCode
            , c.BillDate
            , sa.BillerID
            , i.BillName
            , NULL GoldenBullet
            , k.BtypeID
            , k.Name
            , ras.FCUser
            , ras.FCUser2
            , ras.SignCount
            , ras.SignCount2
            , ras.AllMoney
            , ras.ActionStatus
            ,B1.Name BTypeAbbName
            ,c.RelatedStopCode
            FROM PSI_STK_EX.dbo.ExLogTable e
            INNER JOIN PSI_STK_EX.dbo.AuditingRas ras ON ras.eLogID = e.ID
            LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Ic_InOutBillMaster c ON c.ID = e.BillID
            LEFT JOIN PSI_STK_EX.dbo.EXbillName i ON i.BillMode = e.BillMode
            LEFT JOIN PSI_STK_EX.dbo.AuditingMember k ON k.ID = ras.MemberItemID
            LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Sa_BillMaster sa ON c.TransferSaBillID = sa.ID
			LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Base_Department D ON sa.DepartmentID=D.ID
			LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Base_BType B1 ON DepartmentID=B1.ID
            WHERE ras.ActionStatus COLLATE Chinese_PRC_CS_AS = e.ActionStatus
                 {exportSql}
            UNION
 --销售订单签核
            SELECT h.ID paperitem
            , I.BillName ListName
            , '1' ModID
            , c.ID BillID
            , c.BillCode
            , c.BillDate
            , c.BillerID
            , i.BillName
            , NULL GoldenBullet
            , h.BtypeID
            , h.Name
            , ras.FCUser
            , ras.FCUser2
            , ras.SignCount
            , ras.SignCount2
            , ras.AllMoney
            , ras.ActionStatus
            ,B1.Name BTypeAbbName
            ,c.RelatedStopCode
            FROM PSI_STK_EX.dbo.ExLogTable e
            INNER JOIN PSI_STK_EX.dbo.AuditingRas ras ON ras.eLogID = e.ID
            LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Sa_BillMaster c ON c.ID = e.BillID
            LEFT JOIN PSI_STK_EX.dbo.EXbillName i ON i.BillMode = e.BillMode
            LEFT JOIN PSI_STK_EX.dbo.AuditingMember h ON h.ID = ras.MemberItemID
			LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Base_Department D ON c.DepartmentID=D.ID
			LEFT JOIN {LeaderInterface.HHJrDataBase}.dbo.Base_BType B1 ON DepartmentID=B1.ID
            WHERE ras.ActionStatus COLLATE Chinese_PRC_CS_AS = e.ActionStatus
            AND ras.ActionStatus NOT IN('GSAP', 'GSAP2', 'GSAP3', 'GSAP2_11', 'GSAP2_12', '', '0')
                 {exportSql}
) A WHERE 1=1 " + a + " ORDER BY A.BillDate DESC,A.BillID DESC OFFSET @OneNum ROWS";
            // OFFSET with no FETCH returns every row after the first @OneNum. For example, with
            // OneNum 20 and 50 matching rows, rows 21 to 50 come back.
            return DbHelperFactory.Create().GetHelper(model.Token).GetDataTable(sql, new SqlParameter[]
            {
                new SqlParameter("@UserID", (object)model.UserID ?? DBNull.Value),
                new SqlParameter("@EmployeeID", (object)model.EmployeeID ?? DBNull.Value),
                new SqlParameter("@OneNum", SqlDbType.BigInt) { Value = Convert.ToInt64(model.OneNum) }
            });
        }



        /// <summary>
        /// 获取签核工单
        /// </summary>
        /// <param name="model"></param>
        /// <param name="SignCounts"></param>
        /// <returns></returns>
        public override DataTable GetOneUserSignData(Model.JsonClass.GetOneUserSignDataObject model, ref string SignCounts)
        {
            // Chooses the visibility fragment by the same rule as GetUserSignDataUserList.
            string exportSql = "";
            if (model.UserID == LeaderInterface.EvviVexNormalMode)
            {
                exportSql = LeaderInterface.HHAresNormalSql;
            }
            else
            {
                exportSql = "and ( p.GuidePID = @UserID  or a.Maker=@UserID ) ";//所有账户可见签核单子
            }

            // The appended fragments begin with "and" and use the alias ras, so HHAresSQL has to
            // end inside an open WHERE clause that exposes ras. Unlike the list method, this one
            // always limits rows to those where the employee is FCUser or FCUser2, whether or not
            // they have reports or are an admin.
            string sql = @"SELECT COUNT(paperitem) num FROM ( 
" + LeaderInterface.HHAresSQL + " " + exportSql + @" and ( ras.FCUser=@EmployeeID or ras.FCUser2=@EmployeeID ) ) AS C";
            // The count is taken over the same inner query as the page below, but without the
            // offset. It is returned through SignCounts as text for the sign-off count push.
            SignCounts = Convert.ToString(DbHelperFactory.Create().GetHelper(model.Token).GetSingle(sql, new SqlParameter[]
            {
                new SqlParameter("@UserID", (object)model.UserID ?? DBNull.Value),
                new SqlParameter("@EmployeeID", (object)model.EmployeeID ?? DBNull.Value)
            }));//签核数量推送

            // Uses the same inner query as the count, then orders by newest bill and skips @OneNum
            // rows. For example, with 50 matches and OneNum 20, SignCounts is "50" and the table
            // holds 30 rows.
            sql = @"SELECT paperitem, ListName, ModID, BillID, BillCode, BillDate, BillerID,BillName, GoldenBullet, BtypeID, C.Name, FCUser, FCUser2, SignCount, SignCount2, AllMoney, ActionStatus FROM ( 
" + LeaderInterface.HHAresSQL + " " + exportSql + @" and ( ras.FCUser=@EmployeeID or ras.FCUser2=@EmployeeID ) ) C ORDER BY C.BillDate DESC,C.BillID DESC OFFSET @OneNum ROWS";
            return DbHelperFactory.Create().GetHelper(model.Token).GetDataTable(sql, new SqlParameter[]
            {
                new SqlParameter("@UserID", (object)model.UserID ?? DBNull.Value),
                new SqlParameter("@EmployeeID", (object)model.EmployeeID ?? DBNull.Value),
                new SqlParameter("@OneNum", SqlDbType.BigInt) { Value = Convert.ToInt64(model.OneNum) }
            });
        }
        #endregion



        /// <summary>
        /// 获取地址信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAllCustomerGps(Model.JsonClass.PubInterModel model)
        {

            string sql = "";
            // GetPubFilter returns a fragment that limits salesmen and customer groups to what
            // this employee may see. No parameters are passed with the query, so that fragment has
            // to contain its own literal values.
            sql += GetPubFilter(model.Token, "b.EmployeeID", "s.BTypeID", model.EmployeeID);   //当前用户可以显示的业务员，客户组
            // Lists each customer with a non-empty Gps once. The customer must be marked '客户' in
            // the static data and appear on at least one bill master, and DISTINCT collapses the
            // repeats from multiple bills.
            string sqlText = string.Format(@"  SELECT DISTINCT S.Name,S.Gps,S.BTypeID FROM dbo.v_Base_BType s WITH ( NOLOCK ) 
                            INNER JOIN dbo.v_Base_BTypeStaticData d WITH ( NOLOCK ) ON d.Code = s.BTypeID AND d.Name = '客户'
                            INNER JOIN dbo.v_t_BillMaster b WITH ( NOLOCK ) ON b.BTypeId = s.BTypeID
                            WHERE 1 = 1 " + sql + " AND ISNULL(s.Gps,'')!=''");

            return DbHelperFactory.Create().GetHelper(model.Token).GetDataTable(sqlText, new SqlParameter[0]);
        }

        /// <summary>
        /// 选中执行更新操作
        /// </summary>
        /// <param name="cus"></param>
        /// <returns></returns>
        public override bool UpdateOldBtype(BelratorUpdateCustomerObject cus)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Gps is always written, and a null value is stored as an empty string. AreaFullName
            // is written only when it is non-blank, so a blank area leaves the stored value
            // unchanged.
            string strExeSql = " UPDATE dbo.Base_BType SET Gps=@Gps ";
            parameters.Add(new SqlParameter("@Gps", (object)cus.Gps ?? string.Empty));
            if (!string.IsNullOrWhiteSpace(cus.AreaFullName))
            {
                strExeSql += ",AreaFullName =@AreaFullName";
                parameters.Add(new SqlParameter("@AreaFullName", cus.AreaFullName));
            }

            strExeSql += " WHERE ID=@BTypeId ";
            parameters.Add(new SqlParameter("@BTypeId", (object)cus.BTypeId ?? string.Empty));

            string wherestr = " AND ID IN ( ";
            // Reads the SyncCode of the target row only when that row has DisabledFlag=1. If the
            // row is not disabled, or does not exist, no rows come back and the update is limited
            // by ID alone.
            DataTable dt = DbHelperSQL.Query("SELECT SyncCode FROM dbo.Base_BType WHERE ID=@BTypeId AND DisabledFlag=1", new SqlParameter[]
            {
                new SqlParameter("@BTypeId", (object)cus.BTypeId ?? string.Empty)
            }).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Joins the codes with commas and then strips the trailing comma. For example,
                // codes 12 and 15 give " AND ID IN ( 12,15 ) ". The codes are put into the SQL
                // text directly, not bound as parameters.
                for (int item = 0; item < dt.Rows.Count; item += 1)
                {
                    wherestr += dt.Rows[item][0].ToString() + ",";
                }
                wherestr = wherestr.Substring(0, wherestr.Length - 1);
                wherestr += " ) ";
            }

            // When a disabled row was found, the update also requires its ID to be among the
            // SyncCodes read above. So for a disabled row it changes nothing unless its ID equals
            // one of those codes.
            if (dt.Rows.Count > 0) strExeSql += wherestr;


            int countrow = DbHelperSQL.ExecuteSql(strExeSql, parameters.ToArray());

            // Reports success when at least one row was updated, and false when zero rows matched.
            return countrow <= 0 ? false : true;

        }
    }
}
