/*
 * Builds visit-related T-SQL as text against the Solvonor_28_3 tables and returns the rows as
 * DataTables for three phone-interface queries. The visit list filters one employee's planned
 * customers by a search type and pages them with OFFSET/FETCH. The sale report joins two branches
 * with UNION ALL: customers that have a master scheduling row, and customers in the same groups
 * that have none, escaping the joined id list with QuoteInListValues. The customer-info query
 * first checks for a sync employee and then runs one of two batches that return several result
 * sets. Several filters compare against today's date written with the "d" format.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility;
using Newtonsoft.Json;
using Model;
using log4net;
using System.Web;

namespace DBUtility.PhoneInterface
{
    //erpa8_top_98_3版
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        /// <summary>
        /// 获得微拜客拜访清单
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="ConditionType"></param>
        /// <param name="Condition"></param>
        /// <param name="CountNub">0为第一页</param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition, int CountNub, int PageSize)
        {
            string condition = "";
            StringBuilder sb = new StringBuilder();
            DataTable dtRetrun = new DataTable();
            // Single quotes are doubled so each value stays inside the quoted SQL literal it is
            // pasted into; for example O'Neil becomes O''Neil.
            Condition = Condition == null ? null : Condition.Replace("'", "''");
            LoginID = LoginID == null ? null : LoginID.Replace("'", "''");

            // Only five ConditionType values are recognised. For "chinesename" every fragment
            // after the first starts with " or ", so the concatenation is one OR chain over eight
            // supplier columns. The parentheses added around it in the WHERE clause keep that
            // chain from weakening the iMasterUnit and YuanGongNumber filters.
            if (ConditionType == "chinesename")
            {
                string[] sqlArr = { @" B.chinesename LIKE '%" + Condition + "%' ", " or B.engname LIKE '%" + Condition + "%' ", " or B.telephone LIKE '%" + Condition + "%' ", " or B.fzrperson LIKE '%" + Condition + "%' ", " or B.address LIKE '%" + Condition + "%' ", " or B.udf17 LIKE '%" + Condition + "%' ", " or B.udf13 LIKE '%" + Condition + "%' ", " or B.udf10 LIKE '%" + Condition + "%' " };
                condition = string.Concat(sqlArr);
            }
            else if (ConditionType == "udf34")
            {
                condition = string.Format("  B.udf34 like '%{0}%' ", Condition);
            }
            else if (ConditionType == "udf31")
            {
                condition = string.Format("  B.udf31 like '%{0}%' ", Condition);
            }
            else if (ConditionType == "udf32")
            {
                condition = string.Format("  B.udf32 like '%{0}%' ", Condition);
            }
            else if (ConditionType == "udf30")
            {
                condition = string.Format("  B.udf30 like '%{0}%' ", Condition);
            }

            // @LoginID is declared once in the batch so the WHERE filter and the IsVisible
            // subquery share the same value. The judge subquery reads this employee's active visit
            // record dated today or later. IsVisible counts related rows whose nayi is the
            // organisation number of the login employee's department. Rows sort non-deleted first,
            // then by Days times Ranking descending.
            string preStr = @"    DECLARE @LoginID nvarchar(100) = '" + LoginID + @"'

    select B.fnumber,B.chinesename,B.udf06,isnull(B.udf02,0) as isfiter,B.address,B.telephone,B.days,GH.btypejob,GH.lastbfdate,GH.nextbfdate,(select count(1) from Solvonor_28_3.dbo.HDBGProdType where Did=B.fid AND Solvonor_28_3.dbo.HDBGProdType.TableName='T_Supplier') as nums,Isnull( " +
"(Select count(1) from Solvonor_28_3.dbo.T_Location where btypeid=B.fid ) ,0 )  as shounums,(Select isnull(udf21,0) From Solvonor_28_3.dbo.T_Location where udf16='10' and btypeid=B.fid ) as mudiicount,(Select Count(1)  From Solvonor_28_3.dbo.HDBGGuiHuaType where Btypeid=B.fid and udf06='拜访') As mailiang,(select judge from Solvonor_28_3.dbo.T_PersonConnectBF where BTypeFid=B.Fid and disabled=0 and YuanGongID=GH.YuanGongFID and BFDate>='" + DateTime.Today.ToString("d") + @"' ) as judge,(select count(nayi) from Solvonor_28_3.dbo.SeeBtypeRelated where seebtypefid=GH.btypefid and nayi in(select a.fnumber from Solvonor_28_3.dbo.T_Organization a INNER JOIN Solvonor_28_3.dbo.T_Emp b on a.fid=b.fdeptid where b.fnumber=@LoginID)  ) as IsVisible,B.udf34,B.udf31,B.udf32,B.udf30,B.udf33 
,TE.FnUMBER AS sportsnumber,TE.FNAME AS sportsname,TE2.FnUMBER AS dynamicnumber,TE2.FNAME AS dynamicname,ISNULL(B.udf25, '') AS hyfenlei,ISNULL(B.udf26, '') AS glfenlei from Solvonor_28_3.dbo.T_Supplier B inner JOIN Solvonor_28_3.dbo.HDBGGuiHuaType GH ON B.FID=GH.BtypeFid
LEFT JOIN Solvonor_28_3.dbo.T_Emp TE ON TE.FNUMBER=B.udf34
LEFT JOIN Solvonor_28_3.dbo.T_Emp TE2 ON TE2.FNUMBER=B.udf32
where GH.iMasterUnit=1 and GH.YuanGongNumber=@LoginID and (" + condition + @")order by B.deleted asc,(B.Days*GH.Ranking) desc,isFiter desc,OperationTime desc
";
            // CountNub is a zero-based page index. For example, CountNub 2 with PageSize 20 gives
            // OFFSET 40 ROW FETCH NEXT 20 ROWS ONLY, which is rows 41 to 60. OFFSET needs the
            // ORDER BY that preStr ends with.
            int nowCount = CountNub * PageSize;
            string goStr = @" OFFSET " + nowCount + @" ROW FETCH NEXT " + PageSize + @" ROWS ONLY
";
            string sql = preStr + goStr;
            // The format only appends a trailing space to the assembled statement.
            string sqlStrWei = string.Format(@"{0} ", sql);

            return QueryForDataTable(GetDbConnStr(DbName), sqlStrWei, null);
        }


        /// <summary>
        /// 获取拜访 销售报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Btypeid arrives as several ids already joined with "','". The quotes written around
            // it at the IN clauses complete the list, so only quotes inside each id are doubled
            // here.
            Btypeid = QuoteInListValues(Btypeid);
            BeginDate = BeginDate == null ? null : BeginDate.Replace("'", "''");
            EndDate = EndDate == null ? null : EndDate.Replace("'", "''");
            sb.Append(@"SELECT T1.fnumber AS cusid, 
");
            sb.Append(@"	T1.chinesename AS cusname, 
");
            sb.Append(@"	T2.FNAME AS depname, 
");
            sb.Append(@"	T3.FNAME AS BtypeName, 
");
            sb.Append(@"	T1.udf13 AS area, 
");
            sb.Append(@"	T1.udf18 AS stall, 
	T1.udf12 AS area_builds, 
");
            sb.Append(@"	T1.udf14 AS shareid, 
	T1.udf17 AS nayi, 
");
            sb.Append(@"	MAX(T4.BfTime) AS BfTime, 
");
            sb.Append(@"	T4.tiBtypefid AS tiBtypefid, 
	T4.timaster AS timaster 
");
            sb.Append(@"FROM Solvonor_28_3.dbo.T_Supplier T1 
INNER JOIN Solvonor_28_3.dbo.T_Organization T2 ON T1.FDEPARTMENTID=T2.FID 
INNER JOIN Solvonor_28_3.dbo.T_Organization T3 ON T1.FGROUP=T3.FID 
INNER JOIN Solvonor_28_3.dbo.HDBGScheduling T4 ON T4.cusfid=T1.fnumber AND T4.timaster='Y' AND T4.Deleted=0 
");
            // First branch: customers with a non-deleted master ('Y') scheduling row whose
            // tiBtypefid is in the list and whose bill date is within the range. Each grouped
            // customer row carries its latest BfTime.
            sb.Append(string.Concat(new string[]
            {
                "where T4.tiBtypefid IN ('",
                Btypeid,
                "')  AND T1.FBILLDATE >= '",
                BeginDate,
                "' AND T1.FBILLDATE <= '",
                EndDate,
                "' "
            }));
            sb.Append(@" and T1.FDELETED=0 
");
            sb.Append(@"GROUP BY T1.fnumber,T1.chinesename,T2.FNAME,T3.FNAME,T1.udf13,T1.udf18,T1.udf12,T1.udf14,T1.udf17,T4.tiBtypefid,T4.timaster 
");
            // Second branch: the same list is matched against the group name T3.FName instead of
            // tiBtypefid. Its column count, order and aliases must match the first SELECT for
            // UNION ALL, which is why the visit columns are NULL.
            sb.Append(@"UNION ALL 
");
            sb.Append("SELECT ");
            sb.Append(@"T1.fnumber AS cusid, T1.chinesename AS cusname, 
");
            sb.Append(@"	T2.FNAME AS depname, T3.FNAME AS BtypeName, 
");
            sb.Append(@"	T1.udf13 AS area, 
");
            sb.Append(@"	T1.udf18 AS stall, T1.udf12 AS area_builds, 
");
            sb.Append(@"	T1.udf14 AS shareid, T1.udf17 AS nayi, 
");
            sb.Append(@"	NULL AS BfTime, NULL AS tiBtypefid, NULL AS timaster 
");
            sb.Append(@"FROM Solvonor_28_3.dbo.T_Supplier T1 
");
            sb.Append(@"INNER JOIN Solvonor_28_3.dbo.T_Organization T2 ON T1.FDEPARTMENTID=T2.FID 
INNER JOIN Solvonor_28_3.dbo.T_Organization T3 ON T1.FGROUP=T3.FID 
");
            sb.Append(string.Concat(new string[]
            {
                "where T3.FName in('",
                Btypeid,
                "')  AND T1.FBILLDATE >= '",
                BeginDate,
                "' AND T1.FBILLDATE <= '",
                EndDate,
                "' "
            }));
            // NOT EXISTS drops any customer that has a master scheduling row of any tiBtypefid, so
            // no customer appears in both branches. A customer scheduled only under an id outside
            // the list appears in neither.
            sb.Append(@" and T1.FDELETED=0 and NOT EXISTS (SELECT 1 FROM Solvonor_28_3.dbo.HDBGScheduling T5 WHERE T5.cusfid=T1.fnumber AND T5.timaster='Y' AND T5.Deleted=0) 
");
            // ORDER BY here applies to the whole UNION ALL result.
            sb.Append(@"ORDER BY cusid 
");

            return GetDBHelper(DbName).QueryForDataTable(sb.ToString(), dt);
        }

        /// <summary>
        /// Splits on the "','" separator, doubles quotes inside each part and joins the parts back.
        /// For example, "A','B'C" gives the parts A and B'C, and the result is "A','B''C". Null
        /// returns null, and a value without the separator is escaped as a single item.
        /// </summary>
        private static string QuoteInListValues(string value)
        {
            if (value == null)
            {
                return null;
            }
            string[] parts = value.Split(new string[] { "','" }, StringSplitOptions.None);
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = parts[i].Replace("'", "''");
            }
            return string.Join("','", parts);
        }

        /// <summary>
        /// 获取拜访 客户资料
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid"></param>
        /// <returns></returns>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            Btypeid = Btypeid == null ? null : Btypeid.Replace("'", "''");

            // Whether any employee is marked with this sparehand2 text decides the batch below. A
            // null scalar takes the else branch.
            string sql3 = @"select fnumber from Solvonor_28_3.dbo.T_Emp where sparehand2='同步电脑'";
            string tongb = GetDBHelper(DbName).QueryScalar(CommandType.Text, sql3, null);
            if (tongb != null)
            {
                sb = new StringBuilder();
                // This probe decides the table read by the third SELECT. With no matching supplier
                // dated today or later, it reads Master and adds udf09 = 0; otherwise it reads
                // T_Supplier. Both names are unqualified, so they resolve in the connection's
                // default database.
                string sql4 = @" select top 1 udf28 from Solvonor_28_3.dbo.T_Supplier where udf28='" + Btypeid + "' and FBILLDATE>='" + DateTime.Today.ToString("d") + "'  ";
                object sql44 = GetDBHelper(DbName).QueryScalar(CommandType.Text, sql4, null);

                string sql11 = @"
DECLARE @LoginID nvarchar(100) = '" + Btypeid + @"'
";
                // Result sets in order: linkmen, location udf21, the Master or T_Supplier rows,
                // and today's visit udf07/udf08. The order differs from the else branch, where the
                // supplier row comes first.
                DataTable dt2 = GetDBHelper(DbName).QueryForDataTable(CommandType.Text, (string.Concat(new string[]
				{
					sql11,
					@" select fnumber,udf06,deleted,
(select fname from Solvonor_28_3.dbo.t_item where b.sex=fnumber and FItemClassID ='4b8e31ee-0105-1000-e000-001ec0a812ad' ) sex
                ,calendar,birthday,duty,describe,businss,department,telephone,email,startdate,decrib,fdcol9,fdcol20,Ranking ,
                 udf01,udf02,udf03   from Solvonor_28_3.dbo.T_Linkman b
                 where BtypeFid=@LoginID and disabled=0 order by Deleted
                Select udf21 from Solvonor_28_3.dbo.T_Location where btypeid=@LoginID
                SELECT  * FROM ",
					(sql44 == null) ? "Master" : "T_Supplier",
					@" where udf28= '",
					Btypeid,
					"' ",
					(sql44 == null) ? "AND udf09 = 0 " : "",
					@"
                select udf07,udf08 from Solvonor_28_3.dbo.T_PersonConnectBF where  disabled=0 and BTypeFID=@LoginID and BFDate>='",
					DateTime.Today.ToString("d"),
					@"'   and BTypeFID=@LoginID order by OperationTime asc;"
				})));
                return dt2;
            }
            else
            {
                // Result sets in order: the supplier row whose fnumber equals Btypeid, linkmen,
                // location udf21 and today's visit udf07/udf08. In the num subquery, a phone id
                // with no t_hardbinding row makes the CASE yield the literal '123' as the
                // macaddress to match.
                DataTable dt2 = GetDBHelper(DbName).QueryForDataTable(CommandType.Text, (string.Concat(new string[]
				{
                    @"
DECLARE @LoginID nvarchar(100) = '",
					Btypeid,
					@"'
SELECT fnumber,
chinesename,
BTypeLevel,
udf16,
udf11,
letter,
views,
udf15,
telephone,
udf13,
udf36,
udf28,
udf17,
udf14,
udf20,
udf18,
udf37,
decrib,
BTypeFlag,
udf06,
address,
udf10,
udf21,
udf12,
udf01,''account,
udf08 ,
dimension,
description,
udf35,
udf27 ,
(select top 1 animalcount from solvonor_ph_3.dbo.temployee a where phoneid=TL.udf21 and isnull(endtime,'')='' and a.macaddress =(SELECT  CASE WHEN COUNT(1) =0 THEN '123' ELSE CASE WHEN (a.macaddress<>HDBK.udf08  AND HDBK.deleted =0 ) THEN ''
ELSE a.macaddress  END  END   FROM Solvonor_28_3.dbo.t_hardbinding HDBK WHERE HDBK.btype =TL.udf21) 
ORDER BY starttime DESC ) AS num from Solvonor_28_3.dbo.T_Supplier TL WHERE fnumber= @LoginID AND udf09 = 0 ;
select fnumber,udf06,deleted,(select fname from Solvonor_28_3.dbo.t_item where b.sex=fnumber and FItemClassID ='4b8e31ee-0105-1000-e000-001ec0a812ad' ) sex
                ,calendar,birthday,duty,describe,businss,department,telephone,email,startdate,decrib,fdcol9,fdcol20,Ranking ,
                 udf01,udf02,udf03   from Solvonor_28_3.dbo.T_Linkman b
                where BtypeFid=@LoginID and disabled=0 order by Deleted
Select udf21 from Solvonor_28_3.dbo.T_Location where btypeid=@LoginID
                select udf07,udf08 from Solvonor_28_3.dbo.T_PersonConnectBF where  disabled=0 and BTypeFID=@LoginID and BFDate>='"
					+ DateTime.Today.ToString("d") + @"'   and BTypeFID=@LoginID order by OperationTime asc"
				})));
                return dt2;
            }
        }
    }
}
