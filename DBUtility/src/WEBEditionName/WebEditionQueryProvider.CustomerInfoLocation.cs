/*
 * Builds SQL Server text for customer archive queries, for saving and updating address
 * coordinates, and for the customer tree. It runs that text through the factory that
 * DBHelper.CreateDBFactory returns for the given DBName. Input values go inside quoted literals
 * after EscapeSqlText doubles their single quotes. GetCustomersInfo gathers optional filters into
 * one WHERE string shared by its count query and its paged query. SaveLatLong updates a row first
 * and inserts only when none matched.
 */
using System;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户档案下面的客户信息
        /// </summary>
        /// <param name="page">跳转的页数</param>
        /// <param name="pagesize">每页显示数据量</param>
        /// <param name="count">数目</param>
        /// <param name="typeid">单位ID</param>
        /// <param name="leveal">等别</param>
        /// <param name="begindate">检定开始时间</param>
        /// <param name="enddate">检定结束时间</param>
        /// <param name="bfbegindate">提交开始时间</param>
        /// <param name="bfenddate">提交结束时间</param>
        /// <returns></returns>	
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string begindate, string enddate, string fullname, string tel, string address, string lodeid, string btypeclass, string levelid, string bfbegindate, string bfenddate, string beginVisitOfMonth, string endVisitOfMonth, string areaID, string etypeID, String DBName)
        {
            // Starting with 1=1 lets each optional filter begin with AND.
            string strwhere = "1=1";
            if (!string.IsNullOrEmpty(fullname))
            {
                strwhere = strwhere + " AND BT.fullname like '%" + EscapeSqlText(fullname) + "%'";
            }
            // A date range applies only when both ends are given. DATEDIFF in days must be zero or
            // more from begindate and zero or less from enddate. This keeps operatetime within
            // both days inclusive, whatever its time of day.
            if (!(string.IsNullOrEmpty(begindate) || string.IsNullOrEmpty(enddate)))
            {
                string[] ss = new string[] { strwhere, " AND  DATEDIFF(dd,'", EscapeSqlText(begindate), "',BEInfo.operatetime)>=0  AND  DATEDIFF(dd,'", EscapeSqlText(enddate), "',BEInfo.operatetime)<=0" };
                strwhere = String.Concat(ss);

            }
            if (!(string.IsNullOrEmpty(bfbegindate) || string.IsNullOrEmpty(bfenddate)))
            {
                string[] ss = new string[] { strwhere, " AND  DATEDIFF(dd,'", EscapeSqlText(bfbegindate), "',BEInfo.submittime)>=0  AND  DATEDIFF(dd,'", EscapeSqlText(bfenddate), "',BEInfo.submittime)<=0" };
                strwhere = String.Concat(ss);

            }
            if (!string.IsNullOrEmpty(tel))
            {
                strwhere = strwhere + " AND BT.tel like '%" + EscapeSqlText(tel) + "%'";
            }
            if (!string.IsNullOrEmpty(address))
            {
                strwhere = strwhere + " AND BT.address like '%" + EscapeSqlText(address) + "%'";
            }
            if (!string.IsNullOrEmpty(lodeid))
            {
                // The pattern requires lodeid to contain the input and to end in A011; input 12
                // gives '%12%A011'.
                strwhere = strwhere + " AND BT.lodeid like '%" + EscapeSqlText(lodeid) + "%A011'";
            }
            if (!string.IsNullOrEmpty(btypeclass))
            {
                strwhere = strwhere + " AND BT.btypeclass='" + EscapeSqlText(btypeclass) + "' ";
            }
            if (!string.IsNullOrEmpty(levelid))
            {
                strwhere = strwhere + " AND BT.levelid='" + EscapeSqlText(levelid) + "' ";
            }
            if (!string.IsNullOrEmpty(typeid))
            {
                strwhere = strwhere + " AND BT.btypeid='" + EscapeSqlText(typeid) + "' ";
            }
            //过往时间
            if (!string.IsNullOrEmpty(beginVisitOfMonth))
            {
                // A month bound that ValidateChk.IsDouble rejects is dropped silently rather than
                // raising an error.
                if (DBUtility.ValidateChk.IsDouble(beginVisitOfMonth))
                {
                    strwhere += " AND DATEDIFF(M,MAX(dateresult),GETDATE())>='" + EscapeSqlText(beginVisitOfMonth) + "'";
                }
            }
            if (!string.IsNullOrEmpty(endVisitOfMonth))
            {
                if (DBUtility.ValidateChk.IsDouble(endVisitOfMonth))
                {
                    strwhere += " AND DATEDIFF(M,MAX(dateresult),GETDATE())<='" + EscapeSqlText(endVisitOfMonth) + "'";
                }
            }
            if (!string.IsNullOrWhiteSpace(areaID))//地区
            {
                strwhere = strwhere + " AND BT.areaid='" + EscapeSqlText(areaID) + "' ";
            }
            if (!string.IsNullOrWhiteSpace(etypeID))//企业类型
            {
                strwhere = strwhere + " AND BT.etypeid='" + EscapeSqlText(etypeID) + "' ";
            }
            // The count reads the base table alone, with the same filter text but without the join
            // and grouping of the page query.
            string sqlCount = "SELECT count(*) FROM DBO.BASE_CUSTOMERS_TYPES_BASE AS BT WHERE " + strwhere;
            count = (int)DBHelper.CreateDBFactory(DBName).ExecScalar(sqlCount);
            StringBuilder strSql = new StringBuilder();

            // Rows are numbered by fullname descending, and page acts as a zero-based row offset:
            // page 20 with pagesize 10 selects rn 21 to 30. The grouping lists each BT column so
            // that BT.* can be selected alongside the aggregates.
            strSql.Append(string.Format(@"SELECT  * FROM (SELECT  BT.*,DATEDIFF(M,MAX(BEInfo.dateresult),GETDATE()) AS Month,MAX(dateresult) AS dateresult,MAX(BEInfo.operatetime) AS operatetime,ROW_NUMBER() over (ORDER BY BT.fullname DESC) as rn FROM DBO.BASE_CUSTOMERS_TYPES_BASE AS BT WITH (NOLOCK)  LEFT OUTER JOIN BASE_CUSTOMERS_ALLINFO AS BEInfo with(nolock) ON BEInfo.btypeid=BT.btypeid  WHERE {0} GROUP BY BT.btypeid,BT.fullname
																	   ,BT.cbid,BT.areaid,BT.address,BT.postalcode,BT.tel
																	   ,BT.zip,BT.lienxr,BT.spaction,BT.spactionhb,BT.cbzch
																	   ,BT.leader,BT.cbsj,BT.shxy,BT.jjzch,BT.jdmj
																	   ,BT.jdrs,BT.hccgs,BT.cityid,BT.provinceid,BT.contractor
																	   ,BT.credential,BT.abc,BT.dutypost,BT.recheckrqtime,BT.recheckdate
																	   ,BT.recheckcontent,BT.recheckconclusion,BT.recheckdepartment,BT.recheckcheckman,BT.recheckre
																	   ,BT.leveldisc,BT.dutydepartment,BT.recheckdepartmentmd,BT.recheckmdrqtime,BT.recheckmddate
																	   ,BT.recheckmdre,BT.recheckcheckmand,BT.recheckmdconclusion,BT.bzsj2008,BT.typetime
																	   ,BT.sms,BT.levelid,BT.dw,BT.useflag,BT.newsheethead
																	   ,BT.newsheetfoot,BT.printnamealow,BT.attachedinfor,BT.attachedinfor2,BT.bb
																	   ,BT.etypeid,BT.areacode,BT.OrgCodeID,BT.cfrq,BT.cfrqstime
																	   ,BT.wltcs,BT.printnameablow,BT.tzsyq,BT.tjk,BT.vipstate
																	   ,BT.wltsms,BT.Linkman,BT.custome0,BT.custome1,BT.custome2
																	   ,BT.custome3,BT.custome4,BT.custome5,BT.visit,BT.cfrq2
																	   ,BT.cfrqstime2,BT.dybzdw,BT.wltsms2,BT.btypelock,BT.signstep
																	   ,BT.iscommit,BT.isbidding,BT.etypeidcode,BT.accountclass,BT.Products
																	   ,BT.Products2,BT.comTypeID,BT.HBOrgCodeID,BT.setting1,BT.SettingCode
																	   ,BT.ToMan,BT.ToManTel,BT.dbalarm,BT.Factory,BT.productsStr
																	   ,BT.Str1,BT.Str2,BT.Str3,BT.Str4,BT.Str5
																	   ,BT.Str6,BT.Str7,BT.Str8,BT.Str9,BT.Str10
																	   ,BT.Str11,BT.Str12,BT.Str13,BT.Str14,BT.Str15
																	   ,BT.ACType) AS Base WHERE   rn BETWEEN {1} AND {2}", strwhere, page + 1, page + pagesize));
            return DBHelper.CreateDBFactory(DBName).ExecDataSet(strSql.ToString()).Tables[0];
        }
        /// <summary>
        ///  保存客户档案经纬度
        /// </summary>
        /// <param name="Lat"></param>
        /// <param name="Long"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override int SaveLatLong(string Lat, string Long, string typeid, String DBName)
        {
            // The date has no time part and comes from the application clock. Long goes to fLONG
            // and Lat to fLAT.
            string strsql_1 = @"UPDATE DBO.CUSTOMER_ADDRESS_RESOLUTION SET fLONG = '" + EscapeSqlText(Long)
+ "' ,fLAT = '" + EscapeSqlText(Lat)
+ "' ,fDate = '" + DateTime.Now.ToString("yyyy-MM-dd")
+ "' WHERE btypeid = '" + EscapeSqlText(typeid) + "'";
            int rows_1 = DBHelper.CreateDBFactory(DBName).ExecSql(strsql_1);
            // When no row matched, the customer has no record yet, so one is inserted. The return
            // value is the row count of whichever statement ran last.
            if (rows_1 == 0)
            {
                string strsql_1_1 = @"INSERT INTO CUSTOMER_ADDRESS_RESOLUTION(btypeid,fLONG,fLAT,fDate) VALUES('" + EscapeSqlText(typeid) + "','" + EscapeSqlText(Long) + "','" + EscapeSqlText(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "')";
                rows_1 = DBHelper.CreateDBFactory(DBName).ExecSql(strsql_1_1);
            }
            return rows_1;
        }
        /// <summary>
        /// 获取单位树
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(String DBName, string TypeID)
        {
            StringBuilder strSql = new StringBuilder();
            // TypeID must not be null, since Trim is called on it. Blank or whitespace text lists
            // the type classes instead of customers.
            if (TypeID.Trim() != "")
            {
                // TypeID is a comma-separated list. Appending a comma and matching
                // '%'+accountclass+',%' keeps customers whose accountclass is in that list; for
                // example, 'A,B,' matches accountclass B. Tables are read from the database named
                // by getBHebeiDBName.
                strSql.Append(@"SELECT btypeid AS id, fullname,accountclass AS TypeClass FROM " + DBUtility.DBHelper.CreateDBFactory(DBName).getBHebeiDBName() + @".DBO.BASE_CUSTOMERS_TYPES_BASE WHERE  ('" + EscapeSqlText(TypeID) + "'+',' LIKE '%'+accountclass+',%') ");
            }
            else
            {
                strSql.Append(@"
SELECT TypeClassidCode AS id, NAME AS fullname,TypeClass FROM " + DBUtility.DBHelper.CreateDBFactory(DBName).getBHebeiDBName() + @".DBO.CUSTOMERTYPECLASS_BASE WITH (NOLOCK)
");
            }
            return DBHelper.CreateDBFactory(DBName).ExecDataSet(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取单位的地址分辨信息（根据地址取得经纬度）
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The table is qualified with the A2008 database, not one chosen by DBName, and only
            // an existing row is updated. Zero comes back when btypeid has no row.
            strSql.Append(@"UPDATE A2008.DBO.CUSTOMER_ADDRESS_RESOLUTION SET ");
            // fEMP_ID receives btypeid, Longitude goes to fX and Latitude to fY.
            strSql.Append("fEMP_ID = '" + EscapeSqlText(btypeid)
                + "' ,fX = '" + EscapeSqlText(Longitude)
                + "' ,fY = '" + EscapeSqlText(Latitude)
                + "',fDate_in = '" + System.DateTime.Now.ToString("yyyy-MM-dd")
                + "' WHERE btypeid = '" + EscapeSqlText(btypeid) + "'");
            return DBHelper.CreateDBFactory(DBName).ExecSql(strSql.ToString());
        }

        /// <summary>
        /// Only single quotes are doubled, so O'Brien becomes O''Brien inside a quoted literal.
        /// Null stays null, and string concatenation turns that into nothing, which gives ''.
        /// ToSqlLiteral in the commodity queries also relies on this method.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
