/*
 * Builds three statistics queries for the phone client and runs each through DtHelper's web SQL
 * helper on the request's database, returning one table. They cover a visit summary between two
 * times, a purchase statistics total, and the serial and warehouse details of one goods item. The
 * purchase total first reads several settings from the database, and these choose which statement
 * is built. Each method concatenates stored SQL fragments with caller values, escaped with
 * EscapeSqlText or by replacing one resource string with another, and formats the final text.
 */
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
            // The date range fragment is built only on one side of the ETypeID emptiness test,
            // which is compared with a stored constant. It places EndTime before BeginTime;
            // otherwise companycode stays empty and the template's slot is filled with nothing.
            if ((string.IsNullOrEmpty(model.ETypeID) ? 1 : 0) == Holders.IntConstants.Get(261636))
            {
                string[] dicItems = new string[Holders.IntConstants.Get(261640)];
                dicItems[Holders.IntConstants.Get(261644)] = Holders.StringResources.GetString(4949050);
                dicItems[Holders.IntConstants.Get(261648)] = EscapeSqlText(EndTime);
                dicItems[Holders.IntConstants.Get(261652)] = Holders.StringResources.GetString(4949137);
                dicItems[Holders.IntConstants.Get(261656)] = EscapeSqlText(BeginTime);
                dicItems[Holders.IntConstants.Get(261660)] = Holders.StringResources.GetString(28787);
                 
                companycode = string.Concat(dicItems);
            }

            string Mody = string.Format(Holders.StringResources.GetString(4949226), companycode);
            // ObjectTextFormatter.Format is applied to the completed text before it is executed.
            return Holders.DtHelper.GetWebSQLHelper(model.DbName).Query(Holders.ObjectTextFormatter.Format(Mody)).Tables[Holders.IntConstants.Get(261664)];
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
            DateTime NowTime = DateTime.Now;
            nowdate = NowTime.ToString(Holders.StringResources.GetString(115449));
            periodSql = string.Empty;
            result = string.Empty;
            dt1 = new DataTable();
            // With no StationValue, the column text comes from GetLimitTable for the login sid.
            // With one, a station condition is added to endSql instead, and OderbyCol starts
            // empty.
            if (string.IsNullOrEmpty(m.StationValue)) //为空，执行的方法
            {
                OderbyCol = this.GetLimitTable(m.DbName, Holders.StringResources.GetString(4292367), Holders.StringResources.GetString(4504182), m.sid);
            }
            else
            {
                // StationValue and beginDate are inlined after one resource string inside them is
                // replaced by another.
                endSql = endSql + Holders.StringResources.GetString(4965172) + m.StationValue.Replace(Holders.StringResources.GetString(18350), Holders.StringResources.GetString(64599)) + Holders.StringResources.GetString(64606);
            }
            if ((string.IsNullOrEmpty(m.beginDate) ? 1 : 0) == Holders.IntConstants.Get(261892))
            {
                endSql = endSql + Holders.StringResources.GetString(4965211) + m.beginDate.Replace(Holders.StringResources.GetString(18350), Holders.StringResources.GetString(64599)) + Holders.StringResources.GetString(222094);
            }
            // BeginDate holds a default value. For bill types that contain a given text, the first
            // row of a settings query overrides it.
            BeginDate = Holders.StringResources.GetString(529218);
            if (m.BillType.Contains(Holders.StringResources.GetString(24413)))
            {
                result = Holders.StringResources.GetString(4965248);
                dt1 = Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(result).Tables[0];
                if (dt1.Rows.Count > Holders.IntConstants.Get(261896))
                {
                    BeginDate = Convert.ToString(dt1.Rows[Holders.IntConstants.Get(261900)][Holders.StringResources.GetString(382916)]);
                }
            }
            // periodSql is chosen by whether BeginDate equals a stored value. It is later searched
            // for the bill type wrapped in delimiters to decide which statement runs.
            if (string.Equals(BeginDate, Holders.StringResources.GetString(153284)))
            {
                periodSql = Holders.StringResources.GetString(4965446);
            }
            else
            {
                periodSql = Holders.StringResources.GetString(4965555);
            }
            // firstFlag and secondFlag each take the first row of their own settings query. An
            // empty result leaves a flag empty, which falls into the 'not equal' branches below.
            firstFlag = string.Empty;
            result = Holders.StringResources.GetString(4965644);
            dt1 = Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(result).Tables[0];
            if (dt1.Rows.Count > Holders.IntConstants.Get(261904))
            {
                firstFlag = Convert.ToString(dt1.Rows[Holders.IntConstants.Get(261908)][Holders.StringResources.GetString(382916)]);
            }
            secondFlag = string.Empty;
            result = Holders.StringResources.GetString(4965848);
            dt1 = Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(result).Tables[0];
            if (dt1.Rows.Count > Holders.IntConstants.Get(261912))
            {
                secondFlag = Convert.ToString(dt1.Rows[Holders.IntConstants.Get(261916)][Holders.StringResources.GetString(382916)]);
            }
            // The two flags form four combinations, and each stores a different SQL prefix back
            // into secondFlag for use in strSql.
            if (firstFlag == Holders.StringResources.GetString(153284))
            {
                if (secondFlag == Holders.StringResources.GetString(153284))
                    secondFlag = Holders.StringResources.GetString(4966042);
                else
                    secondFlag = Holders.StringResources.GetString(4966396);
            }
            else
            {
                if (secondFlag == Holders.StringResources.GetString(153284))
                    secondFlag = Holders.StringResources.GetString(4966708);
                else
                    secondFlag = Holders.StringResources.GetString(4967016);
            }
            // Only bill types found in periodSql get the full statement. Any other bill type gets
            // a fixed statement and leaves strState empty.
            if (periodSql.Contains(Holders.StringResources.GetString(18350) + m.BillType + Holders.StringResources.GetString(18350)))
            {
                // The format arguments are an array of nulls, and string.Format renders a null
                // argument as empty text.
                strState = string.Format(Holders.StringResources.GetString(4967282), new object[Holders.IntConstants.Get(261920)]);
                strSql = string.Format(secondFlag + Holders.StringResources.GetString(4968948), SumTotal);
                // filterSql is non-empty only when DbHelperSQL.Exists succeeds for the checked
                // object on the same connection.
                filterSql = DbHelperSQL.Exists(Holders.DtHelper.GetWebSQLHelper(m.DbName).Connection, Holders.StringResources.GetString(4969370)) ? Holders.StringResources.GetString(4969403) : "";
                // The current date, formatted at the top with a stored pattern, and filterSql are
                // appended to OderbyCol.
                OderbyCol = OderbyCol + string.Format(Holders.StringResources.GetString(4970217), nowdate, filterSql);
            }
            else
            {
                strSql = Holders.StringResources.GetString(4979963);
            }
            // The final template receives strState, strSql, OderbyCol and endSql, in that order of
            // array slots.
            string formatText = Holders.StringResources.GetString(4980064);
            object[] formatArgs = new object[Holders.IntConstants.Get(261924)];
            formatArgs[Holders.IntConstants.Get(261928)] = strState;
            formatArgs[Holders.IntConstants.Get(261932)] = strSql;
            formatArgs[Holders.IntConstants.Get(261936)] = OderbyCol;
            formatArgs[Holders.IntConstants.Get(261940)] = endSql;
            fullSql = string.Format(formatText, formatArgs);
            return Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(fullSql).Tables[Holders.IntConstants.Get(261944)];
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
            // Each non-empty bill field adds one escaped condition, depending on how the emptiness
            // test compares with its stored constant. The first fields close with one resource
            // string and the last three with another.
            if ((string.IsNullOrEmpty(m.BillBTypeID) ? 1 : 0) == Holders.IntConstants.Get(261948))
            {
                strSql = strSql + Holders.StringResources.GetString(4982472) + EscapeSqlText(m.BillBTypeID) + Holders.StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(m.BillUserID) ? 1 : 0) == Holders.IntConstants.Get(261952))
            {
                strSql = strSql + Holders.StringResources.GetString(4982511) + EscapeSqlText(m.BillUserID) + Holders.StringResources.GetString(28787);
            }
            // The extra ETypeOther conditions are added only when StockPermissionsFailure returns
            // true for the database.
            if (this.StockPermissionsFailure(m.DbName))
            {
                if ((string.IsNullOrEmpty(m.BillETypeOtherID) ? 1 : 0) == Holders.IntConstants.Get(261956))
                {
                    strSql = strSql + Holders.StringResources.GetString(4982548) + EscapeSqlText(m.BillETypeOtherID) + Holders.StringResources.GetString(28787);
                }
                if ((string.IsNullOrEmpty(m.BillETypeOtherID2) ? 1 : 0) == Holders.IntConstants.Get(261960))
                {
                    strSql = strSql + Holders.StringResources.GetString(4982583) + EscapeSqlText(m.BillETypeOtherID2) + Holders.StringResources.GetString(28787);
                }
                if ((string.IsNullOrEmpty(m.BillETypeOtherID3) ? 1 : 0) == Holders.IntConstants.Get(261964))
                {
                    strSql = strSql + Holders.StringResources.GetString(4982620) + EscapeSqlText(m.BillETypeOtherID3) + Holders.StringResources.GetString(18361);
                }
                if ((string.IsNullOrEmpty(m.BillETypeOtherID4) ? 1 : 0) == Holders.IntConstants.Get(261968))
                {
                    strSql = strSql + Holders.StringResources.GetString(4982667) + EscapeSqlText(m.BillETypeOtherID4) + Holders.StringResources.GetString(18361);
                }
                if ((string.IsNullOrEmpty(m.BillETypeOtherID5) ? 1 : 0) == Holders.IntConstants.Get(261972))
                {
                    strSql = strSql + Holders.StringResources.GetString(4982706) + EscapeSqlText(m.BillETypeOtherID5) + Holders.StringResources.GetString(18361);
                }
            }
            // The escaped PTypeID and the accumulated conditions fill the two slots of the final
            // template.
            strState = string.Format(Holders.StringResources.GetString(4982749), EscapeSqlText(m.PTypeID), strSql);
            return Holders.DtHelper.GetWebSQLHelper(m.DbName).Query(strState).Tables[Holders.IntConstants.Get(261976)];
            #endregion
        }
        #endregion

    }
    #endregion
}
