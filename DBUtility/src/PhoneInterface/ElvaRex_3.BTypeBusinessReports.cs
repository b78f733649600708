using System;
using System.Collections.Generic;
using System.Linq;
using Model.JsonClass;
using System.Data;

namespace DBUtility.PhoneInterface
{
    //ERPV3
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取B类营业报表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override Dictionary<string, object> GetBTypeBusinessReport(GetBTypeBusinessReportObject model)
        {
            //构建返回报表数据
            var retDic = new Dictionary<string, object>();
            var ds = new DataSet();
            var dtTemp = new DataTable();
            var value1 = "";
            var value2 = "";
            var value3 = "";
            var title1 = "";
            var title2 = "";
            var twh = "";
            if (model.b_type == "0")
            {
                title1 = "婴儿护理单量";
                title2 = "婴儿护理收入";
            }
            else
            {
                title1 = "保健接生单量";
                title2 = "保健接生收入";
            }
            //科目类型条件
            twh = string.Concat(twh, GetTServicerwhere("bd.fitemGID", model.subject_type));
            //获取营业报表
            var sSql = "select IIF(Sum(oc.fFactincome) is null,0, Sum(oc.fFactincome)) as '" + title2 +
                       "', IIF(Count(*) is null,0, Count(*)) as '" + title1 +
                       "', IIF(Sum(bd.fp1price) is null,0, Sum(bd.fp1price)) as Value1," +
                       " IIF(Sum(btypeyy.提成) is null,0, Sum(btypeyy.提成)) as Value2" +
                       " from ErpV3_PhoneInterfaceNew.dbo.OUTPcList oc" +
                       " left join ErpV3_PhoneInterfaceNew.dbo.BlinkFeeDetail bd on oc.fGID = bd.fPcListGID" +
                       " left join (select fDiagnoseFeeGID,chm_devide,cast((case when chm_devide ='0' then '0' when chm_devide ='-1' then chm_devide " +
                       "else '-1' end) as numeric(18,2)) as 提成 from ErpV3_PhoneInterfaceNew.dbo.CHRGmoneydiv" +
                       ") btypeyy on bd.fid = btypeyy.fDiagnoseFeeGID" +
                       " where oc.fOperDate>='" + SqlValue(model.begin_time) +
                       "' and oc.fOperDate<='" + SqlValue(model.end_time) +
                       "' and oc.fstate = '1'" + twh +
                       " and btypeyy.chm_devide !='-1'";
            ds = new DbHelperSQLP().GetHelper(model.CP_Title).Query(sSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                value1 = ObjectUtil.GetString(ds.Tables[0].Rows[0]["Value1"]);
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                value2 = ObjectUtil.GetString(ds.Tables[0].Rows[0]["Value2"]);
            }
            else
            {
                value2 = "";
            }
            sSql = string.Format("select '{0}' as rowKey, IIF(Count(*) is null,0, Count(*)) as Value3" +
                                 " from ErpV3_PhoneInterfaceNew.dbo.OUTPcList oc" +
                                 " left join ErpV3_PhoneInterfaceNew.dbo.BlinkFeeDetail bd on oc.fGID = bd.fPcListGID" +
                                 " where oc.fstate = '1'{1} and oc.fOperDate>='{2}' and oc.fOperDate<='{3}'",
                                 title1, twh, SqlValue(model.begin_time), SqlValue(model.end_time));
            dtTemp = new DbHelperSQLP().GetHelper(model.CP_Title).Query(sSql).Tables[0];
            if (dtTemp.Rows.Count > 0)
            {
                value3 = ObjectUtil.GetString(dtTemp.Rows[0]["Value3"]);
            }
            retDic.Add("Value1", value1);
            retDic.Add("Value2", value2);
            retDic.Add("Value3", value3);
            return retDic;
        }

        /// <summary>
        /// 获取B类30日健诊业务量园表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetBTypeBusinessThirtyDayReport(GetBTypeBusinessReportObject model)
        {
            var title1 = "";
            var title2 = "";
            var twh = "";
            if (model.b_type == "0")
            {
                title1 = "婴儿护理单量";
                title2 = "婴儿护理收入";
            }
            else
            {
                title1 = "保健接生单量";
                title2 = "保健接生收入";
            }
            //科目类型条件
            twh = string.Concat(twh, GetTServicerwhere("oci.FDiagnoseFeeGID", model.subject_type));
            var sSql = string.Format("select IIF(Count(*) is null,0, Count(*)) as '{3}'" +
                     ",IIF(Sum(fFactincome) is null,0, Sum(fFactincome)) as '{2}'" +
                     ",IIF(Sum(fp1price) is null,0, Sum(fp1price)) as '门诊费用(现金部分)'" +
                     ",IIF(Sum(Prince_feeyy.lsje) is null,0, Sum(Prince_feeyy.lsje)) as '提成'" +
                     " from (select fid,fFactincome from ErpV3_PhoneInterfaceNew.dbo.OUTPcList where fOperDate>='{0}' and fOperDate<='{1}') oc" +
                     " left join (select b.fid,b.fp1price,b.fitemGID from ErpV3_PhoneInterfaceNew.dbo.OUTPcList a join ErpV3_PhoneInterfaceNew.dbo.BlinkFeeDetail b on a.fGID = b.fPcListGID where a.fOperDate>='{0}' and a.fOperDate<='{1}') bd on oc.fid = bd.fid" +
                     " left join (select FGID,sum(fActSum) as lsje from ErpV3_PhoneInterfaceNew.dbo.OtherChargeItem INNER JOIN ErpV3_PhoneInterfaceNew.dbo.DiagnoseFeeItem " +
                     "oci ON fRecipeGID = OtherChargeItem.fGID and spectype ='1'" +
                     " where foperdate >='{0}' and foperdate<='{1}'{4} GROUP BY FGID" +
                     ") Prince_feeyy on Prince_feeyy.fgid =  oc.fid",
                     SqlValue(model.begin_time), SqlValue(model.end_time), title2, title1, twh);
            DataTable dt = new DbHelperSQLP().GetHelper(model.CP_Title).Query(sSql).Tables[0];

            return dt;
        }

#if false // repeat of SqlValue in ElvaRex_3.KhtAPARCheckBills.cs
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
