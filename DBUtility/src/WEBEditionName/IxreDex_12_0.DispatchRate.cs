/*
 * Returns a page of per-shop dispatch rows and reports a row count through the ref argument. When
 * both unit codes are set, they are quoted and joined into three filter strings: one feeds the
 * count query, and the other two feed the slots of the page query. A non-blank SYY adds a further
 * fragment to two of those strings.
 */
using Model;
using static Model.Web_Query;
using System;
using System.Data;


namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        #region【自定义模块】

        /// <summary>
        /// 获取配送平板每日配送量
        /// </summary>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <param name="count"></param>
        /// <param name="db"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetDispatchRate(int start, int length, ref int count, Query_DispathBillSet db, string DBName)
        {
            string srlx = "";
            string model = "";
            string filterStr = "";
            if (string.IsNullOrWhiteSpace(db.FHDWBM) == false && string.IsNullOrWhiteSpace(db.SHDWBM) == false)
            {
                // Single quotes are doubled before wrapping, so O'Neil becomes 'O''Neil'.
                string fhdwbm = "'" + db.FHDWBM.Replace("'", "''") + "'";
                string shdwbm = "'" + db.SHDWBM.Replace("'", "''") + "'";

                string[] strRelation = new string[6];
                // Parts join in array order: the existing text, " and ", the sending code, "=",
                // the receiving code, then the column name.
                strRelation[0x0] = srlx;
                strRelation[0x1] = " and ";
                strRelation[0x2] = fhdwbm;
                strRelation[0x3] = "=";
                strRelation[0x4] = shdwbm;
                strRelation[0x5] = "E.ShopID";
                srlx = string.Concat(strRelation);

                string[] strRelation2 = new string[6];
                strRelation2[0x0] = model;
                strRelation2[0x1] = " and ";
                strRelation2[0x2] = fhdwbm;
                strRelation2[0x3] = "=";
                strRelation2[0x4] = shdwbm;
                strRelation2[0x5] = "DispBill.shopid";
                model = string.Concat(strRelation2);

                string[] strRelation4 = new string[10];
                strRelation4[0x0] = filterStr;
                strRelation4[0x1] = " and ";
                strRelation4[0x2] = fhdwbm;
                strRelation4[0x3] = "=";
                strRelation4[0x4] = shdwbm;
                strRelation4[0x5] = "DispBill.shopid and ";
                strRelation4[0x6] = fhdwbm;
                strRelation4[0x7] = "=";
                strRelation4[0x8] = shdwbm;
                strRelation4[0x9] = "DispBillDetail.shopid";
                filterStr = string.Concat(strRelation4);
            }
            // SYY extends only srlx and filterStr; model is left unchanged.
            if (string.IsNullOrWhiteSpace(db.SYY) == false)
            {
                string syy = "'" + db.SYY.Replace("'", "''") + "'";
                srlx = string.Concat(srlx, "ShopID", syy, "Operator");
                filterStr = string.Concat(filterStr, "ShopID", syy, "Operator");
            }
            string countSql = "";
            // This count text wraps model and fills slot 3 of the page query.
            countSql = string.Format("select * from ({0})A", model);
            // The count is taken by fetching every row of the srlx query and counting the rows on
            // the client.
            count = Convert.ToInt32(SQLHelper.ExecuteDataTable(DBManager.GetFormatConnectionStr(DBName), string.Format("select * from ({0})A", srlx)).Rows.Count);
            string gbm = "if object_id('tempdb..#temp') is not null drop table #temp select * into #temp from 	(";
            object[] gbn = new object[6];
            gbn[0x0] = length;
            gbn[0x1] = srlx;
            // start is a 1-based page number: start 3 with length 10 gives an offset of 20.
            gbn[0x2] = (start - 1) * length;
            gbn[0x3] = countSql;
            gbn[0x4] = filterStr;
            gbn[0x5] = model;
            string resultStr = string.Format(gbm, gbn);
            return SQLHelper.ExecuteDataTable(DBManager.GetFormatConnectionStr(DBName), resultStr);

        }
        #endregion
    }
}
