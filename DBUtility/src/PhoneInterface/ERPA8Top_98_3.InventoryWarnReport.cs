/*
 * Builds and runs the paged inventory-warning report query. The request's Type first sets a filter
 * on Type values and the quantity expression compared with the SystemSet threshold. ShopId, Source
 * and Type then pick one of nine SQL texts that list the shop codes to report on. Those pieces, a
 * parameter dictionary and an empty DataTable go to GetReportSql, and the resulting SQL runs
 * through SqlHelper.ExecuteDataTable with the same dictionary. Any parameter a generated text
 * names must be added to that dictionary before the call.
 */
using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetInventoryWarnReport(GetInventoryWarnReportObject model, int pageSize, int pageIndex)
        {
            // inventoryQty and typeSql are spliced into SQL text rather than bound as parameters,
            // so they hold either a numeric literal or a column reference.
            string inventoryQty = "";
            string time = "640";
            string typeSql = "";
            // Type "10" compares the constant 32767 with the threshold instead of a per-row
            // quantity, and it widens the Type filter to three codes.
            if (model.Type == "10")
            {
                inventoryQty = "32767";
                time = "30001";
                typeSql = @" and Type in ('A0150','A0162','A0156')";
            }
            else
            {
                // Any other Type uses the row's own columns. typeSql then keeps only 'A0156' for
                // Type "20" and excludes it for every other value, including null.
                inventoryQty = "t.InventoryQty";
                time = "t.Time";
                if (model.Type == "20")
                {
                    typeSql = @" and Type='A0156'";
                }else{
                    typeSql = @" and Type<>'A0156'";
                }
            }

            // Stays empty when ShopId is empty and Source is neither "1" nor "2"; the
            // @ConditionTime check near the end depends on that.
            string shopCode = "";
            if (string.IsNullOrEmpty(model.ShopId))//找所有可销售的门店
            {
                // Headquarters scope: candidate shops come from fn_GetSettlementShopIdByGroupID
                // for the shop whose Code equals @ShopId. They are then narrowed to State=0 shops
                // whose BusinessStateId joins an EnumValue of DictionaryType 'BusinessState'.
                if (model.Source == "1")//总部
                {
                    // Every shop-code query drops shops that match any of four rules. The first is
                    // State=0 shops of FranchiseeID 30 that are not listed with ShopWarnState=0
                    // under project {1}. The second is State=0 shops with no
                    // ShopInventoryStandard, and the third is shops whose sum of {1}*InoutNum is
                    // at most {2}. The last is shops whose Inoutdetail rows of the four bill types
                    // include more rows on or after {3} than before it. Example: two rows before
                    // and three after give 2-3=-1, which is below zero, so the shop is dropped.
                    if (model.Type == "20")//电子风幕
                    {
                        //根据库存和时间类型处理
                        shopCode = string.Format(@"select code from fn_GetSettlementShopIdByGroupID(
    (select ID from Shop where Code={0}),''
 ) t
  where t.Code not in (select Code from Shop where State=0 and FranchiseeID=30 and Code not in (select shopId from projectShopState where projectId={1} and ShopWarnState=0)) 
and t.Code in (
 select a.Code from Shop a 
 join EnumValue b on a.BusinessStateId = b.ID 
 where b.DictionaryType='BusinessState' and a.State=0 
 and a.Code not in (select Code from Shop where State=0 and  ShopInventoryStandard is null)
 and a.Code not in (select ShopId from Inoutdetail  group by ShopId  having sum({1}*InoutNum)<={2})
 and a.Code not in (select ShopId from(
select t.ShopId,t.ProcessDate from Inoutdetail t
 where 
 t.BillType in ('A0155', 'A0156', 'A0162', 'A0150') and ShopId is not null ) 
k group by k.ShopId having sum(case when k.ProcessDate<{3} then 1 else -1 end)<0)
)", "@ShopId", EsAllAPI.ApiClass.GetFun(35630), EsAllAPI.ApiClass.GetFun(4863308), "@ConditionTime");

                    }
                    else if (model.Type == "10")//胶片
                    {
                        // Same text as the Type "20" query; only the value passed as {1} differs.
                        shopCode = string.Format(@"select code from fn_GetSettlementShopIdByGroupID(
    (select ID from Shop where Code={0}),''
 ) t
  where t.Code not in (select Code from Shop where State=0 and FranchiseeID=30 and Code not in (select shopId from projectShopState where projectId={1} and ShopWarnState=0)) 
 and t.Code in (
 select a.Code from Shop a 
 join EnumValue b on a.BusinessStateId = b.ID 
 where b.DictionaryType='BusinessState' and a.State=0 
 and a.Code not in (select Code from Shop where State=0 and  ShopInventoryStandard is null)
 and a.Code not in (select ShopId from Inoutdetail  group by ShopId  having sum({1}*InoutNum)<={2})
 and a.Code not in (select ShopId from(
select t.ShopId,t.ProcessDate from Inoutdetail t
 where 
 t.BillType in ('A0155', 'A0156', 'A0162', 'A0150') and ShopId is not null ) 
k group by k.ShopId having sum(case when k.ProcessDate<{3} then 1 else -1 end)<0)
)", "@ShopId", EsAllAPI.ApiClass.GetFun(4876657), EsAllAPI.ApiClass.GetFun(4863308), "@ConditionTime");
                    }
                    else 
                    {
                        // For types other than "10" and "20", {3} is wrapped in quotes and filled
                        // with a literal that FormatConditionTime builds from "t.Time" and two
                        // GetFun values. This text therefore names no @ConditionTime parameter.
                        shopCode = string.Format(@"select code from fn_GetSettlementShopIdByGroupID(
    (select ID from Shop where Code={0}),''
 ) t
  where t.Code not in (select Code from Shop where State=0 and FranchiseeID=30 and Code not in (select shopId from projectShopState where projectId={1} and ShopWarnState=0)) 
 and t.Code in (
 select a.Code from Shop a 
 join EnumValue b on a.BusinessStateId = b.ID 
 where b.DictionaryType='BusinessState' and a.State=0 
 and a.Code not in (select Code from Shop where State=0 and  ShopInventoryStandard is null)
 and a.Code not in (select ShopId from Inoutdetail  group by ShopId  having sum({1}*InoutNum)<={2})
 and a.Code not in (select ShopId from(
select t.ShopId,t.ProcessDate from Inoutdetail t
 where 
 t.BillType in ('A0155', 'A0156', 'A0162', 'A0150') and ShopId is not null ) 
k group by k.ShopId having sum(case when k.ProcessDate<'{3}' then 1 else -1 end)<0)
)", "@ShopId", EsAllAPI.ApiClass.GetFun(4879209), EsAllAPI.ApiClass.GetFun(4863308), EsAllAPI.ApiClass.FormatConditionTime(time, EsAllAPI.ApiClass.GetFun(4874060), EsAllAPI.ApiClass.GetFun(4874073)));
                    }
                }
                else if (model.Source == "2")//门店
                {
                    // Store scope: candidates are State=0 shops with BusinessStateId 20 whose
                    // ParentShopID belongs to a jcShopConcessionaire row with areaid @AreaId. The
                    // four exclusion rules match the headquarters queries.
                    if (model.Type == "20")
                    {
                        shopCode = string.Format(@"select t.Code
 from shop t
where t.ParentShopID in(
select s.ShopId 
 from jcShopConcessionaire s 
 where s.areaid = {0}
) and t.BusinessStateId=20 and t.State=0 
and t.Code not in (select Code from Shop where State=0 and FranchiseeID=30 and Code not in (select shopId from projectShopState where projectId={1} and ShopWarnState=0)) 
and t.Code not in (select Code from Shop where State=0 and  ShopInventoryStandard is null)
and t.Code not in (select ShopId from Inoutdetail  group by ShopId  having sum({1}*InoutNum)<={2})
 and t.Code not in (select ShopId from(
select t.ShopId,t.ProcessDate from Inoutdetail t
 where 
 t.BillType in ('A0155', 'A0156', 'A0162', 'A0150') and ShopId is not null )  
k group by k.ShopId having sum(case when k.ProcessDate<{3} then 1 else -1 end)<0)
", "@AreaId", EsAllAPI.ApiClass.GetFun(35630), EsAllAPI.ApiClass.GetFun(4863308), "@ConditionTime");

                    }
                    else if (model.Type == "10")//胶片
                    {
                        // Differs from the Type "20" text above only in the {1} value.
                        shopCode = string.Format(@"select t.Code
 from shop t
where t.ParentShopID in(
select s.ShopId 
 from jcShopConcessionaire s 
 where s.areaid = {0}
) and t.BusinessStateId=20 and t.State=0 
and t.Code not in (select Code from Shop where State=0 and FranchiseeID=30 and Code not in (select shopId from projectShopState where projectId={1} and ShopWarnState=0)) 
and t.Code not in (select Code from Shop where State=0 and  ShopInventoryStandard is null)
and t.Code not in (select ShopId from Inoutdetail  group by ShopId  having sum({1}*InoutNum)<={2})
 and t.Code not in (select ShopId from(
select t.ShopId,t.ProcessDate from Inoutdetail t
 where 
 t.BillType in ('A0155', 'A0156', 'A0162', 'A0150') and ShopId is not null ) 
k group by k.ShopId having sum(case when k.ProcessDate<{3} then 1 else -1 end)<0)
", "@AreaId", EsAllAPI.ApiClass.GetFun(4876657), EsAllAPI.ApiClass.GetFun(4863308), "@ConditionTime");
                    }
                    else
                    {
                        // As in the headquarters branch, {3} is a quoted literal from
                        // FormatConditionTime, so @ConditionTime is not referenced here.
                        shopCode = string.Format(@"
select t.Code
 from shop t
where t.ParentShopID in(
select s.ShopId 
 from jcShopConcessionaire s 
 where s.areaid = {0}
) and t.BusinessStateId=20 and t.State=0 
and t.Code not in (select Code from Shop where State=0 and FranchiseeID=30 and Code not in (select shopId from projectShopState where projectId={1} and ShopWarnState=0)) 
and t.Code not in (select Code from Shop where State=0 and  ShopInventoryStandard is null)
and t.Code not in (select ShopId from Inoutdetail  group by ShopId  having sum({1}*InoutNum)<={2})
and t.Code not in (select ShopId from(
select t.ShopId,t.ProcessDate from Inoutdetail t
 where 
 t.BillType in ('A0155', 'A0156', 'A0162', 'A0150') and ShopId is not null ) 
k group by k.ShopId having sum(case when k.ProcessDate<'{3}' then 1 else -1 end)<0)
", "@AreaId", EsAllAPI.ApiClass.GetFun(4879209), EsAllAPI.ApiClass.GetFun(4863308), 
EsAllAPI.ApiClass.FormatConditionTime(time, EsAllAPI.ApiClass.GetFun(4874060), EsAllAPI.ApiClass.GetFun(4874073)));

                    }
                }
            }
            else
            {
                // When a ShopId is given, Source is ignored. The settlement-shop list is filtered
                // only by the four exclusion rules, without the BusinessState join used for
                // headquarters.
                if (model.Type == "20")//电子风幕
                {
                    shopCode = string.Format(@"select code from fn_GetSettlementShopIdByGroupID(
    (select ID from Shop where Code={0}),''
 ) t
  where t.Code not in (select Code from Shop where State=0 and FranchiseeID=30 and Code not in (select shopId from projectShopState where projectId={1} and ShopWarnState=0))
and t.Code not in (select Code from Shop where State=0 and  ShopInventoryStandard is null)
and t.Code not in (select ShopId from Inoutdetail  group by ShopId  having sum({1}*InoutNum)<={2})
 and t.Code not in (select ShopId from(
select t.ShopId,t.ProcessDate from Inoutdetail t
 where 
 t.BillType in ('A0155', 'A0156', 'A0162', 'A0150') and ShopId is not null )  
k group by k.ShopId having sum(case when k.ProcessDate<{3} then 1 else -1 end)<0)
", "@ShopId", EsAllAPI.ApiClass.GetFun(35630), EsAllAPI.ApiClass.GetFun(4863308), "@ConditionTime");

                }
                else if (model.Type == "10")//胶片
                {
                    // Only {1} differs from the Type "20" text.
                    shopCode = string.Format(@"select code from fn_GetSettlementShopIdByGroupID(
    (select ID from Shop where Code={0}),''
 ) t
  where t.Code not in (select Code from Shop where State=0 and FranchiseeID=30 and Code not in (select shopId from projectShopState where projectId={1} and ShopWarnState=0)) 
and t.Code not in (select Code from Shop where State=0 and  ShopInventoryStandard is null)
and t.Code not in (select ShopId from Inoutdetail  group by ShopId  having sum({1}*InoutNum)<={2})
 and t.Code not in (select ShopId from(
select t.ShopId,t.ProcessDate from Inoutdetail t
 where 
 t.BillType in ('A0155', 'A0156', 'A0162', 'A0150') and ShopId is not null )  
k group by k.ShopId having sum(case when k.ProcessDate<{3} then 1 else -1 end)<0)
", "@ShopId", EsAllAPI.ApiClass.GetFun(4876657), EsAllAPI.ApiClass.GetFun(4863308), "@ConditionTime");
                }
                else
                {
                    // The quoted {3} literal is used again, with the same {1} value as the other
                    // branches for types other than "10" and "20".
                    shopCode = string.Format(@"select code from fn_GetSettlementShopIdByGroupID(
    (select ID from Shop where Code={0}),''
 ) t
  where t.Code not in (select Code from Shop where State=0 and FranchiseeID=30 and Code not in (select shopId from projectShopState where projectId={1} and ShopWarnState=0)) 
and t.Code not in (select Code from Shop where State=0 and  ShopInventoryStandard is null)
and t.Code not in (select ShopId from Inoutdetail group by ShopId  having sum({1}*InoutNum)<={2})
and t.Code not in (select ShopId from(
select t.ShopId,t.ProcessDate from Inoutdetail t
 where 
 t.BillType in ('A0155', 'A0156', 'A0162', 'A0150') and ShopId is not null )  
k group by k.ShopId having sum(case when k.ProcessDate<'{3}' then 1 else -1 end)<0)
", "@ShopId", EsAllAPI.ApiClass.GetFun(4879209), EsAllAPI.ApiClass.GetFun(4863308), EsAllAPI.ApiClass.FormatConditionTime(time, EsAllAPI.ApiClass.GetFun(4874060), EsAllAPI.ApiClass.GetFun(4874073)));
                }

            }
            // Passed to GetReportSql with no columns or rows.
            DataTable dtShopCode = new DataTable();

            Dictionary<string, object> parm = new Dictionary<string, object>();
            // Bound as a bool that is true only when ReportType is 1.
            parm.Add("@ReportType", model.ReportType == 1);
            parm.Add("@pageIndex", pageIndex);
            parm.Add("@pageSize", pageSize);
            // A null ShopId binds as an empty string, while a null AreaId binds as DBNull.Value,
            // which is SQL NULL. These five parameters are added whichever branch ran.
            parm.Add("@ShopId", (object)model.ShopId ?? "");
            parm.Add("@AreaId", (object)model.AreaId ?? DBNull.Value);
            // @ConditionTime is added only when the chosen text references it. The Type "10" and
            // "20" texts use the unquoted @ConditionTime name as {3}, while the other texts embed
            // a literal. An empty shopCode also skips it.
            if (shopCode.Length > 0 && (model.Type == "10" || model.Type == "20"))
            {
                // This call passes only model.Time, unlike the three-argument calls that build the
                // inline literals.
                parm.Add("@ConditionTime", EsAllAPI.ApiClass.FormatConditionTime(model.Time));
            }

            // The extra WHERE text is typeSql, then GetReportSqlWhere's condition, then a
            // comparison of inventoryQty with SystemSet.JRSBCFBS. Example for Type "20": " and
            // Type='A0156' <condition> and t.InventoryQty> (select JRSBCFBS from SystemSet)". For
            // Type "10" the comparison puts the constant 32767 against the setting, so it holds or
            // fails for every row alike.
            return SqlHelper.ExecuteDataTable(GetReportSql(string.Format(typeSql + " {0} and {1}> (select JRSBCFBS from SystemSet)", GetReportSqlWhere(model.WarnType, model.WarnMin, model.WarnMax, model.ReportType, model.Source, model.Type), inventoryQty), shopCode, dtShopCode, parm), CommandType.Text, parm);
        }


    }

}
