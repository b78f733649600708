using System;

using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    #region 掌上客户端从服务端获取数据的接口
    internal partial class ERPA8Top_98_3 : BasePhoneInterface 
    {
        #region  设计接口GetStatsBoardOfETypeVistReport:获取总经办与销售经理看到的某段时间的各个地区的客户拜访情况汇总
        /// <summary>
        /// 功 能: 获取总经办与销售经理看到的某段时间的各个地区的客户拜访情况汇总
        /// 参 数: 开始时间、结束时间
        /// 返 回: 获取总经办与销售经理看到的某段时间的各个地区的客户拜访情况汇总的列表
        /// </summary>
        public override DataTable GetStatsBoardOfETypeVistReport(GetStatsBoardOfETypeVistReportObject model, string BeginTime, string EndTime)
        {
            #region
            string companycode = "";
            if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.Sentinel0442.Get(model)) ? 1 : 0) == Holders.IntConstants.Get(261636))
            {
                string[] dicItems = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(261640));
                dicItems[Holders.IntConstants.Get(261644)] = Holders.StringResources.GetString(4949050);
                dicItems[Holders.IntConstants.Get(261648)] = EscapeSqlText(EndTime);
                dicItems[Holders.IntConstants.Get(261652)] = Holders.StringResources.GetString(4949137);
                dicItems[Holders.IntConstants.Get(261656)] = EscapeSqlText(BeginTime);
                dicItems[Holders.IntConstants.Get(261660)] = Holders.StringResources.GetString(28787);
                 
                companycode = Holders.SelfHolder034.Build(dicItems);
            }

            string Mody = Holders.SingletonHolder80.Concat(Holders.StringResources.GetString(4949226), companycode);
            return Holders.InstanceHolder1158.Convert(
                Holders.Sentinel90.Transform(
                    Holders.Supplier.Select2(
                        Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(model)),
                        Holders.InstanceHolder0247.Format(Mody))),
                Holders.IntConstants.Get(261664));
            #endregion
        }
        #endregion

        #region  设计接口GetBTypeAPARTotal:查询总采购统计表
        /// <summary>
        /// 功 能: 查询总采购统计表
        /// 参 数: model
        /// </summary>
        public override DataTable GetBTypeAPARTotal(GetBTypeAPARTotalObject m, string SumTotal)
        {
            #region
            string strState = string.Empty;
            string strSql = string.Empty;
            string OderbyCol = string.Empty;
            string filterSql = string.Empty;
            string fullSql = string.Empty;
            string endSql = string.Empty;
            string nowdate, periodSql, result;
            DataTable dt1;
            string BeginDate, firstFlag, secondFlag;
            DateTime NowTime = Holders.Clock.Now();
            nowdate = Holders.InstanceHolder0206.Format(ref NowTime, Holders.StringResources.GetString(115449));
            periodSql = string.Empty;
            result = string.Empty;
            dt1 = Holders.InstanceHolder034.Create();
            if (Holders.Sentinel0052.IsNullOrEmpty(Holders.SelfHolder064.Get(m))) //为空，执行的方法
            {
                OderbyCol = Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.Get(m), Holders.StringResources.GetString(4292367), Holders.StringResources.GetString(4504182), Holders.InstanceHolder094.Get(m));
            }
            else
            {
                endSql = Holders.SingletonHolder0655.Replace(endSql, Holders.StringResources.GetString(4965172), Holders.InstanceHolder1375.Read(Holders.SelfHolder064.Get(m), Holders.StringResources.GetString(18350), Holders.StringResources.GetString(64599)), Holders.StringResources.GetString(64606));
            }
            if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.AlertCodeReader.Read(m)) ? 1 : 0) == Holders.IntConstants.Get(261892))
            {
                endSql = Holders.SingletonHolder0655.Replace(endSql, Holders.StringResources.GetString(4965211), Holders.InstanceHolder1375.Read(Holders.AlertCodeReader.Read(m), Holders.StringResources.GetString(18350), Holders.StringResources.GetString(64599)), Holders.StringResources.GetString(222094));
            }
            BeginDate = Holders.StringResources.GetString(529218);
            if (Holders.Sentinel120.AreEqual(Holders.SelfHolder051.Get(m), Holders.StringResources.GetString(24413)))
            {
                result = Holders.StringResources.GetString(4965248);
                dt1 = Holders.SharedHolder022.Query(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(m)), result);
                if (Holders.QuiverToken.Count(Holders.SingletonHolder130.Count2(dt1)) > Holders.IntConstants.Get(261896))
                {
                    BeginDate = Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(dt1), Holders.IntConstants.Get(261900)), Holders.StringResources.GetString(382916)));
                }
            }
            if (Holders.Sentinel0443.AreEqual(BeginDate, Holders.StringResources.GetString(153284)))
            {
                periodSql = Holders.StringResources.GetString(4965446);
            }
            else
            {
                periodSql = Holders.StringResources.GetString(4965555);
            }
            firstFlag = string.Empty;
            result = Holders.StringResources.GetString(4965644);
            dt1 = Holders.SharedHolder022.Query(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(m)), result);
            if (Holders.QuiverToken.Count(Holders.SingletonHolder130.Count2(dt1)) > Holders.IntConstants.Get(261904))
            {
                firstFlag = Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(dt1), Holders.IntConstants.Get(261908)), Holders.StringResources.GetString(382916)));
            }
            secondFlag = string.Empty;
            result = Holders.StringResources.GetString(4965848);
            dt1 = Holders.SharedHolder022.Query(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(m)), result);
            if (Holders.QuiverToken.Count(Holders.SingletonHolder130.Count2(dt1)) > Holders.IntConstants.Get(261912))
            {
                secondFlag = Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(dt1), Holders.IntConstants.Get(261916)), Holders.StringResources.GetString(382916)));
            }
            if (Holders.StringEqualityChecker.Matches(firstFlag, Holders.StringResources.GetString(153284)))
            {
                if (Holders.StringEqualityChecker.Matches(secondFlag, Holders.StringResources.GetString(153284)))
                    secondFlag = Holders.StringResources.GetString(4966042);
                else
                    secondFlag = Holders.StringResources.GetString(4966396);
            }
            else
            {
                if (Holders.StringEqualityChecker.Matches(secondFlag, Holders.StringResources.GetString(153284)))
                    secondFlag = Holders.StringResources.GetString(4966708);
                else
                    secondFlag = Holders.StringResources.GetString(4967016);
            }
            if (Holders.Sentinel120.AreEqual(periodSql, Holders.SingletonHolder0835.Format(Holders.StringResources.GetString(18350), Holders.SelfHolder051.Get(m), Holders.StringResources.GetString(18350))))
            {
                strState = Holders.SelfHolder020.Format(Holders.StringResources.GetString(4967282), Holders.ObjectArrayFactory.Create(Holders.IntConstants.Get(261920)));
                strSql = Holders.SingletonHolder80.Concat(Holders.SingletonHolder0746.Join(secondFlag, Holders.StringResources.GetString(4968948)), SumTotal);
                filterSql = Holders.SingletonHolder0822.Check(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(m)), Holders.StringResources.GetString(4969370)) ? Holders.StringResources.GetString(4969403) : "";
                OderbyCol = Holders.SingletonHolder0746.Join(OderbyCol, Holders.SlotHolder079.Hash(Holders.StringResources.GetString(4970217), nowdate, filterSql));
            }
            else
            {
                strSql = Holders.StringResources.GetString(4979963);
            }
            string formatText = Holders.StringResources.GetString(4980064);
            object[] formatArgs = Holders.ObjectArrayFactory.Create(Holders.IntConstants.Get(261924));
            formatArgs[Holders.IntConstants.Get(261928)] = strState;
            formatArgs[Holders.IntConstants.Get(261932)] = strSql;
            formatArgs[Holders.IntConstants.Get(261936)] = OderbyCol;
            formatArgs[Holders.IntConstants.Get(261940)] = endSql;
            fullSql = Holders.SelfHolder020.Format(formatText, formatArgs);
            return Holders.InstanceHolder1158.Convert(
                Holders.Sentinel90.Transform(
                    Holders.Supplier.Select2(
                        Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(m)),
                        fullSql)),
                Holders.IntConstants.Get(261944));
            #endregion
        }
        #endregion

        #region  设计接口BillBodyGetPTypeSerial:根据出库ID号获取出库商品的串号以及仓库明细
        /// <summary>
        /// 功 能: 根据出库ID号获取出库商品的串号以及仓库明细
        /// 参 数: model
        /// 返 回: 根据出库ID号获取出库商品的串号以及仓库明细
        /// </summary>
        public override DataTable BillBodyGetPTypeSerial(BillBodyGetPTypeSerialObject m)
        {
            #region
            string strState = string.Empty;
            string strSql = string.Empty;
            if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.ExposedHolder014.Get(m)) ? 1 : 0) == Holders.IntConstants.Get(261948))
            {
                strSql = Holders.SingletonHolder0655.Replace(strSql, Holders.StringResources.GetString(4982472), EscapeSqlText(Holders.ExposedHolder014.Get(m)), Holders.StringResources.GetString(28787));
            }
            if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.InstanceHolder1148.Get(m)) ? 1 : 0) == Holders.IntConstants.Get(261952))
            {
                strSql = Holders.SingletonHolder0655.Replace(strSql, Holders.StringResources.GetString(4982511), EscapeSqlText(Holders.InstanceHolder1148.Get(m)), Holders.StringResources.GetString(28787));
            }
            if (Holders.InstanceHolder1448.Check(this, Holders.StaticHolder57.Get(m)))
            {
                if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.SentinelHolder19.Get(m)) ? 1 : 0) == Holders.IntConstants.Get(261956))
                {
                    strSql = Holders.SingletonHolder0655.Replace(strSql, Holders.StringResources.GetString(4982548), EscapeSqlText(Holders.SentinelHolder19.Get(m)), Holders.StringResources.GetString(28787));
                }
                if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.PTypeSerialThirdReader.Read(m)) ? 1 : 0) == Holders.IntConstants.Get(261960))
                {
                    strSql = Holders.SingletonHolder0655.Replace(strSql, Holders.StringResources.GetString(4982583), EscapeSqlText(Holders.PTypeSerialThirdReader.Read(m)), Holders.StringResources.GetString(28787));
                }
                if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.InstanceHolder064.Get(m)) ? 1 : 0) == Holders.IntConstants.Get(261964))
                {
                    strSql = Holders.SingletonHolder0655.Replace(strSql, Holders.StringResources.GetString(4982620), EscapeSqlText(Holders.InstanceHolder064.Get(m)), Holders.StringResources.GetString(18361));
                }
                if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.SingletonHolder092.Get(m)) ? 1 : 0) == Holders.IntConstants.Get(261968))
                {
                    strSql = Holders.SingletonHolder0655.Replace(strSql, Holders.StringResources.GetString(4982667), EscapeSqlText(Holders.SingletonHolder092.Get(m)), Holders.StringResources.GetString(18361));
                }
                if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.SingletonHolder1357.Get(m)) ? 1 : 0) == Holders.IntConstants.Get(261972))
                {
                    strSql = Holders.SingletonHolder0655.Replace(strSql, Holders.StringResources.GetString(4982706), EscapeSqlText(Holders.SingletonHolder1357.Get(m)), Holders.StringResources.GetString(18361));
                }
            }
            strState = Holders.SlotHolder079.Hash(Holders.StringResources.GetString(4982749), EscapeSqlText(Holders.Quagmire.Get(m)), strSql);
            return Holders.InstanceHolder1158.Convert(
                Holders.Sentinel90.Transform(
                    Holders.Supplier.Select2(
                        Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(m)),
                        strState)),
                Holders.IntConstants.Get(261976));
            #endregion
        }
        #endregion

    }
    #endregion
}
