/*
 * Manages user rights, rights groups and limit groups by building SQL text and running it through
 * DbHelperSQL against the database that PathHelper.CallHistoryDBNameByGuid resolves from the
 * DBName argument. Lookups return DataTables or single values. Writes return the affected-row
 * count, or a bool that compares that count with Define.FAIL. The paged readers first fill a ref
 * count with a separate COUNT query, then cut a window by ROW_NUMBER. Limit groups live in
 * Systemsetleft, and neither AddLimitGroup nor EditLimitGroup checks for duplicates, so callers
 * wanting unique codes and names call ExistLimitGroup or ExistEditLimitGroup first.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// Builds one SQL batch by placing btypeid and fullname between fixed fragments in the
        /// order btypeid, fullname, fullname, btypeid, and returns DbHelperSQL.ExecuteSql's result
        /// for that batch.
        /// </summary>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            var sbr = new StringBuilder();
            sbr.Append("<producer sql part 1>");
            // sb refers to the same builder as sbr, so every append below extends the first
            // fragment rather than starting a new string.
            var sb = sbr;
            sb.Append(btypeid);
            sb.Append("<producer sql part 2>");
            sb.Append(fullname);
            sb.Append("<producer sql part 3>");
            sb.Append(fullname);
            sb.Append("<producer sql part 4>");
            sb.Append(btypeid);
            sb.Append("<producer sql part 5>");
            // Returns the ExecuteSql result unchanged, unlike the other writers here, which turn
            // it into a bool.
            return DbHelperSQL.ExecuteSql(
                PathHelper.CallHistoryDBNameByGuid(DBName),
                sb.ToString());
        }

        /// <summary>
        /// Returns JID from a Systemsetleft row whose LT is 'JT' and whose JC, trimmed on both
        /// sides, equals 'qxz'. TOP 1 has no ORDER BY, so when several rows match, the returned row
        /// is not fixed.
        /// </summary>
        public override string IsUserPower(string DBName)
        {
            string _sql = @"SELECT TOP 1 JID FROM dbo.Systemsetleft  WITH ( NOLOCK )  WHERE ( LT = 'JT' AND rtrim(ltrim(JC))='qxz' )";

            // Rows[0] is indexed directly, so the call throws when no row matches. A NULL JID
            // comes back as an empty string, because DBNull.ToString() returns String.Empty.
            return DbHelperSQL.Query(PathHelper.CallHistoryDBNameByGuid(DBName), _sql)
                .Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Pages manager rows (IsMgr='1') from WLT_UserLimit. It sets count to the total number of
        /// matches and returns one page of the listed columns, ordered by RecordState descending.
        /// </summary>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string where, string DBName)
        {
            StringBuilder sb = new StringBuilder(" ");
            // limitWhere opens a parenthesis after "AND (" that one of these branches must close.
            // With no filter the text becomes IsMgr='1' AND ( RecordState<>0 ). With a filter it
            // becomes IsMgr='1' AND ( RecordState<>0 AND <where> ) OR DeptJC LIKE ..., and because
            // AND binds tighter than OR, a DeptJC match passes without the IsMgr and RecordState
            // tests.
            if (string.IsNullOrEmpty(where) == false)
            {
                // The same where text is spliced in as a SQL predicate and also bound as @where
                // for the LIKE test. It therefore has to work both as valid SQL and as the search
                // text.
                sb.AppendFormat(@" AND {0} )

                     OR  DeptJC LIKE  '%' + @where + '%' ", where);
            }
            else
            {
                // Only closes the parenthesis, so the unfiltered query has no LIKE test and never
                // reads @where.
                sb.Append(" ) ");
            }
            string limitWhere = string.Format(@"IsMgr='1' AND ( RecordState<>0 {0} ", sb.ToString());
            // Uses the same limitWhere and @where parameter as the page query, so count agrees
            // with the set the pages are cut from.
            count = int.Parse(DbHelperSQL.GetSingle(PathHelper.CallHistoryDBNameByGuid(DBName), @"SELECT COUNT(0) FROM  WLT_UserLimit  WITH (NOLOCK) WHERE  " + limitWhere, new SqlParameter("@where", where)).ToString());

            // page is compared with RowNo, so it is a row offset, not a page index. For example,
            // pagesize 20 and page 40 return RowNo 41 to 60. ROW_NUMBER orders only by
            // RecordState, so rows with equal state have no fixed order across calls.
            string fastSql = string.Format(@"SELECT  TOP {0}  UserGUID
                                            ,UserLoginID
                                            ,Password
                                            ,UserName
                                            ,Email
                                            ,IsMgr
                                            ,CompanyGUID
                                            ,DeptGUID
                                            ,RecordState,LimitsInfo,
                                            DeptID,JobGUID,DeptJC,JobID,DeptNO,
                                            UserLevel,CompanyName FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY RecordState desc) AS RowNo FROM WLT_UserLimit  WITH ( NOLOCK )  WHERE({1})) AS T WHERE RowNo > {2} ORDER BY RowNo",
                                  pagesize, limitWhere, page);
            // A second @where SqlParameter is created here because this is a separate command from
            // the count query.
            return DbHelperSQL.Query(PathHelper.CallHistoryDBNameByGuid(DBName), fastSql, new SqlParameter("@where", where)).Tables[0];
        }

        /// <summary>
        /// Counts manager users with a non-empty UserLevel, grouped by DeptID and Expr1. Expr1 is
        /// the ytsm value from Systempara rows whose zjid is a Base_Softwareauthorize BTypeID with
        /// dnc='1'. It becomes '' when that value is NULL, empty or '#'.
        /// </summary>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string iswhere = "";
            // A non-empty VirualName narrows the rows to one DeptID of the joined Systemsetleft
            // alias b. Otherwise no extra filter applies.
            if (string.IsNullOrEmpty(VirualName) == false)
            {
                // The DeptID is the name with '01' appended. For example, VirualName 'AB' yields
                // b.DeptID = 'AB01'.
                iswhere = string.Format("and b.DeptID = '{0}{1}'", VirualName, "01");
            }
            else
            {
                // 'and 1=1' keeps the {0} slot valid SQL without filtering anything.
                iswhere = "and 1=1";
            }
            // typeid is inserted right after the outer GROUP BY, so it must be empty or a clause
            // that is valid there, such as HAVING or ORDER BY.
            string strSql = string.Format(@"select a.DeptID,a.Expr1,count(1) as totalcount from (
                              select a.UserLimitID,a.UserLoginID,a.UserName,a.DeptGUID,a.DeptID,a.UserLevel,a.RecordState,c.Expr1 from  WLT_UserLimit as a
                              left join  Systemsetleft as b on a.LimitsInfo like '%'+b.LimitCode+'%' 
                              left join (select sd.DeptID,sd.UserLoginID,case 
									                                        when tt.ytsm is null then ''
									                                        when tt.ytsm = '' then ''
									                                        when tt.ytsm = '#' then ''
	                                                                        else tt.ytsm end as Expr1 from  WLT_UserLimit as sd
		                                         left join (select ytsm from Systempara where zjid in  (select BTypeID  from Base_Softwareauthorize where dnc = '1')) as tt on sd.DeptID=tt.ytsm
		                                         group by sd.DeptID,sd.UserLoginID,tt.ytsm) as c on a.UserLoginID = c.UserLoginID
                                             where a.IsMgr = '1' and a.UserLevel <> '' {0} ) as a group by a.deptid,a.Expr1 {1}", iswhere, typeid);
            // Returns the first result table directly; an empty grouping gives a table with no
            // rows.
            DataTable dt = DbHelperSQL.Query(PathHelper.CallHistoryDBNameByGuid(DBName), strSql).Tables[0];
            return dt;
        }



        /// <summary>
        /// Sets BindingGuid to guid and resets DoNotBind to '0' for the row with UserLoginID equal
        /// to loginid. Both values pass through SqlText before being quoted. The format indexes run
        /// opposite to the text order: {1} is guid in SET and {0} is loginid in WHERE.
        /// </summary>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            string strSql = string.Format(@"UPDATE [WLT_UserLimit] SET [BindingGuid] = '{1}',DoNotBind='0' WHERE UserLoginID='{0}'", SqlText(loginid), SqlText(guid));

            // The result is true when the affected-row count exceeds Define.FAIL. A loginid that
            // matches no row updates nothing and is judged by that same comparison.
            return DbHelperSQL.ExecuteSql(PathHelper.CallHistoryDBNameByGuid(DBName), strSql) > Define.FAIL ? true : false;
        }

        /// <summary>
        /// Reverses updateBindingPnoneMode by blanking BindingGuid to '' and resetting DoNotBind to
        /// '0'. The WLT_UserLimit row itself stays.
        /// </summary>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            string strSql = string.Format("UPDATE [WLT_UserLimit] SET [BindingGuid] = '',DoNotBind='0' WHERE UserLoginID='{0}'", SqlText(loginid));
            return DbHelperSQL.ExecuteSql(PathHelper.CallHistoryDBNameByGuid(DBName), strSql) > Define.FAIL ? true : false;
        }

        /// <summary>
        /// Pages the whole RightsGroup table with the same offset scheme as GetWLTUserRightsList:
        /// page is the number of rows skipped, and count is the unfiltered total.
        /// </summary>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            string strSql = string.Format("SELECT TOP {0} * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY RecordState desc) AS RowNo FROM [RightsGroup]) AS T WHERE RowNo > {1} ORDER BY RowNo", pagesize, page);
            string allcountsql = string.Format(@"SELECT count(1) from [RightsGroup] ");
            // The count query runs first so the ref count is set before the page is read, even if
            // that page turns out empty.
            count = int.Parse(DbHelperSQL.GetSingle(PathHelper.CallHistoryDBNameByGuid(DBName), allcountsql).ToString());

            return DbHelperSQL.Query(PathHelper.CallHistoryDBNameByGuid(DBName), strSql).Tables[0];
        }

        /// <summary>
        /// Counts Systemsetleft rows that share the code or the name, so a clash on only one of the
        /// two already gives true. The result is true when that count exceeds Define.FAIL.
        /// </summary>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            string strSql = string.Format("select count(0) from Systemsetleft where LimitCode='{0}' or LimitName='{1}'", SqlText(limitCode), SqlText(limitName));
            return int.Parse(DbHelperSQL.GetSingle(PathHelper.CallHistoryDBNameByGuid(DBName), strSql).ToString()) > Define.FAIL;
        }

        /// <summary>
        /// Overwrites code, name and comment of the row whose LimitID equals LimitId. The text
        /// values go through SqlText. LimitId is placed unquoted, so it must be numeric text.
        /// </summary>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string strSql = @"Update Systemsetleft set LimitCode ='{0}' ,LimitName='{1}',comment='{2}' where LimitID={3}";
            strSql = string.Format(strSql, SqlText(limitCode), SqlText(limitName), SqlText(comment), LimitId);

            return DbHelperSQL.ExecuteSql(PathHelper.CallHistoryDBNameByGuid(DBName), strSql) > Define.FAIL;
        }


        /// <summary>
        /// Deletes the Systemsetleft row first, then its RightsGroupCollocation links. The links
        /// are removed only when the first delete counts as success; otherwise false is returned
        /// and the links stay.
        /// </summary>
        public override bool DelLimitGroup(string id, string DBName)
        {
            string strSql = string.Format(@"delete from Systemsetleft where LimitId ={0} ", id);

            if (DbHelperSQL.ExecuteSql(PathHelper.CallHistoryDBNameByGuid(DBName), strSql) > Define.FAIL)
            {
                strSql = string.Format(@"delete from RightsGroupCollocation where LimitId ={0} ", id);
                // The method's result is the outcome of this second delete. A limit with no links
                // gives a zero count here, and the result then depends on how zero compares with
                // Define.FAIL.
                int t = DbHelperSQL.ExecuteSql(PathHelper.CallHistoryDBNameByGuid(DBName), strSql);
                return t > Define.FAIL;
            }
            else
                return false;
        }

        /// <summary>
        /// Inserts a limit group with RecordState set to DateTime.Now.ToString(). That text follows
        /// the server's current culture format, and other queries here sort and filter on
        /// RecordState.
        /// </summary>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName, string LoginID)
        {
            string strSql = @"insert into Systemsetleft(LimitCode,LimitName,comment,RecordState) values('{0}','{1}','{2}','{3}')";

            strSql = string.Format(strSql, SqlText(limitCode), SqlText(limitName), SqlText(comment), DateTime.Now.ToString());
            bool flag = DbHelperSQL.ExecuteSql(PathHelper.CallHistoryDBNameByGuid(DBName), strSql) > Define.FAIL;

            // The access log is written only after a successful insert, so a failed add leaves no
            // log entry.
            if (flag)
            {//记录访问日志
                // Records LogType 'AddLimitGroup', State 'User_Add', the acting LoginID and a
                // comment containing the escaped limit code, with the database's GETDATE() as
                // CreateTime.
                strSql = string.Format(@"insert into WLT_AccessLog(LogType,State,UserLoginID,Comment,CreateTime) values('AddLimitGroup','User_Add','{1}','添加权限编码{0}',GETDATE())", SqlText(limitCode), LoginID);
                // i is not examined, so a failure to write the log does not change the returned
                // flag.
                int i = DbHelperSQL.ExecuteSql(PathHelper.CallHistoryDBNameByGuid(DBName), strSql);
            }
            // flag reflects only the Systemsetleft insert.
            return flag;
        }

        /// <summary>
        /// Applies the same code-or-name clash test as ExistLimitGroup, but excludes the row being
        /// edited with LimitId != {2}. Saving a group that keeps its own code or name therefore
        /// does not report a clash.
        /// </summary>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            string strSql = @"select count(0) from Systemsetleft where (LimitCode='{0}' or LimitName='{1}') and LimitId!={2} ";
            return int.Parse(DbHelperSQL.GetSingle(
                           PathHelper.CallHistoryDBNameByGuid(DBName)
                            , string.Format(strSql, SqlText(limitCode), SqlText(limitName), LimitId)).ToString()) > Define.FAIL;
        }

        /// <summary>
        /// Runs a MERGE that upserts WLT_K3BasePromission, even though the return type is a
        /// DataTable. The source pairs each WLT_UserInfo UserID with BType 0, plus each UserID with
        /// every BType from the CROSS APPLY over MOB_P_CompanyBType and HeadOfficeBType. UNION
        /// drops duplicate pairs.
        /// </summary>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            #region sql

            // Each column takes PValue from dbo.fn_WLT_BasePromission(UserID, n), or '0' when the
            // function gives NULL or no row. Matched rows read T1.UserID and new rows read
            // T2.UserID. The INSERT column list is ordered differently from the UPDATE list (B02
            // near the end, BType after A0D), so an added column must sit at the same position in
            // the INSERT list and in VALUES.
            var sqlbulid = new StringBuilder();
            string sqlstr = sqlbulid.Append(@" MERGE INTO WLT_K3BasePromission WITH(ROWLOCK) AS T1 USING (
                                            	SELECT  UserID AS UserID,0 AS BType FROM WLT_UserInfo
                                                UNION 
                                                SELECT  UserID AS UserID,BType AS BType FROM WLT_UserInfo
                                                CROSS APPLY 
                                                (
	                                                SELECT MT.BTypeID AS BType FROM MOB_P_CompanyBType  AS MT WITH (NOLOCK)
                                                    UNION  --总部账套
	                                                SELECT  HT.BTypeID AS BType FROM HeadOfficeBType AS HT
                                                ) AS BT 
                                                )  AS T2 ON (T1.UserID=T2.UserID AND T1.BType=T2.BType)
                                                
                                                WHEN MATCHED THEN
                                                UPDATE SET 
                                                A02=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,8)),'0'),
	                                            B02=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,12)),'0'),
	                                            BHAF=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,17)),'0'),
	                                            BHB0=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,20)),'0'),
	                                            BHB1=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,21)),'0'),
	                                            BHB2=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,22)),'0'),
	                                            BHB3=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,23)),'0'),
	                                            BHBO=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,24)),'0'),
	                                            BHC0=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,25)),'0'),
	                                            BHC3=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,26)),'0'),
	                                            BHC4=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,27)),'0'),
	                                            A18=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,31)),'0'),
	                                            A21=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,32)),'0'),
	                                            A22=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,33)),'0'),
	                                            A23=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,34)),'0'),
	                                            A30=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,34)),'0'),
	                                            B30=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,35)),'0'),
	                                            B50=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,36)),'0'),
	                                            B51=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,37)),'0'),
	                                            B52=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,38)),'0'),
	                                            B53=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,39)),'0'),
	                                            C50=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,40)),'0'),
	                                            C51=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,41)),'0'),
	                                            C52=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,42)),'0'),
	                                            C53=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,43)),'0'),
	                                            C56=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,44)),'0'),
	                                            C54=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,45)),'0'),
	                                            C55=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,46)),'0'),
	                                            C57=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,47)),'0'),
	                                            C58=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,48)),'0'),
	                                            SYQX=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,49)),'0'),
	                                            P26=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,51)),'0'),
	                                            C31=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,52)),'0'),
	                                            C33=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,53)),'0'),
	                                            C59=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,54)),'0'),

	                                            A0A=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,55)),'0'),
	                                            A0D=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,56)),'0'),
	                                           
	                                            C11=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,59)),'0'),
	                                            D09=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,60)),'0'),
	                                            D10=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,61)),'0'),
	                                            D11=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,62)),'0'),
	                                            A2V=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,65)),'0'),
	                                            B3V=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,66)),'0'),
	                                            BB0=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,147)),'0'),
	                                            BB1=ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T1.UserID,148)),'0')
                                                

                                                WHEN NOT MATCHED THEN INSERT
                                                (UserID,A02,BHAF,BHB0,BHB1,BHB2,BHB3,BHBO,BHC0,BHC3,BHC4,A18,A21,A22,A23,A30,B30,B50,B51,B52,B53,C50,
	                                            C51,C52,C53,C56,C54,C55,C57,C58,SYQX,P26,C31,C33,C59,A0A,A0D,BType,C11,D09,D10,D11,A2V,B3V,B02,BB0,BB1)
                                                VALUES(T2.UserID
                                                ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,8)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,17)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,20)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,21)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,22)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,23)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,24)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,25)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,26)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,27)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,31)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,32)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,33)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,34)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,34)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,35)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,36)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,37)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,38)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,39)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,40)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,41)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,42)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,43)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,44)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,45)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,46)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,47)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,48)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,49)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,51)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,52)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,53)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,54)),'0')

	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,55)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,56)),'0')
	                                            ,BType
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,59)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,60)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,61)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,62)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,65)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,66)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,12)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,147)),'0')
	                                            ,ISNULL((SELECT PValue FROM dbo.fn_WLT_BasePromission(T2.UserID,148)),'0')
                                                );").ToString();


            #endregion
            // A MERGE without OUTPUT yields no result set, so the DataSet may hold no table. The
            // fallback returns an empty DataTable in that case instead of indexing a missing
            // table.
            DataSet ds = DbHelperSQL.Query(PathHelper.CallHistoryDBNameByGuid(DBName), sqlstr);
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }
        /// <summary>
        /// Lists every Systemsetleft row with RecordState != 0, newest state first. ischecked is
        /// 'checked' when the row is linked in RightsGroupCollocation to one of the given groups,
        /// and '' otherwise.
        /// </summary>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            //权限组查询
            StringBuilder queryLimitSql = new StringBuilder();
            // id goes inside IN (...) unquoted, so it can be a comma-separated list such as 3,7.
            // Because each collocation row joins separately, a limit linked to two listed groups
            // appears twice.
            queryLimitSql.Append(string.Format(@"SELECT 
                                                b.*,
                                                CASE  WHEN a.RightsGroupCollocationID IS null THEN '' 
			                                        ELSE 'checked' END as   ischecked
                                                    FROM dbo.RightsGroupCollocation  AS a   
		                                                RIGHT JOIN dbo.Systemsetleft AS b  
			                                                ON (a.RightsGroupID IN ({0}) AND a.LimitId=b.LimitID)
                                                     WHERE (b.RecordState != 0) ORDER BY b.RecordState DESC", id));

            // The group filter sits in the ON clause rather than WHERE, so the RIGHT JOIN still
            // returns unlinked limits, with ischecked ''.
            DataSet ds = DbHelperSQL.Query(PathHelper.CallHistoryDBNameByGuid(DBName), queryLimitSql.ToString());
            // Tables[0] is read without a guard because the SELECT always produces a result set,
            // even an empty one.
            return ds.Tables[0];
        }
    }
}
