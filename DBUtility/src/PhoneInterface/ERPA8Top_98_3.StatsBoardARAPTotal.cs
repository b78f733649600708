/*
 * Builds the receivable/payable total report for the statistics board. It first obtains a date
 * text from the account database's system time. It then assembles one multi-part SQL text from
 * resource strings, with that date inserted at four places, and runs it on the account database.
 * From the results it builds a dictionary holding two inner dictionaries, each with a scalar total
 * and a table. A comparison of GetSubChildCompany's emptiness against a stored constant decides
 * whether a company filter is registered and the join text replaced.
 */
using Holders;
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 应付款接口，老板台应收应付分析
    /// </summary>
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取会计总账统计看版：报表应收或应付总账报表
        /// </summary>
        /// <returns>返回会计总账统计看板：报表应收或应付总账报表界数据</returns>
        public override Dictionary<string, object> GetStatsBoardOfARAPTotalReport(Model.JsonClass.GetStatsBoardOfInstantSumReportsObject model)
        {
            #region
            string upanalysisDate = "";

            // mDateCorrection and mPosDate are passed by ref, so this call can update those
            // instance fields, which other methods of the class share.
            upanalysisDate += TimeHelper.GetSystemTimeByIniTime(ref mDateCorrection, ref mPosDate, A8AccountDatabase(model), StringResources.GetString(4292367), StringResources.GetString(4918127), GetAccountNowYear(model));
            string join = StringResources.GetString(1393674);
            if ((string.IsNullOrEmpty(GetSubChildCompany(model)) ? 1 : 0) == IntConstants.Get(261244))
            {
                AddCompanyCodeToSqlWhere(model, StringResources.GetString(18361) + GetSubChildCompany(model).Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(18361));
                // The sub-company value is escaped with EscapeSql for the join text. The copy
                // given to AddCompanyCodeToSqlWhere is instead wrapped in resource text after one
                // resource string is replaced by another.
                join = StringResources.GetString(4918150) + EscapeSql(GetSubChildCompany(model)) + StringResources.GetString(23163);
            }
            DataSet ds = new DataSet();
            Dictionary<string, object> retListName = new Dictionary<string, object>();
            Dictionary<string, object> retList1 = new Dictionary<string, object>();
            Dictionary<string, object> retList2 = new Dictionary<string, object>();
            // strArray1 alternates resource text with upanalysisDate. CombinHandStr then combines
            // the concatenation with the join text.
            string[] strArray1 = new string[IntConstants.Get(261248)];
            strArray1[IntConstants.Get(261252)] = StringResources.GetString(4918183);
            strArray1[IntConstants.Get(261256)] = upanalysisDate;
            strArray1[IntConstants.Get(261260)] = StringResources.GetString(4918343);
            strArray1[IntConstants.Get(261264)] = upanalysisDate;
            strArray1[IntConstants.Get(261268)] = StringResources.GetString(4918699);
            strArray1[IntConstants.Get(261272)] = upanalysisDate;
            strArray1[IntConstants.Get(261276)] = StringResources.GetString(4919543);
            strArray1[IntConstants.Get(261280)] = upanalysisDate;
            strArray1[IntConstants.Get(261284)] = StringResources.GetString(4920591);
            string sql1 = Global.CombinHandStr(string.Concat(strArray1), join);

            // The single query must return enough result tables for the indexes below. For each of
            // the two entries, one table supplies a cell converted to double and a table is stored
            // alongside it.
            ds = AccountDbHelperFactory.Serialize(new DbHelperFactory(), A8AccountDatabase(model)).Query(sql1);
            retList1.Add(StringResources.GetString(4556207), Convert.ToDouble(ds.Tables[IntConstants.Get(261288)].Rows[IntConstants.Get(261292)][IntConstants.Get(261296)]));
            retList1.Add(StringResources.GetString(4916767), ds.Tables[IntConstants.Get(261300)]);

            retList2.Add(StringResources.GetString(4556207), Convert.ToDouble(ds.Tables[IntConstants.Get(261304)].Rows[IntConstants.Get(261308)][IntConstants.Get(261312)]));
            retList2.Add(StringResources.GetString(4916767), ds.Tables[IntConstants.Get(261316)]);
            retListName.Add(StringResources.GetString(4920909), retList1);
            retListName.Add(StringResources.GetString(4920936), retList2);

            return retListName;
        }
        #endregion
    }
}
