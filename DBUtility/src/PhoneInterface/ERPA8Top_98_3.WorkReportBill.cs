/*
 * Bill only assembles and returns a T-SQL batch; running it is left to the caller. The company
 * name of the database picks an extra filter on kk.icgapias, and the caller's where fragments are
 * pasted into a subquery that renders each scheduling row as one report markup string. callBill
 * wraps that subquery in checks run on a linked server: a permission test on the '/U' code, then a
 * loop that calls a service check for each queued value. It returns a single message row on the
 * first failure and returns no rows when every check passes.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DBUtility.Helper;
using System.Net.NetworkInformation;
using System.Management;
using System.Web;
using Microsoft.CSharp.RuntimeBinder;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 报工
        /// </summary>
        private string Bill(string usebtype, string DbName, string where, string kwhere, string whereatype1, string whereatype2, string whereatype3, string whereatype4, string whereatype5, string whereatype6, string whereatype7)
        {
            string kakwhere = "";
            // Null becomes empty, and quotes are doubled because usebtype is pasted into the '/U…'
            // literals and the sc_mkind element.
            usebtype = (usebtype ?? "").Replace("'", "''");

            string company = this.DBMGetComName(DbName);
            // The first named company keeps only rows where icgapias is null or 0, the second adds
            // no filter, and every other company also accepts the fixed value 7632688.
            switch (company)
            {
                case "样例公司甲":
                    kakwhere = "(isnull(kk.icgapias,0)=0)";
                    break;
                case "复合材料分公司":
                    kakwhere = "";
                    break;
                default:
                    kakwhere = "(isnull(kk.icgapias,0)=0 or kk.icgapias=7632688)";
                    break;
            }
            string[] itembom = { null };
            // where is pasted twice and kwhere gets a "kk." prefix, so kwhere must begin with a
            // schedule_order column. For example, kwhere "status=1" under the default company
            // gives "kk.status=1 and (isnull(kk.icgapias,0)=0 or kk.icgapias=7632688)". An empty
            // kakwhere drops the " and ". sc_date falls back to today in style 111 (yyyy/mm/dd),
            // and '&' in vdef3 becomes a full-width ＆ so it cannot break the markup.
            itembom[0] = @"(select 
                                '<report>'+
                                '<ec_rate>'+
                                '<rows>'+
                                '<sc_moid>'+isnull(cast(kk.co_id as nvarchar(50)),'')+'</sc_moid>'+
                                '<sc_mocode>'+isnull(kk.code,'' )+'</sc_mocode>'+
                                '<sc_opcode>'+bb.opno+'</sc_opcode>'+
                                '<sc_date>'+(case when isnull(k_bill.d_date,'')='' then convert(varchar(100),getdate(),111) else convert(varchar(100),k_bill.d_date,111) end)+'</sc_date>'+
                                '<sc_whcode>'+isnull(k_bill.warehousename,'')+'</sc_whcode>'+
                                '<sc_batch>'+bb.bno+'</sc_batch>'+
                                '<sc_mkind>'+usebtype+'</sc_mkind>'+
                                '<sc_qty>'+convert(varchar(50),bb.qty)+'</sc_qty>'+
                                '<sc_mem>'+isnull(case when charindex('&',k_bill.vdef3)=0 then k_bill.vdef3 else replace(k_bill.vdef3,'&','＆') end,'')+'</sc_mem>'+
                                '<billids>'+cast(bb.rn as nvarchar(100))+'</billids>'+
                                '</rows>'+
                                '</ec_rate>'+
                                '</report>' as cStr 
                                from schedule_order kk left join 
                                    (select co_id, min(d_date) as d_date, min(warehousename) as warehousename, min(vdef3) as vdef3  from ERPA8Data.DBO.v_schedule_demand where " + @where + @" group by co_id) as k_bill 
                                on (kk.co_id=k_bill.co_id), 
                                (select co_id,bno,mo_id,opno,sum(qty*ku) as qty,min(rn) as rn from 
                                  (select co_id,opno,finishedbno as bno,co_id as mo_id,rn,qty,1 as ku,d_date from ERPA8Data.DBO.v_schedule_demand where " + @where + ") as bb" + whereatype1 + @"
                                 group by co_id,bno,mo_id,opno 
                                ) as bb 
                                where "
                                + "kk." + kwhere + (kakwhere == "" ? "" : " and ")
                                + kakwhere + @" 
                                ) as report " + whereatype3 + whereatype7;

            // Allowed codes that lack a leading '/' get one prepended before the NOT IN
            // comparison, so they compare with '/U'+usebtype. The loop deletes every #all_value
            // row equal to the current value, so duplicate values are checked once. @errmsg is
            // reset before each call so an earlier message does not carry over.
            string callBill = @"declare @ret int 
                                declare @errmsg varchar(8000) 
                                exec [203.0.113.10].k3_test.dbo.icsalebill_check '/U"+usebtype+@"' --检验是否可以生成
                                set @errmsg=''
                                declare @kk varchar(100)
                                declare @mm table(kk varchar(100))
                                select @kk = kk from 
                                (select '/U" + usebtype + @"' as kk," + itembom[0] + @" 
                                ) as a
                                where kk not in (select case when left(code,1)='/' then code else '/'+code end from [203.0.113.10].k3_test.dbo.fun_ccheckpurmonextbut_icsaletype())
                                if isnull(@kk,'')<>''
                                begin
                                    select '<data>'+
                                      '<head>'+
                                      '<message>类型转变失败,原因：【'+@kk+'】没权限报工！</message>'+
                                      '<show>true</show>'+
                                      '</head>'+
                                      '</data>' as cStr 
                                    return
                                end
                                else
                                begin    
                                    create table #all_value(item_value varchar(100),report nvarchar(max))
                                    insert into #all_value
                                    select '/U" + usebtype + @"' as kk," + itembom[0] + @"
                                    While exists (select * from #all_value) 
                                    Begin 
                                        Select Top 1 @kk = item_value from #all_value 
                                        set @errmsg='' -- 使用 Convert 映射之前，先清除消息变量。 
                                        exec [203.0.113.10].k3_test.dbo.service_icsalebill_check @kk,@ret output,@errmsg output --检验是否可以生成
                                        if @ret <> 0 
                                       Begin 
                                            select '<data>'+
                                                  '<head>' + 
                                                  '<message>' + @errmsg + '</message>' + 
                                                  '<show>true</show>'+
                                                  '</head>'+
                                                '</data>' as cStr 
                                            return
                                        End 
                                        Delete From #all_value Where item_value=@kk
                                    End 
                                end";

            return callBill;
        }
    }
}
