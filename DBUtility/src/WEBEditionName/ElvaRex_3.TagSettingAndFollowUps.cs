/*
 * Provides three data-access overrides for this partial class. Each one opens its own DbContext
 * from the WEBQueryStr connection string plus a database name, and disposes it in a finally block,
 * so a connection lives only for one call. SaveTagSetting builds one or two UPDATE statements,
 * depending on which row IDs are supplied, and runs them as a single batch.
 * GetKHTRightInfoSelectList first writes a count query's result into the ref Total and then
 * returns one page of follow-up rows; the count and the page share the same fixed filters and the
 * same appended WHERE fragment. It follows a trading-party path when CRMID is set and a
 * '系统用户'-only path otherwise. GetKtypeList returns the whole styResourceDetail table.
 */
using Model;
using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 操作表单商编
        /// </summary>
        /// <param name="data">Model.Web_Query.SaveTagSettingModel类</param>
        /// <returns>大于0修改成功反之修改失败</returns>
        public override int SaveTagSetting(Model.Web_Query.SaveTagSettingModel data)
        {
            // Every path overwrites this result code. It ends as -2 when TagSetting is empty, 0
            // when neither row ID is given, and 1 once Execute returns without throwing.
            int number = -1;
            DateTime date = DateTime.Now;
            string dated = Convert.ToString(date.ToString("yyyy-MM-dd HH:mm:ss"));
            // A null or empty TagSetting returns -2 before any SQL is built or any connection is
            // opened.
            if (string.IsNullOrEmpty(data.TagSetting) == false)
            {
                string sql = "";
                // Each supplied ID adds its own statement, and both statements write the same
                // @TagSetting value into TagSetting and TagJFBType. When both IDs are given, sql
                // holds two semicolon-terminated UPDATEs that run together in one Execute call.
                if (string.IsNullOrEmpty(data.ssfPriceUserTotaskID) == false)
                {
                    sql = sql + @" UPDATE ssfPriceUserTotask set TagSetting=@TagSetting";
                    sql = sql + @",TagJFBType=@TagSetting where "
                        + @" ssfPriceUserTotaskID =@ssfPriceUserTotaskID;";
                }
                // This check is independent of the one above, so supplying only this ID yields
                // just the second UPDATE.
                if (string.IsNullOrEmpty(data.ssfPriceUserTotaskMainEduCationAbILityID) == false)
                {
                    sql = sql + @" UPDATE ssfPriceUserTotaskMainEduCationAbILity set TagSetting=@TagSetting";
                    sql = sql + @",TagJFBType=@TagSetting where "
                        + @" ssfPriceUserTotaskMainEduCationAbILityID =@ssfPriceUserTotaskMainEduCationAbILityID;";
                }

                // sql is still empty only when both IDs were null or empty. In that case no
                // connection is opened and 0 is returned.
                if (string.IsNullOrEmpty(sql) == false)
                {
                    // The context is created only when there is SQL to run. The finally below owns
                    // its disposal.
                    DbContext context = com.Get(DAHelper.GetConnectionStringsEntity().WEBQueryStr, data.DBName);
                    try
                    {
                        // The property names match the @ placeholders in sql. One object serves
                        // both statements, whichever of them were appended.
                        object param = new
                        {
                            TagSetting = data.TagSetting,
                            ssfPriceUserTotaskID = data.ssfPriceUserTotaskID,
                            ssfPriceUserTotaskMainEduCationAbILityID = data.ssfPriceUserTotaskMainEduCationAbILityID
                        };
                        // If Execute throws, the finally still disposes the context and the
                        // exception propagates, so no result code is returned.
                        context.Execute(sql, param);
                        // The code becomes 1 once Execute returns. The number of rows the UPDATEs
                        // matched is not checked, so 1 also comes back when no row had the given
                        // ID.
                        number = 1;
                    }
                    finally
                    {
                        // This runs on success and on exception alike, releasing the connection
                        // opened for this call.
                        if (context != null)
                        {
                            context.Dispose();
                        }
                    }
                }
                else
                {
                    number = 0;
                }
            }
            else
            {
                number = -2;
            }

            return number;
        }

        /// <summary>
        /// 查询系统权限工作过程手机销售单列表
        /// </summary>
        /// <param name="data">Model.Web_Query.GetKHTRightInfoSelectListModel类</param>
        /// <param name="Total">总数量</param>
        /// <param name="DBName">数据库链接</param>
        /// <returns>数据集</returns>
        public override DataTable GetKHTRightInfoSelectList(Model.Web_Query.GetKHTRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // One context serves every query in both paths. The finally disposes it on every exit,
            // including the early returns inside the try.
            DbContext context = com.Get(DAHelper.GetConnectionStringsEntity().WEBQueryStr, DBName);
            try
            {
                // A non-empty CRMID takes the trading-party path, which returns at its end. Any
                // other value falls through to the '系统用户' path further down.
                if (string.IsNullOrEmpty(data.CRMID) == false)
                {
                    // Both the count and the page query in this path bind this object. An empty
                    // WhereStr is replaced with "1=1" before binding, and CRMID feeds the
                    // TradingParty filter.
                    object read2 = new
                    {
                        WhereStr = !string.IsNullOrEmpty(data.WhereStr) ? data.WhereStr : "1=1",
                        RightSQL = "'" + data.RightSQL + "'",
                        CRMID = data.CRMID
                    };

                    // WHERESt is spliced in as {0} after the fixed conditions, so every fragment
                    // must begin with " and". ORDERST is spliced in as the count query's ORDER BY
                    // and as the page query's ROW_NUMBER() OVER clause.
                    string WHERESt = "";
                    string ORDERST = "";
                    // This count covers every ssfFollowUp row whose ModuleName is '模拟用户', across
                    // the whole table rather than only this CRMID. It chooses the excluded module
                    // in the middle branch, and the override below uses it to replace the sort.
                    int modelCount = DapperExtensions.ExecuteSingle<int>(context, 500, @" SELECT  count(1) from ssfFollowUp where ssfFollowUp.ModuleName ='模拟用户';", null, null, null, CommandType.Text);
                    // There are three cases. A RightSQL filters on the status's
                    // NotApproveModifyRightSQL and sorts newest first. With no RightSQL and no
                    // WhereStr, the excluded module depends on modelCount and the sort puts the
                    // highest modelnumber first. Otherwise '模拟用户' rows are excluded and the
                    // date-first sort is used.
                    if (string.IsNullOrEmpty(data.RightSQL) == false)
                    {
                        WHERESt = WHERESt + @" and wfrstatus.NotApproveModifyRightSQL in (@RightSQL) ";
                        ORDERST = ORDERST + @" ssfFollowUp.DataUpdateDate desc ,
                        wfrStatus.StatusName desc,ssfFollowUp.TradingParty,TSstatus.SortID desc";
                    }
                    else if (string.IsNullOrEmpty(data.WhereStr))
                    {
                        // For example, with no '模拟用户' rows anywhere, modelCount is 0 and the
                        // fragment excludes '人事数据'. With one or more such rows, it excludes '模拟用户'
                        // instead.
                        if (modelCount == 0)
                        {
                            WHERESt = WHERESt + @" and ssfFollowUp.ModuleName !='人事数据' ";
                        }
                        else
                        {
                            WHERESt = WHERESt + @" and ssfFollowUp.ModuleName !='模拟用户' ";
                        }
                        // TempModel.modelnumber is the number of commas in FollowUpID. The join
                        // fills it only for '模拟用户' rows, so it is NULL for every other row.
                        ORDERST = ORDERST + @" TempModel.modelnumber desc, ssfFollowUp.DataUpdateDate desc ";
                    }
                    else
                    {
                        WHERESt = WHERESt + @" and ssfFollowUp.ModuleName !='模拟用户' ";
                        ORDERST = ORDERST + @" ssfFollowUp.DataUpdateDate desc ,
                        wfrStatus.StatusName desc,ssfFollowUp.TradingParty,TSstatus.SortID desc";
                    }
                    // This runs after the three-way branch on purpose. Whenever any '模拟用户' row
                    // exists, it replaces whatever sort order was chosen above with TradingParty,
                    // then FollowUpID.
                    if (modelCount > 0)
                    {
                        ORDERST = @" ssfFollowUp.TradingParty, ssfFollowUp.FollowUpID ";
                    }
                    // When set, only rows whose SolutionOrAppend is 0 are counted and paged.
                    if (data.TagReadTowhere)
                    {
                        WHERESt = WHERESt + @" and ssfFollowUp.SolutionOrAppend = 0 ";
                    }

                    // The count query's ORDER BY does not change the number it returns, but {1}
                    // must still parse. ORDERST may therefore only use aliases joined here:
                    // ssfFollowUp, wfrStatus, TSstatus and TempModel. This query has no GROUP BY,
                    // so it counts joined rows, while the page query groups by FollowUpID.
                    string sql = string.Format(@" SELECT  count(1)
                        from ssfFollowUp 
                        LEFT JOIN  (SELECT ssfFollowUp.FollowUpID,GROUP_CONCAT(ssfFollowUpAppend.FollowUpID) as AppendIDGroup
                        from ssfFollowUp  Left join ssfFollowUp as ssfFollowUpAppend on 
                        ssfFollowUp.FollowUpID =ssfFollowUpAppend.SolutionID group by ssfFollowUp.FollowUpID 
                        ) as TEMPsolution on TEMPsolution.FollowUpID = ssfFollowUp.FollowUpID
                        left join cmfTradingparty on cmfTradingparty.TradingPartyID=ssfFollowUp.TradingParty 
                        left join smfDepartment as d1 on cmfTradingparty.DepartmentID=d1.DepartmentID
                        left join smfDepartment as d2 on d1.ParentID=d2.DepartmentID                        
                        left join wfrStatus on wfrstatus.StatusID=ssfFollowUp.Status
                        left join (SELECT ssfFollowUp.FollowUpID,ROUND(length(ssfFollowUp.FollowUpID) - length(replace(ssfFollowUp.FollowUpID,',',''))) as modelnumber from ssfFollowUp) 
                        as TempModel on TempModel.FollowUpID = ssfFollowUp.FollowUpID and ssfFollowUp.ModuleName ='模拟用户'
                        left join ssfFollowUp as TSstatus on  TSstatus.FollowUpID = TEMPsolution.AppendIDGroup
                        and TSstatus.Status not in('153095815462155655','153100610213202477','153146341877576614')
                        where (@WhereStr) and ssfFollowUp.ModuleName !='系统用户' and ssfFollowUp.ModuleName !='人事数据'
                        and ssfFollowUp.TradingParty = @CRMID
                        and(ssfFollowUp.Status not in('130692427483765893', '130692477074547208', '131849898331675208') ) {0}
                        ORDER BY {1};", WHERESt, ORDERST);

                    // Total is written before the page query runs. The caller sees it even if the
                    // page query later throws.
                    Total = DapperExtensions.ExecuteSingle<int>(context, 500, sql, read2, null, null, CommandType.Text);

                    // The inner select numbers the grouped rows with ROW_NUMBER over ORDERST, and
                    // the outer select keeps RowNumber BETWEEN {1} AND {2}. For example, PageIndex
                    // 3 with PageSize 20 gives BETWEEN 41 AND 60, and PageIndex 1 gives 1 through
                    // PageSize. Row order comes from RowNumber, so changing ORDERST changes which
                    // rows fall on each page.
                    string sqlStr = string.Format(@" SELECT * FROM ( SELECT  ssfFollowUp.FollowUpID
                        ,ROW_NUMBER() OVER (ORDER BY {3}) as RowNumber
                        ,ifnull(smfDepartment.DepartmentName, '') as DepartmentNameto
                        ,ifnull(d1.DepartmentName, '') as DepartmentName1to
                        ,ifnull(d2.DepartmentName, '') as DepartmentName2to
                        ,ssfFollowUp.TradingParty 
                        ,cmfTradingparty.TradingPartyName,Convert(ssfFollowUp.DataUpdateDate,char(19)) as DataUpdateDateChar,ssfFollowUp.Status,ssfFollowUp.FollowUpNumber,wfrStatus.StatusName
                        ,ssfFollowUp.CreateDate,ssfFollowUp.OpraterPerson,ssfFollowUp.ModuleName
                        ,ssfFollowUp.Remark,ssfFollowUp.Remark1,ssfFollowUp.Remark2,ssfFollowUp.Remark3,ssfFollowUp.Remark4,ssfFollowUpAct.FollowUpActType,ssfFollowUpAct.FollowUpActID,ssfFollowUpAct.GPSX,ssfFollowUpAct.GPSY
						,ssfFollowUp.FinConfirmDate,ssfFollowUp.DomainRightSQL,consiOfQuot.FollowUpAmount as FollowUpAmountcn,(case when (consiOfQuot.FollowUpAmount > '0') then consiOfQuot.FollowUpAmount 
						ELSE ssfFollowUp.FollowUpAmount END) as FollowUpAmount
                        ,(case when (MAXModifyPrice.GrossProfitRate > '0' and MAXModifyPrice.GrossProfitRate < 1) then concat(Convert(MAXModifyPrice.GrossProfitRate*100,char(19)),'%') ELSE '————' END) as GrossProfitRate
                        ,(case when (ssfFollowUp.CooperationModel = '150380882320747490') then '直销' when (ssfFollowUp.CooperationModel = '150380917919366474') then '代销' when (ssfFollowUp.CooperationModel = '150381643675101522') then '合作' ELSE ssfFollowUp.CooperationModel END) as CooperationModel
                        ,case when ssfFollowUpAct.FollowUpActType >'0' then ssfFollowUpAct.FollowUpActType else null end as FollowUpActModel
                        ,case when  MAXModifyPrice.FollowUpActType='Q' then MAXModifyPrice.ChangePrice else null end as ChangeModelPrice
                        ,ifnull(followup.pricecontrol,this_followup.pricecontrol) as pricecontrol,TEMPsolution.AppendIDGroup,TSstatus.Status as TSStatusS,TSstatus.DataUpdateDate As TSStatusDate,TSstatus.ModuleName As TSStatusMOM
                          from ssfFollowUp LEFT JOIN  (SELECT ssfFollowUp.FollowUpID,GROUP_CONCAT(ssfFollowUpAppend.FollowUpID) as AppendIDGroup
                        from ssfFollowUp  Left join ssfFollowUp as ssfFollowUpAppend on ssfFollowUp.FollowUpID =ssfFollowUpAppend.SolutionID group by ssfFollowUp.FollowUpID 
                        ) as TEMPsolution on TEMPsolution.FollowUpID = ssfFollowUp.FollowUpID
                         
                        left join (SELECT ssfFollowUpAct.FollowupID,ssfFollowUpAct.FollowUpActType,ssfFollowUpAct.FollowUpActID,ssfFollowUpAct.GPSX,ssfFollowUpAct.GPSY from ssfFollowUpAct where FollowUpAct = '150013715259924503' ) as ssfFollowUpAct on ssfFollowUpAct.FollowupID = ssfFollowUp.FollowUpID        
                            left join (select DepartmentID,DepartmentName from smfDepartment  where DeletedFlag=0) as smfDepartment
                            on ssfFollowUp.DepartmentID = smfDepartment.DepartmentID
                        LEFT JOIN wfrState     on ssfFollowUp.StateID=wfrState.StateID
						LEFT JOIN wfrStatus     on ssfFollowUp.Status=wfrStatus.StatusID
                        LEFT JOIN cmfTradingparty     on cmfTradingparty.TradingPartyID=ssfFollowUp.TradingParty 
						LEFT JOIN smfResourceDetail  as smfResourceDetail2     on ssfFollowUp.TradingPartyType=smfResourceDetail2.ResourceDetailID
                        left join  smfResourceDetail on ssfFollowUp.Origin=smfResourceDetail.ResourceDetailID
                        left join  smfResourceDetail as smfResourceDetail1 on ssfFollowUp.OperationReport=smfResourceDetail1.ResourceDetailID
                        left join  smfResourceDetail as smfResourceServey on ssfFollowUp.CorversitionResult=smfResourceServey.ResourceDetailID
                        LEFT JOIN (select smfUser.UserName as UserNameZ,smfUser.UserID,smfResource.ResourceName as ResourceName2 from  smfUser , smfResource where smfUser.UserIdentity = smfResource.ResourceID) as smfUser2  on  ssfFollowUp.OpraterPerson=smfUser2.UserID 

                        left join (select followup.FollowUpID,followup.MaxModifyPriceID,followup.BOMSys,followupmod.ProductPrice,followupmod.ProductTax,followupmod.BeTradingParty,followupmod.FollowUpNumber
						,followupmod.FollowUpActType,followupmod.ChangePrice,followupmod.GrossProfitRate,followupmod.DiscountRate,followupmod.FollowUpQuantity from ssfFollowUp followup 
						left join ssfFollowUp followupmod on followupmod.FollowUpID=followup.MaxModifyPriceID) as MAXModifyPrice on MAXModifyPrice.FollowUpID=ssfFollowUp.FollowUpID						 

                        left join (select followup.FollowUpID,followup.pricecontrol,followup.FollowUpNumber 
						from ssfFollowUp followup where followup.SolutionOrAppend = 0) as followup on ssfFollowUp.FollowUpNumber=followup.FollowUpNumber and followup.SolutionOrAppend=0

                        left join (select followup.FollowUpID,followup.pricecontrol,followup.FollowUpNumber 
						from ssfFollowUp followup) as this_followup on ssfFollowUp.FollowUpID=this_followup.FollowUpID

						left join (select followup.FollowUpID,sum(followup.FollowUpAmount) as FollowUpAmount,followup.FollowUpNumber 
						from ssfFollowUp followup where followup.SolutionOrAppend = 1 and followup.Status='153146341877576614'  group by followup.FollowUpNumber ) as consiOfQuot on ssfFollowUp.FollowUpNumber=consiOfQuot.FollowUpNumber

                        left join smfResourceDetail  as smfResourceDetail3     on ssfFollowUp.TaskType=smfResourceDetail3.ResourceDetailID
                        left join smfResourceDetail  as smfResourceDetail4     on ssfFollowUp.Quotation=smfResourceDetail4.ResourceDetailID
                        LEFT JOIN (select smfUser.UserName as UserNameZ,smfUser.UserID,smfResource.ResourceName as ResourceName2 from  smfUser , smfResource where smfUser.CRMID = smfResource.ResourceID) as smfUser4  on  cmfTradingparty.SalesMan=smfUser4.UserID 
                        left join smfResourceDetail  as smfResourceDetail5     on ssfFollowUp.VisualCondition=smfResourceDetail5.ResourceDetailID
                        left join (select smfUser.UserName as UserNameZ,smfUser.CompellationID,smfUser.NamePid,smfUser.NamePcode,smfResource.ResourceName as ResourceName2 from  smfUser , smfResource 
						where smfUser.UserIdentity = smfResource.ResourceID) as smfUser5  on  ssfFollowUp.OpraterPerson=smfUser5.CompellationID 
						left join smfDepartment as d1 on d1.DepartmentID = cmfTradingparty.DepartmentID
						left join smfDepartment as d2 on d2.DepartmentID = d1.ParentID
                        left join wfrStatus  as TSstatus     on TSstatus.StatusID=TEMPsolution.AppendIDGroup
                        left join (SELECT ssfFollowUp.FollowUpID,ROUND(length(ssfFollowUp.FollowUpID) - length(replace(ssfFollowUp.FollowUpID,',',''))) as modelnumber from ssfFollowUp) 
                        as TempModel on TempModel.FollowUpID = ssfFollowUp.FollowUpID and ssfFollowUp.ModuleName ='模拟用户'

                          WHERE   (@WhereStr) and ssfFollowUp.ModuleName !='系统用户' and ssfFollowUp.ModuleName !='人事数据'
                        and ssfFollowUp.TradingParty = @CRMID
                        AND 
                        (ssfFollowUp.Status not in('130692427483765893', '130692477074547208', '131849898331675208') ) {0}
                        group by ssfFollowUp.FollowUpID 
                        ) as TempPage WHERE TempPage.RowNumber BETWEEN {1} AND {2} ORDER BY TempPage.RowNumber;",
                        WHERESt, (data.PageIndex - 1) * data.PageSize + 1, data.PageIndex * data.PageSize, ORDERST);

                    // FollowUpAmount shows the consiOfQuot sum when it is positive and the row's
                    // own amount otherwise. GrossProfitRate is shown as rate*100 followed by '%'
                    // only when it lies strictly between 0 and 1, and as '————' otherwise. The
                    // three listed CooperationModel IDs become labels and any other value passes
                    // through unchanged.
                    return DapperExtensions.ExecuteReaderToTable(context, sqlStr, read2, null, null, CommandType.Text);
                }

                // This object has no CRMID, because this path never filters by trading party. The
                // WhereStr default is the same as in the other path.
                object read2x = new
                {
                    WhereStr = !string.IsNullOrEmpty(data.WhereStr) ? data.WhereStr : "1=1",
                    RightSQL = "'" + data.RightSQL + "'"
                };

                string WHEREStx = "";
                // Unlike the other path, this fragment does not depend on a model count or on
                // WhereStr. Without a RightSQL, it always excludes '模拟用户' on top of the fixed
                // ModuleName = '系统用户' condition.
                if (string.IsNullOrEmpty(data.RightSQL) == false)
                {
                    WHEREStx = WHEREStx + @" and wfrstatus.NotApproveModifyRightSQL in (@RightSQL) ";
                }
                else
                {
                    WHEREStx = WHEREStx + @" and ssfFollowUp.ModuleName !='模拟用户' ";
                }
                // With TagReadTowhere set, a pre-check runs before any count. If any matching
                // '系统用户' row has SolutionOrAppend = 1, an empty DataTable with no columns is
                // returned and Total keeps whatever value the caller passed in.
                if (data.TagReadTowhere)
                {
                    string sqlCheck = @" SELECT  count(1) from ssfFollowUp where (@WhereStr) and ssfFollowUp.ModuleName = '系统用户' and ssfFollowUp.SolutionOrAppend = 1;";
                    if (DapperExtensions.ExecuteSingle<int>(context, 500, sqlCheck, read2x, null, null, CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }
                    // This is reached only when the pre-check found no such rows. The count and
                    // page queries are then limited to rows with SolutionOrAppend 0.
                    WHEREStx = WHEREStx + @" and (ssfFollowUp.SolutionOrAppend = 0  ) ";
                }

                // The filters match the page query below, with ModuleName fixed to '系统用户' and the
                // same three statuses excluded. This count has no GROUP BY.
                string sqlx = string.Format(@" SELECT  count(1)
                        from ssfFollowUp 
						LEFT JOIN  (SELECT ssfFollowUp.FollowUpID,GROUP_CONCAT(ssfFollowUpAppend.FollowUpID) as AppendIDGroup
                        from ssfFollowUp  Left join ssfFollowUp as ssfFollowUpAppend on 
                        ssfFollowUp.FollowUpID =ssfFollowUpAppend.SolutionID group by ssfFollowUp.FollowUpID 
						) as TEMPsolution on TEMPsolution.FollowUpID = ssfFollowUp.FollowUpID
                        left join cmfTradingparty on cmfTradingparty.TradingPartyID=ssfFollowUp.TradingParty 
                        left join smfDepartment as d1 on cmfTradingparty.DepartmentID=d1.DepartmentID
                        left join smfDepartment as d2 on d1.ParentID=d2.DepartmentID
                        left join wfrStatus on wfrstatus.StatusID=ssfFollowUp.Status

                        where (@WhereStr)  and ssfFollowUp.ModuleName = '系统用户'
                        and(ssfFollowUp.Status not in('130692427483765893', '130692477074547208', '131849898331675208') )
                        {0};", WHEREStx);

                // As in the other path, Total is set before the page is fetched.
                Total = DapperExtensions.ExecuteSingle<int>(context, 500, sqlx, read2x, null, null, CommandType.Text);

                // This path pages with MySQL's LIMIT offset, count instead of ROW_NUMBER, always
                // ordered by DataUpdateDate descending. {2} is the offset and {1} the page size.
                // For example, PageIndex 2 with PageSize 15 gives LIMIT 15, 15, which returns rows
                // 16 to 30.
                string sqlStrx = string.Format(@" SELECT  ssfFollowUp.FollowUpID ,ifnull(smfDepartment.DepartmentName, '') as DepartmentNameto
                        ,ifnull(d1.DepartmentName, '') as DepartmentName1to
                        ,ifnull(d2.DepartmentName, '') as DepartmentName2to,ssfFollowUp.TradingParty ,cmfTradingparty.TradingPartyName,Convert(ssfFollowUp.DataUpdateDate,char(19)) as DataUpdateDateChar,
                        ssfFollowUp.Status,ssfFollowUp.FollowUpNumber,wfrStatus.StatusName
                        ,ssfFollowUp.CreateDate,ssfFollowUp.OpraterPerson,ssfFollowUp.ModuleName
                        ,ssfFollowUp.Remark,ssfFollowUp.Remark1,ssfFollowUp.Remark2,ssfFollowUp.Remark3,ssfFollowUp.Remark4,ssfFollowUpAct.FollowUpActType,ssfFollowUpAct.FollowUpActID,ssfFollowUpAct.GPSX,ssfFollowUpAct.GPSY
						,ssfFollowUp.FinConfirmDate,ssfFollowUp.DomainRightSQL,consiOfQuot.FollowUpAmount as FollowUpAmountcn,(case when (consiOfQuot.FollowUpAmount > '0') then consiOfQuot.FollowUpAmount 
						ELSE ssfFollowUp.FollowUpAmount END) as FollowUpAmount
                        ,(case when (MAXModifyPrice.GrossProfitRate > '0' and MAXModifyPrice.GrossProfitRate < 1) then concat(Convert(MAXModifyPrice.GrossProfitRate*100,char(19)),'%') ELSE '————' END) as GrossProfitRate
                        ,(case when (ssfFollowUp.CooperationModel = '150380882320747490') then '直销' when (ssfFollowUp.CooperationModel = '150380917919366474') then '代销' when (ssfFollowUp.CooperationModel = '150381643675101522') then '合作' ELSE ssfFollowUp.CooperationModel END) as CooperationModel
                        ,case when ssfFollowUpAct.FollowUpActType >'0' then ssfFollowUpAct.FollowUpActType else null end as FollowUpActModel
                        ,case when  MAXModifyPrice.FollowUpActType='Q' then MAXModifyPrice.ChangePrice else null end as ChangeModelPrice
                        ,ifnull(followup.pricecontrol,this_followup.pricecontrol) as pricecontrol,TEMPsolution.AppendIDGroup,TSstatus.Status as TSStatusS
                        ,TSstatus.DataUpdateDate As TSStatusDate,TSstatus.ModuleName As TSStatusMOM 
                        from ssfFollowUp LEFT JOIN  (SELECT ssfFollowUp.FollowUpID,GROUP_CONCAT(ssfFollowUpAppend.FollowUpID) as AppendIDGroup
                        from ssfFollowUp  Left join ssfFollowUp as ssfFollowUpAppend on  ssfFollowUp.FollowUpID =ssfFollowUpAppend.SolutionID group by ssfFollowUp.FollowUpID 
						) as TEMPsolution on TEMPsolution.FollowUpID = ssfFollowUp.FollowUpID

                        left join (SELECT ssfFollowUpAct.FollowupID,ssfFollowUpAct.FollowUpActType,ssfFollowUpAct.FollowUpActID,ssfFollowUpAct.GPSX,ssfFollowUpAct.GPSY 
                        from ssfFollowUpAct where FollowUpAct = '150013715259924503' ) as ssfFollowUpAct on ssfFollowUpAct.FollowupID = ssfFollowUp.FollowUpID        
                            left join (select DepartmentID,DepartmentName from smfDepartment  where DeletedFlag=0) as smfDepartment
                            on ssfFollowUp.DepartmentID = smfDepartment.DepartmentID
                        LEFT JOIN wfrState     on ssfFollowUp.StateID=wfrState.StateID
						LEFT JOIN wfrStatus     on ssfFollowUp.Status=wfrStatus.StatusID
                        LEFT JOIN cmfTradingparty     on cmfTradingparty.TradingPartyID=ssfFollowUp.TradingParty 
						LEFT JOIN smfResourceDetail  as smfResourceDetail2     on ssfFollowUp.TradingPartyType=smfResourceDetail2.ResourceDetailID
                        left join  smfResourceDetail on ssfFollowUp.Origin=smfResourceDetail.ResourceDetailID
                        left join  smfResourceDetail as smfResourceDetail1 on ssfFollowUp.OperationReport=smfResourceDetail1.ResourceDetailID
                        left join  smfResourceDetail as smfResourceServey on ssfFollowUp.CorversitionResult=smfResourceServey.ResourceDetailID
                        LEFT JOIN (select smfUser.UserName as UserNameZ,smfUser.UserID,smfResource.ResourceName as ResourceName2 from  smfUser , smfResource 
						where smfUser.UserIdentity = smfResource.ResourceID) as smfUser2  on  ssfFollowUp.OpraterPerson=smfUser2.UserID 

                        left join (select followup.FollowUpID,followup.MaxModifyPriceID,followup.BOMSys,followupmod.ProductPrice,followupmod.ProductTax,followupmod.BeTradingParty,followupmod.FollowUpNumber
						,followupmod.FollowUpActType,followupmod.ChangePrice,followupmod.GrossProfitRate,followupmod.DiscountRate,followupmod.FollowUpQuantity from ssfFollowUp followup 
						left join ssfFollowUp followupmod on followupmod.FollowUpID=followup.MaxModifyPriceID) as MAXModifyPrice on MAXModifyPrice.FollowUpID=ssfFollowUp.FollowUpID						 

                        left join (select followup.FollowUpID,followup.pricecontrol,followup.FollowUpNumber 
						from ssfFollowUp followup where followup.SolutionOrAppend = 0) as followup on ssfFollowUp.FollowUpNumber=followup.FollowUpNumber and followup.SolutionOrAppend=0

                        left join (select followup.FollowUpID,followup.pricecontrol,followup.FollowUpNumber 
						from ssfFollowUp followup) as this_followup on ssfFollowUp.FollowUpID=this_followup.FollowUpID

						left join (select followup.FollowUpID,sum(followup.FollowUpAmount) as FollowUpAmount,followup.FollowUpNumber from ssfFollowUp followup where followup.SolutionOrAppend = 1 and followup.Status='153146341877576614'
                        group by followup.FollowUpNumber ) as consiOfQuot on ssfFollowUp.FollowUpNumber=consiOfQuot.FollowUpNumber

                        left join smfResourceDetail  as smfResourceDetail3     on ssfFollowUp.TaskType=smfResourceDetail3.ResourceDetailID
                        left join smfResourceDetail  as smfResourceDetail4     on ssfFollowUp.Quotation=smfResourceDetail4.ResourceDetailID
                        LEFT JOIN (select smfUser.UserName as UserNameZ,smfUser.UserID,smfResource.ResourceName as ResourceName2 from  smfUser , smfResource
						where smfUser.CRMID = smfResource.ResourceID) as smfUser4  on  cmfTradingparty.SalesMan=smfUser4.UserID 
                        left join smfResourceDetail  as smfResourceDetail5     on ssfFollowUp.VisualCondition=smfResourceDetail5.ResourceDetailID
                        left join (select smfUser.UserName as UserNameZ,smfUser.CompellationID,smfUser.NamePid,smfUser.NamePcode,smfResource.ResourceName as ResourceName2 from  smfUser , smfResource 
						where smfUser.UserIdentity = smfResource.ResourceID) as smfUser5  on  ssfFollowUp.OpraterPerson=smfUser5.CompellationID 
						left join smfDepartment as d1 on d1.DepartmentID = cmfTradingparty.DepartmentID
						left join smfDepartment as d2 on d2.DepartmentID = d1.ParentID
                        left join wfrStatus  as TSstatus     on TSstatus.StatusID=TEMPsolution.AppendIDGroup

                          WHERE     (@WhereStr) and ssfFollowUp.ModuleName = '系统用户'
                        AND 
                        (ssfFollowUp.Status not in('130692427483765893', '130692477074547208', '131849898331675208') ) {0}
                        group by ssfFollowUp.FollowUpID  

                        ORDER BY ssfFollowUp.DataUpdateDate desc
						LIMIT {2} , {1};", WHEREStx, data.PageSize, (data.PageIndex - 1) * data.PageSize);

                // The table is returned straight from the reader, and the finally below still
                // disposes the shared context.
                return DapperExtensions.ExecuteReaderToTable(context, sqlStrx, read2x, null, null, CommandType.Text);
            }
            finally
            {
                // This is reached after either path's return and after any exception from the
                // queries.
                if (context != null)
                {
                    context.Dispose();
                }
            }
        }
        

        /// <summary>
        /// 获取类型列表
        /// </summary>
        /// <param name="StypeID">类型主键串</param>
        /// <param name="DBName">数据库链接</param>
        /// <returns>类型数据列表</returns>
        public override DataTable GetKtypeList(string StypeID, string DBName)
        {
            // Each call opens its own context for the given database name, and the finally below
            // disposes it.
            DbContext context = com.Get(DAHelper.GetConnectionStringsEntity().WEBQueryStr, DBName);
            try
            {
                // string.Format with no placeholders returns the text unchanged. The query returns
                // every row and column of styResourceDetail.
                string sql = string.Format(@"  SELECT  * from styResourceDetail;");


                // No parameter object is passed, because the SQL has no placeholders.
                return DapperExtensions.ExecuteReaderToTable(context, sql, null, null, null, CommandType.Text);
            }
            finally
            {
                // This disposes the context whether the read succeeds or throws.
                if (context != null)
                {
                    context.Dispose();
                }
            }
        }
        
    }
}
