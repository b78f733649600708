/*
 * Serves the customer-visit screens, all against the company database from GetCompanyConnString.
 * GetWeiBTypeVisitList picks one filter by condition type and runs a paged visit list with
 * aggregated feedback text. GetBaiFangSaleReport unions visits a user owns with visits they only
 * created. It turns feedback categories into 0/1 flags and sums them into group totals.
 * GetBaiFangCusinfo may first rewrite client settings, then fills WeiBTypeCusinfoTemp for all
 * visit types. It reads back one type and empties the table, so these three statements must run in
 * that order. Every caller value spliced into a quoted literal goes through QuoteSqlValue first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        #region 客户拜访情况
        /// <summary>
        /// 获取客户拜访情况
        /// </summary>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition, int CountNub, int PageSize)
        {
            // Stays empty when ConditionType matches no branch, so the list is then filtered only
            // by the entry-time cutoff.
            string sqlWhere = "";
            DataTable returnTable = new DataTable();
            // Condition is escaped once here and reused in every branch. Each branch places it
            // inside single quotes.
            string safeCondition = QuoteSqlValue(Condition);
            // BILLMAKER matches any of four cases on a task that is not closed. The user created a
            // non-copy visit, owns a non-copy visit, or owns a visit whose BILLMAKERTYPE is 1. In
            // the last case, with copy flag 1 and BILLMAKERTYPE 2, the owner's FBRANCHNO list
            // contains the condition. That list has '|' turned into ',' and a ',0,' entry removed.
            if (ConditionType == "BILLMAKER")
            {
                string[] Paras = new string[] { @"
                    and isnull(wbt.ClosedFlag,0)= 0 
                    and (
                    (wbv.BILLMAKER='", safeCondition, @"' and ISNULL(wbv.IsWaterCopy,0)=0)
                    or (wbv.USERID='", safeCondition, @"' and ISNULL(wbv.IsWaterCopy,0)=0)
                    or (wbv.USERID =(CASE WHEN isnull(wbv.BILLMAKERTYPE ,0)=1 THEN '", safeCondition, @"' ELSE '#' END))
                    or (wbv.USERID in (select FLoginid 
                    from t_userinfo 
                    where ISNULL(wbv.[IsWaterCopy],0)=1 and ISNULL(wbv.BILLMAKERTYPE,0)=2 and REPLACE(',' + REPLACE(FBRANCHNO,'|',',') + ',',',0,',',',')LIKE '%,", safeCondition, @",%'
                    ))
                    ))                    
                " };
                // Concatenating the array gives one WHERE fragment, with its leading 'and' and
                // balanced parentheses, for placeholder {0}.
                sqlWhere = string.Concat(Paras);
            }
            else if (ConditionType == "USERID")
            {
                sqlWhere = " and (wbv.USERID='" + safeCondition + "') ";
            }
            else if (ConditionType == "COPYFORID")
            {
                // The pattern has a comma before the value and no trailing wildcard. A match needs
                // CopyForIds to end with ',' followed by exactly this id.
                sqlWhere = " and (wbv.CopyForIds like '%," + safeCondition + "') ";
            }
            else if (ConditionType == "YEAR")//按年
            {
                sqlWhere = " and (wbv.visitYear='" + safeCondition + "') ";
            }
            else if (ConditionType == "MONTH")//按月
            {
                // The stored year and month text are joined before comparing. Condition must be
                // given in that same joined form, with no separator.
                sqlWhere = " and (wbv.visitYear+wbv.visitMonth='" + safeCondition + "') ";
            }

            // Placeholders are {0} filter fragment, {1} latest entry time and {2} login id. The
            // login id is matched inside comma-wrapped FLoginIDS lists so only whole ids match.
            // Each STUFF(... FOR XML PATH('')) joins child rows into one string. STUFF then drops
            // the leading separator: two characters for the first column, one for the others.
            // visitFeedbackContents gathers feedback from earlier visits to the same customer,
            // limited to users in regions tied to the login.
            string sqlTemplate = @"
                SELECT 
                stuff((
	                select ',-客户需求成交回复-' 
                            +convert(varchar(19),wbvf.EnterTime,120)
                            +'：'
		                    +wbvf.FeedBack 
	                    ,char(10)	+'_'
	                    from WeiBTypeVistiFeedback wbvf
	                    where wbvf.VisitId=wbv.ID 
	                    and wbvf.TypeId='5f31b826-ed13-45cc-ba90-d58ebbed8503'
                        and wbvf.FbTypeId!='ab8ac683-419d-46ad-87db-cfccf9fe0129'
	                    for xml path('')
                ),1,2,'') as visitFeedbackContent,
                stuff((
	                select ',' + ctv.TypeName from WeiBTypeVistiFeedback wbvf
                        inner join visitType ctv on ctv.ID  = wbvf.TypeId
		                where wbvf.VisitId=wbv.ID
                        AND ISNULL(wbvf.NoSee,0) = 0
		                FOR XML PATH('')
                ),1,1,'') as visitFeedbackTypes,
                stuff((
	                select ','+
                    (case when 
                    CONVERT(varchar(10),wbvf.EnterTime,112)
	                <CONVERT(varchar(10),wbv.EnterTime,112) then '-月'+
	                CONVERT(varchar(7),wbtv.visitYear+wbtv.visitMonth+'01',120)+'拜访藕断丝连下: ' else '' end)
	                +(case when 
                    CONVERT(varchar(10),wbvf.EnterTime,112)
	                >CONVERT(varchar(10),wbv.EnterTime,112) then '-跟进: ' else '' end)

	                +convert(varchar(19),wbvf.EnterTime,120)

                            +'：'
		                    +wbvf.FeedBack  +'【'+wu.FEMPNAME+'】'
	                    ,char(10)	+'_'
	                    from WeiBTypeVistiFeedback wbvf
                        inner join  WeiBTypeVisit wbtv on wbvf.VisitId=wbtv.ID 
	                    left join t_UserInfo wu on wbvf.FUserID=wu.FLoginID 
	                    left join t_userGroup wg on wu.FGROUPID=wg.FID
	                    inner join (select distinct CusCode,CusPCode from WeiBTypeVisit
		                    where WeiBTypeID=(select ID from WeiBType where BillNo ='WXT20181121019')
	                    ) wbd on wbtv.CusCode=wbd.CusCode 
                        and wbtv.CusPCode=wbd.CusPCode
                        and wbtv.EnterTime<wbv.EnterTime
                        and wbvf.FbTypeId!='ab8ac683-419d-46ad-87db-cfccf9fe0129'

                        WHERE 1=1
                        and ISNULL(wbvf.NoSee,0) = 0
	                    and wbvf.FUserID in (select FLoginID from t_UserInfo
	                    WHERE FCusRegionID IN (SELECT CODE FROM Cus_GeneralModel WHERE ','+FLoginIDS+','like '%,{2},%'))
	                    for xml path('')
	            ),1,1,'') as visitFeedbackContents ,
	                CONVERT(varchar(50),u.FEMPNAME) +
	                CONVERT(varchar(50),g.FGROUPNAME) USERNAMES,
	                u.FLoginID USERIDS,
	                CONVERT(varchar(50),u.FEMPNAME) USERIDNAMES,
	                CONVERT(varchar(50),g.FGROUPNAME) USERGROUPNAMES,
	                vt.TypeName,
	                wbv.CusName,
	                wbv.LinkMan visitUser,
	                wbv.Cus_Sex,
	                wbv.LinkPhone,
	                convert(varchar(19),wbv.EnterTime,120) EnterTime,
	                convert(varchar(19),wbv.FeedBackTime,120) FeedBackTime,
	                wbv.FbTypeId,
	                wbv.VisitContent,
	                wbv.VisitTypeId,
	                wbt.Title weipaiTitle,
                    wbv.* 
	            FROM WeiBTypeVisit wbv 
                INNER JOIN WeiBType wbt ON wbv.WeiBTypeID=wbt.ID 
                left join t_UserInfo u on wbv.USERID=u.FLoginID 
	            left join t_userGroup g on u.FGROUPID=g.FID
	            left join VisitType vt on vt.ID = wbt.[TypeID]

                WHERE 1=1 {0}
                    and wbv.EnterTime<='{1}'
	        ";

            // The cutoff is the current server-side clock, formatted as yyyy-MM-dd HH:mm:ss.
            // Visits entered later than this call are left out.
            string strSql = string.Format(sqlTemplate, sqlWhere, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), QuoteSqlValue(LoginID));
            Dictionary<string, object> pageParams = new Dictionary<string, object>();
            pageParams.Add("OrderByDesc", true);
            // CountNub is passed as the page index, and PageSize as rows per page. SelectPageTable
            // pages the query newest first because OrderByDesc is true.
            pageParams.Add("PageIndex", CountNub);
            pageParams.Add("PageSize", PageSize);
            string TempConnectionString = GetCompanyConnString(DbName);
            return SelectPageTable(TempConnectionString, strSql, returnTable, pageParams);
        }
        #endregion
        #region 客户拜访-拜访拓客报表
        /// <summary>
        /// 客户拜访-拜访拓客报表
        /// </summary>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable returnTable = new DataTable();
            // Each flag column yields the text '1' or '0'. The outer query converts them with
            // CONVERT(int, ...) before adding. The level columns test visitClientLevel through the
            // second category's FID.
            string visitColumns = @"
                select
                wbv.CusName,
                wbv.LinkMan,
                c1.CGNAME+'-'+c2.CGNAME KEYNAME,
                case when vcl.visitTypeLevel='A类'
                then '1' else '0' end as visitLevelA,
                case when vcl.visitTypeLevel='B类'
                then '1' else '0' end as visitLevelB,
                case when vcl.visitTypeLevel='C类'
                then '1' else '0' end as visitLevelC,
                case when vcl.visitTypeLevel='D类'
                then '1' else '0' end as visitLevelD,
                case when wbvf.extendType=0
                then '1' else '0' end as baiteAlso,
                case when wbvf.extendType=1
                then '1' else '0' end as baiteNew,
	            case when leishangnum>0
                then '1' else '0' end as baileishang,
	            case when aitinum>0
                then '1' else '0' end as baiti,
                case when aisinum>0
                then '1' else '0' end as baisi,
                case when aichaonum>0
                then '1' else '0' end as baichao,
	            case when aiyunum>0
                then '1' else '0' end as baiyu,
	            case when xiatannum>0
                then '1' else '0' end as baixiatan,
	            case when chawangnum>0
                then '1' else '0' end as chawang,
                case when chufangnum>0
                then '1' else '0' end as chufang,
                case when gouwuwangnum>0
                then '1' else '0' end as caigou,
                case when ruweinum>0
                then '1' else '0' end as ruwei,
                case when guankounum>0
                then '1' else '0' end as minguan,
                case when xiaoxinnum>0
                then '1' else '0' end as minsuxiaoxin,
                case when tongqinnum>0
                then '1' else '0' end as baitongqin,
                case when yanumnum>0
                then '1' else '0' end as baiya,
                case when xienumum>0
                then '1' else '0' end as baixie,
                case when tongxianum>0
                then '1' else '0' end as rutong,
                case when songshounum>0
                then '1' else '0' end as songshou";
            // The inner join to feedback drops visits with no feedback. A visit with several
            // feedback rows yields one row per feedback.
            string visitJoins = @"
                from WeiBTypeVisit wbv
                inner join WeiBTypeVistiFeedback wbvf on wbvf.VisitId=wbv.ID
                left join HM_CusGuanKeType c1 on c1.ID=wbvf.guanKeTypeId1 
                left join HM_CusGuanKeType c2 on c2.ID=wbvf.guanKeTypeId2 
                left join visitClientLevel vcl on c2.FID=vcl.guanKeTypeId ";
            // Group totals overlap, because some flags count in several groups. qita then adds
            // minguan, minsuxiaoxin and all four group sums again. For example, a row with only
            // baiti = 1 gives daxiaochi 1, minyuan 1, changxiaochi 0, meiti 0 and qita 2.
            strSql.Append(@"
                select gg.*,
                CONVERT(int,baileishang)+CONVERT(int,baiti)+CONVERT(int,baisi)+CONVERT(int,baichao)+CONVERT(int,baiyu)+CONVERT(int,baixiatan)
                 daxiaochi,
                CONVERT(int,baichao)+CONVERT(int,chawang)+CONVERT(int,chufang)+CONVERT(int,caigou)+CONVERT(int,ruwei)+CONVERT(int,songshou)+CONVERT(int,rutong)
                 changxiaochi,
                CONVERT(int,baiya)+CONVERT(int,baixie)+CONVERT(int,baiti)+CONVERT(int,baixiatan)+CONVERT(int,baiyu) minyuan,
                CONVERT(int,caigou)+CONVERT(int,ruwei)+CONVERT(int,baiya)+CONVERT(int,baitongqin)+CONVERT(int,baixiatan)+CONVERT(int,baiyu) meiti,
                CONVERT(int,minguan)+(CONVERT(int,baiya)+CONVERT(int,baixie)+CONVERT(int,baiti)+CONVERT(int,baixiatan)+CONVERT(int,baiyu))+CONVERT(int,minsuxiaoxin)+(CONVERT(int,baileishang)+CONVERT(int,baiti)+CONVERT(int,baisi)+CONVERT(int,baichao)+CONVERT(int,baiyu)+CONVERT(int,baixiatan))+(CONVERT(int,baichao)+CONVERT(int,chawang)+CONVERT(int,chufang)+CONVERT(int,caigou)+CONVERT(int,ruwei)+CONVERT(int,songshou)+CONVERT(int,rutong))+(CONVERT(int,caigou)+CONVERT(int,ruwei)+CONVERT(int,baiya)+CONVERT(int,baitongqin)+CONVERT(int,baixiatan)+CONVERT(int,baiyu)) qita
                from (");
            strSql.Append(visitColumns);
            strSql.Append(visitJoins);
            // The first branch holds visits owned by the user (USERID) inside the date range,
            // inclusive at both ends. It keeps only customer names containing the character in the
            // LIKE pattern, and leaves out one fixed name.
            strSql.Append(string.Concat(new string[] { @"
                where wbv.WeiBTypeID=(select ID from WeiBType where BillNo='WXT20190703010')						
                and wbv.CusName like '%材%' and wbv.USERID='", QuoteSqlValue(Btypeid), @"' and wbv.CusName!='示例商行'
                and wbv.enterTime>='", QuoteSqlValue(BeginDate), @"' and wbv.enterTime<='", QuoteSqlValue(EndDate), "'" }));
            strSql.Append(@"
                union all");
            strSql.Append(visitColumns);
            strSql.Append(visitJoins);
            // The second branch holds visits the user created but someone else owns. Requiring
            // USERID to differ from BILLMAKER means a visit owned and created by the same user
            // appears only in the first branch, so UNION ALL does not double it.
            strSql.Append(string.Concat(new string[] { @"
                where wbv.WeiBTypeID=(select ID from WeiBType where BillNo='WXT20190703010')						
                and wbv.CusName like '%材%' and isnull(wbv.USERID,'')<>isnull(wbv.BILLMAKER,'') and wbv.BILLMAKER='", QuoteSqlValue(Btypeid), @"' and wbv.CusName!='示例商行'
                and wbv.enterTime>='", QuoteSqlValue(BeginDate), @"' and wbv.enterTime<='", QuoteSqlValue(EndDate), "'" }));
            // Closes the derived table aliased gg, which the outer select's totals read from.
            strSql.Append(@"
            ) gg                      
                        ");

            string TempConnectionString = GetCompanyConnString(DbName);
            return SelectTable(TempConnectionString, strSql.ToString(), returnTable);
        }
        #endregion
        #region   根据拜访类型和id的查询客户信息
        /// <summary>
        /// 根据拜访类型和id的查询客户信息
        /// </summary>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            StringBuilder strSqlIn = new StringBuilder();
            string TempConnectionString = GetCompanyConnString(DbName);
            #region 判断是否存在拜访类型为行业预拨的编号
            // Returns the text '1' or '0' telling whether any visit type carries the given
            // visitTypeNo. This decides whether client settings are rewritten before the copy.
            string strVisitTypeNo = @"select case when exists(select 1 from WeiBType where visitTypeNo='行业预拨') then '1' else '0' end";

            // GetSingle's third argument is 0. Only an exact "1" result turns the rewrite on.
            bool existsVisitTypeNo = GetSingle(TempConnectionString, strVisitTypeNo, 0) == "1";
            if (existsVisitTypeNo)
            {
                StringBuilder strSqlIns = new StringBuilder();
                // For clients whose PCCode appears on a visit type with that number, sets CGCODE
                // on four setting keys to fixed codes per key. This runs before the insert, though
                // the insert below does not read Client_Setting.
                strSqlIns.Append(@"
                    update csg set csg.CGCODE=(case csg.keyname when 'PCCUSTYPECODE' then '100002' when 'CCUSTYPECODE' then '100012' when 'CUSTYPECODE' then '200264' when 'CUSAREACODE' then '200252' end)
					from Client c 
					inner join Client_Setting csg on c.PCCode=csg.CusCode and csg.keyname in ('PCCUSTYPECODE','CCUSTYPECODE','CUSTYPECODE','CUSAREACODE')
					where c.PCCode in (select CusPCode from WeiBType where visitTypeNo='行业预拨')
                ");
                InsertOrUpdateOrDelete(TempConnectionString, strSqlIns.ToString());
            }
            #endregion
            // Copies candidates for every visit type, not just Btypeid. rn 1 marks visit types
            // whose own CusCode does not match a clue from their visits. rn 2 marks visits with
            // the ssf3 suffix or the network-search clue type, and rn 3 marks all other visits.
            // UNION takes column names from the first branch, so for rn 2 and 3 the userid column
            // holds the visit's WeiBTypeID. CusLinkMans joins each client's contacts as name,
            // salutation by sex, and phone, separated by commas.
            strSqlIn.Append(@"
                insert into WeiBTypeCusinfoTemp(WeiBTypeID,rn,userid,username,CusPCode,CusCode,CusName,CusLinkMan,ModiDate,[Address],Email,LinkPhone,[PhoneNo],[Cus_Sex],[BackupField5],CusLinkMans)
                select 
                t2.WeiBTypeID,
                t2.rn,
                t2.userid,
                t2.username,
                t2.CusPCode,
                t2.CusCode,
                t2.CusName,
                t2.CusLinkMan,
                t2.ModiDate,
                t2.[Address],
                t2.Email,
                t2.LinkPhone,
                t2.[PhoneNo],
                t2.[Cus_Sex],
                t2.[BackupField5],
                    stuff((select ','+c.CONTACKND+'　'+
                    (case when c.CONTACSEX='男' then '先生' else '女士' end)+'　'+c.CONTACTEL 
                         from CLIENTCONTAC c where c.ccode=t2.CusCode 
                    FOR xml path('')),1,1,'') CusLinkMans from (
                    select * from (
                    select wbt.ID WeiBTypeID,1 rn,'我的客户' rx,USERID,username,CusPCode,CusCode,CusName,CusLinkMan,ModiDate,[Address],Email,LinkPhone,PhoneNo,[Cus_Sex],[BackupField5] from WeiBType wbt 
			          where wbt.CusCode not in (
					  select case when visitVagueClueType = '网络寻找新客户' then '' else crm.CCode End as CCode
					  from WeiBTypeVisit wbv
	                  left join CRM_visitWeb crm on wbv.cusPCode = crm.CusPCode
	                  where wbv.WeiBTypeID = wbt.ID
	                  and (visitVagueClueType = '网络寻找新客户' or crm.CCode is not null))
                      union all
                    select wbv.WeiBTypeID,2 as rn,
                    case when visitVagueClueType = '网络寻找新客户' then 'ssf3'
                    else crm.CCode End as CCode,wbv.WeiBTypeID USERID,wbv.CusName username,wbv.CusPCode CusPCode,
		            case when visitVagueClueType = '网络寻找新客户'
		            then 'ssf3'
		            else crm.CCode End as CCode,wbv.CusName,wbt.CusLinkMan,wbv.EnterTime ModiDate
		            ,wbv.Cus_Address Address,wbv.Cus_Email Email,wbv.Cus_Phone LinkPhone,wbv.LinkPhone PhoneNo
		            ,wbv.Cus_Sex CusSex,wbv.BackupField5	 from WeiBTypeVisit wbv 
                    left join CRM_visitWeb crm on wbv.cusPCode=crm.CusPCode
					left join WeiBType wbt on wbt.ID=wbv.WeiBTypeID
                    where (wbv.CusCode like '%ssf3' or visitVagueClueType='网络寻找新客户')
                    union all select wbv.WeiBTypeID,3 as rn, wbv.CusCode CC,wbv.WeiBTypeID USERID,wbv.CusName username,wbv.CusPCode CusPCode, 
                              wbv.CusCode CusCode,wbv.CusName,wbt.CusLinkMan,wbv.EnterTime ModiDate
		            ,wbv.Cus_Address Address,wbv.Cus_Email Email,wbv.Cus_Phone LinkPhone,wbv.LinkPhone PhoneNo
		            ,wbv.Cus_Sex CusSex,wbv.BackupField5 from WeiBTypeVisit wbv 
					left join CRM_visitWeb crm on wbv.cusPCode=crm.CusPCode
					left join WeiBType wbt on wbt.ID=wbv.WeiBTypeID
                    where wbv.CusCode not like '%ssf3'
					and wbv.visitVagueClueType!='网络寻找新客户'
					) t1
                    ) t2
");
            InsertOrUpdateOrDelete(TempConnectionString, strSqlIn.ToString());
            // Only the requested visit type is read back from the filled table.
            string strSqlSelect = @"select rn,userid,username,CusPCode,CusCode,CusName,CusLinkMan,ModiDate,[Address],Email,LinkPhone,[PhoneNo],[Cus_Sex],[BackupField5],CusLinkMans from WeiBTypeCusinfoTemp where WeiBTypeID='" + QuoteSqlValue(Btypeid) + "'";
            // Copy gives a table detached from the DataSet. It stays intact after the temp rows
            // are deleted.
            DataTable DT = Query(TempConnectionString, strSqlSelect).Tables[0].Copy();
            // The delete has no filter, so every row is removed, including rows for other visit
            // types. The table holds nothing between calls.
            string strSqlClear = @"delete from WeiBTypeCusinfoTemp";
            InsertOrUpdateOrDelete(TempConnectionString, strSqlClear);
            return DT;
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null stays null, and string concatenation then adds nothing.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
