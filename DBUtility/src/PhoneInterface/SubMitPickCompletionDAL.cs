/*
 * Builds and runs the SQL that records a completed pick. An empty warehouse, bill type and four
 * detail fields each get a resource placeholder. A header statement and one detail statement per
 * visited child row are then formatted from resource templates. Both batches run through
 * DbHelperSQL.ExecuteSqlTran on the connection picked by Model.DbName. Values go through SqlValue,
 * so strings have their single quotes doubled before string.Format inserts them. Array sizes, slot
 * indexes and the loop's start and step all come from IntConstants, so each slot must line up with
 * a placeholder in its template. The transaction's result is returned, or a fixed code when that
 * result is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class SubMitPickCompletionDAL
    {
        public SubMitPickCompletionDAL()
        {

        }
        #region 提交拣货完成

        public int SubmitPickBillData(SubmitPickBillData Model)
        {
            #region 入参空值处理
            PickBillIndex PickData_ = Model.BillIndex;

            // The defaults are written back into Model.BillIndex, so the caller's object changes
            // as well.
            string Msg = string.IsNullOrEmpty(PickData_.WH)
                ? Holders.StringResources.GetString(22585)
                : PickData_.WH;
            PickData_.WH = Msg;

            PickData_.BILLTYPE = string.IsNullOrEmpty(PickData_.BILLTYPE)
                ? Holders.StringResources.GetString(22585)
                : PickData_.BILLTYPE;
            #endregion

            #region 组合SQL语句
            string SqlFormat = Holders.StringResources.GetString(9085664);
            // If the template references an index beyond this array's length, string.Format throws
            // FormatException. Slots left unset stay null and print as empty text.
            object[] Dr = new object[Holders.IntConstants.Get(341944)]; //初始化参数

            Dr[Holders.IntConstants.Get(341948)] = SqlValue(PickData_.HOUMABILL);
            Dr[Holders.IntConstants.Get(341952)] = SqlValue(PickData_.BILLSTATUS);
            Dr[Holders.IntConstants.Get(341956)] = SqlValue(PickData_.WLGSNO);
            Dr[Holders.IntConstants.Get(341960)] = SqlValue(Model.LoginID);
            Dr[Holders.IntConstants.Get(341964)] = SqlValue(Model.ComId);
            // This fixed resource value is inserted without SqlValue, so its quotes are not
            // escaped.
            Dr[Holders.IntConstants.Get(341968)] = Holders.StringResources.GetString(9090630);
            Dr[Holders.IntConstants.Get(341972)] = SqlValue(PickData_.WLGSMC);
            Dr[Holders.IntConstants.Get(341976)] = SqlValue(PickData_.FHRQ_STR);
            Dr[Holders.IntConstants.Get(341980)] = SqlValue(PickData_.SHR);
            Dr[Holders.IntConstants.Get(341984)] = SqlValue(PickData_.SHRDZ);
            Dr[Holders.IntConstants.Get(341988)] = SqlValue(PickData_.SHR1);
            Dr[Holders.IntConstants.Get(341992)] = SqlValue(PickData_.SHRDH);
            Dr[Holders.IntConstants.Get(341996)] = SqlValue(PickData_.C2);
            Dr[Holders.IntConstants.Get(342000)] = SqlValue(PickData_.WH);
            Dr[Holders.IntConstants.Get(342004)] = SqlValue(PickData_.BILLTYPE);
            Dr[Holders.IntConstants.Get(342008)] = SqlValue(PickData_.BILLTYPE1);
            Dr[Holders.IntConstants.Get(342012)] = SqlValue(PickData_.C3);

            string strSql = string.Format(SqlFormat, Dr);

            string DetailSql = "";
            List<string> Sqlo;
            object PickBillResult;
            // Start and step are read from IntConstants, so which child rows are visited depends
            // on those values.
            for (int i = Holders.IntConstants.Get(342016); i < Model.ChildData.Count; i += Holders.IntConstants.Get(342112))
            {
                var Row = Model.ChildData[i];

                // Like the header defaults, these replacements change the caller's ChildData rows.
                Row.SNO = string.IsNullOrEmpty(Row.SNO)
                    ? Holders.StringResources.GetString(22585)
                    : Row.SNO;
                Row.PALLETID = string.IsNullOrEmpty(Row.PALLETID)
                    ? Holders.StringResources.GetString(22585)
                    : Row.PALLETID;
                Row.CASEID = string.IsNullOrEmpty(Row.CASEID)
                    ? Holders.StringResources.GetString(22585)
                    : Row.CASEID;
                Row.SEQNO = string.IsNullOrEmpty(Row.SEQNO)
                    ? Holders.StringResources.GetString(22585)
                    : Row.SEQNO;

                // The detail template and value array are rebuilt for each row. Each row's
                // statement is appended to DetailSql, so all rows travel as one batch.
                string DetailFormat = Holders.StringResources.GetString(9090661);
                object[] DetailValues = new object[Holders.IntConstants.Get(342020)];
                DetailValues[Holders.IntConstants.Get(342024)] = SqlValue(Row.HOUMABILL);
                DetailValues[Holders.IntConstants.Get(342028)] = SqlValue(Row.WLNO);
                DetailValues[Holders.IntConstants.Get(342032)] = SqlValue(Row.ORGNO);
                DetailValues[Holders.IntConstants.Get(342036)] = SqlValue(Row.CAUSESNO);
                DetailValues[Holders.IntConstants.Get(342040)] = SqlValue(Row.DAYBILLNO);
                DetailValues[Holders.IntConstants.Get(342044)] = SqlValue(Row.OUTBILLNO);
                DetailValues[Holders.IntConstants.Get(342048)] = SqlValue(Row.COMMODITYCODE);
                DetailValues[Holders.IntConstants.Get(342052)] = SqlValue(Row.SUPORGNO);
                DetailValues[Holders.IntConstants.Get(342056)] = SqlValue(Row.OUTBIN);
                DetailValues[Holders.IntConstants.Get(342060)] = SqlValue(Row.QUANTITY);
                DetailValues[Holders.IntConstants.Get(342064)] = SqlValue(Row.HOUSE);
                DetailValues[Holders.IntConstants.Get(342068)] = SqlValue(Row.SNO);
                DetailValues[Holders.IntConstants.Get(342072)] = SqlValue(Row.PALLETID);
                DetailValues[Holders.IntConstants.Get(342076)] = SqlValue(Row.CASEID);
                DetailValues[Holders.IntConstants.Get(342080)] = SqlValue(Row.LOT);
                DetailValues[Holders.IntConstants.Get(342084)] = SqlValue(Row.EXPDATE);
                DetailValues[Holders.IntConstants.Get(342088)] = SqlValue(Row.FROMCONTAINER);
                DetailValues[Holders.IntConstants.Get(342092)] = SqlValue(Row.SEQNO);
                DetailValues[Holders.IntConstants.Get(342096)] = SqlValue(Row.PARTITION);
                DetailValues[Holders.IntConstants.Get(342100)] = SqlValue(Row.STOCKTYPE);
                DetailValues[Holders.IntConstants.Get(342104)] = SqlValue(Row.COMPANY);
                DetailValues[Holders.IntConstants.Get(342108)] = SqlValue(Row.ORDERLOT);

                DetailSql = DetailSql + string.Format(DetailFormat, DetailValues);
            }

            Sqlo = new List<string>();
            Sqlo.Add(strSql);
            Sqlo.Add(DetailSql);
            // Header comes first and details second. With no visited rows, DetailSql is empty but
            // is still added.
            PickBillResult = DbHelperSQL.ExecuteSqlTran(Holders.DtHelper.GetWebSQLHelper(Model.DbName).Connection, Sqlo);
            #endregion


            #region 返回操作结果状态信息
            // Only null maps to the fixed code. A DBNull result would reach Convert.ToInt32 and
            // throw InvalidCastException.
            if (PickBillResult == null)
            {
                return Holders.IntConstants.Get(342116);
            }
            else
            {
                return Convert.ToInt32(PickBillResult);
            }
            #endregion
        }

        /// <summary>
        /// Strings get each ' doubled, e.g. it's becomes it''s. Any other value, null included, is
        /// returned as is.
        /// </summary>
        private static object SqlValue(object value)
        {
            string text = value as string;
            return text == null ? value : text.Replace("'", "''");
        }

        #endregion
    }
}
