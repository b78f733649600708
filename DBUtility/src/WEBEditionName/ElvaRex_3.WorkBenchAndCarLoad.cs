/*
 * Runs the SQL for unfinished-order listings, bill-type lists, car-load bills and sale/stock-up
 * order details, and returns one table from each result. Each method builds its command text by
 * joining resource-string fragments with caller values whose single quotes are doubled. It then
 * runs that text through a DbHelperSQL created from GlobalStaticObj.OldWebUrl and DBName.
 * GetBelratorWorkBenchUnfinishedIndex builds one filter fragment and runs two queries with it:
 * first a count, then a page. GetDlySaleAndBakDlyOrder also takes warehouse restrictions from
 * GetwareHouseIDAndCODE before building its text. None of the methods here keep state between
 * calls.
 */
using System;
using System.Data;
using DBUtility.WEBEditionName;
using Model;
using static Model.Web_Query;
using Holders;


namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {

        /// <summary>
        /// 得到未完结订单的信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBelratorWorkBenchUnfinishedIndex(WorkBenchUnfinishedIndex wufi, ref int count, int page, int pageSize, string DBName)
        {
            // The filter fragment starts empty, so when no optional field passes its test both
            // queries below run with no added conditions.
            string sqlWhere = "";
            // posId and pmode go into the filter together or not at all. When posId is empty, the
            // result is fixed by a stored constant and does not depend on the fields; otherwise it
            // turns on whether pmode is empty.
            if ((string.IsNullOrEmpty(wufi.posId) ? IntConstants.Get(145132) : ((string.IsNullOrEmpty(wufi.pmode) ? 1 : 0) == IntConstants.Get(145128) ? 1 : 0)) != 0)
            {
                string[] str = new string[IntConstants.Get(145136)];
                str[IntConstants.Get(145140)] = sqlWhere;
                str[IntConstants.Get(145144)] = StringResources.GetString(160409);
                // Doubling quotes keeps each value inside its quoted literal, and a null field
                // becomes an empty string rather than throwing.
                str[IntConstants.Get(145148)] = (wufi.posId ?? "").Replace("'", "''");
                str[IntConstants.Get(145152)] = StringResources.GetString(160466);
                str[IntConstants.Get(145156)] = (wufi.pmode ?? "").Replace("'", "''");
                str[IntConstants.Get(145160)] = StringResources.GetString(18361);
                sqlWhere = string.Concat(str);
            }
            // Each optional filter adds its escaped value between two resource fragments, in this
            // fixed order: madeBy, chk3, contracttype, billType. The billType fragment ends with a
            // different closing string from the other three.
            if ((string.IsNullOrEmpty(wufi.madeBy) ? 1 : 0) == IntConstants.Get(145164))
            {
                sqlWhere = string.Concat(sqlWhere, StringResources.GetString(160481), (wufi.madeBy ?? "").Replace("'", "''"), StringResources.GetString(23163));
            }
            if ((string.IsNullOrEmpty(wufi.chk3) ? 1 : 0) == IntConstants.Get(145168))
            {
                sqlWhere = string.Concat(sqlWhere, StringResources.GetString(160526), (wufi.chk3 ?? "").Replace("'", "''"), StringResources.GetString(23163));
            }
            if ((string.IsNullOrEmpty(wufi.contracttype) ? 1 : 0) == IntConstants.Get(145172))
            {
                sqlWhere = string.Concat(sqlWhere, StringResources.GetString(160569), (wufi.contracttype ?? "").Replace("'", "''"), StringResources.GetString(23163));
            }
            if ((string.IsNullOrEmpty(wufi.billType) ? 1 : 0) == IntConstants.Get(145176))
            {
                sqlWhere = string.Concat(sqlWhere, StringResources.GetString(160612), (wufi.billType ?? "").Replace("'", "''"), StringResources.GetString(160663));
            }
            // count is the row count of the whole unpaged result for the same filter, so every
            // matching row is loaded just to be counted.
            count = DbHelperSQL.CreateConnectionByDBName(GlobalStaticObj.OldWebUrl, DBName).QueryTable(
                string.Concat(StringResources.GetString(160668), sqlWhere)).Tables[IntConstants.Get(145180)].Rows.Count;
            // A second helper is created for the paged query; nothing is shared with the counting
            // call above.
            DbHelperSQL db = DbHelperSQL.CreateConnectionByDBName(GlobalStaticObj.OldWebUrl, DBName);
            string[] str2 = new string[IntConstants.Get(145184)];
            str2[IntConstants.Get(145188)] = StringResources.GetString(151751);
            // page and pageSize go into the text as plain numbers. For example, page 3 with
            // pageSize 20 places "20" and "3" between the fragments.
            str2[IntConstants.Get(145192)] = pageSize.ToString();
            str2[IntConstants.Get(145196)] = StringResources.GetString(160814);
            str2[IntConstants.Get(145200)] = page.ToString();
            str2[IntConstants.Get(145204)] = StringResources.GetString(161640);
            str2[IntConstants.Get(145208)] = sqlWhere;
            str2[IntConstants.Get(145212)] = StringResources.GetString(162172);
            // The same filter is placed twice, so both parts of the paged statement see the same
            // conditions.
            str2[IntConstants.Get(145216)] = sqlWhere;
            str2[IntConstants.Get(145220)] = StringResources.GetString(162217);
            return db.QueryTable(string.Concat(str2)).Tables[IntConstants.Get(145224)];
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBtypeSelect(string DBName)
        {
            // The query text is fixed and takes no caller values, so only DBName changes the
            // result.
            string sqlStr = StringResources.GetString(162258);
            DataSet ds = DbHelperSQL.CreateConnectionByDBName(GlobalStaticObj.OldWebUrl, DBName).QueryTable(sqlStr);
            return ds.Tables[IntConstants.Get(145228)];
        }

        /// <summary>
        /// 单据类型选择框
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBtypeSelectN(string DBName)
        {
            // This is the same pattern as GetBtypeSelect, but with a different fixed query.
            string sqlStr = StringResources.GetString(162383);
            DataSet ds = DbHelperSQL.CreateConnectionByDBName(GlobalStaticObj.OldWebUrl, DBName).QueryTable(sqlStr);
            return ds.Tables[IntConstants.Get(145232)];
        }

        /// <summary>
        /// 配车装车单
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override DataTable GetBelratorCarLoadBillBody(string billid, string DBName)
        {
            string sqlWhere = "";
            // billid is escaped and put into the template's placeholder; a null billid becomes an
            // empty string.
            sqlWhere = string.Format(StringResources.GetString(162508), (billid ?? "").Replace("'", "''"));
            return DbHelperSQL.CreateConnectionByDBName(GlobalStaticObj.OldWebUrl, DBName).QueryTable(sqlWhere).Tables[IntConstants.Get(145236)];
        }

        /// <summary>
        /// 配车装车单明细
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override DataTable GetBelratorCarLoadBillBodyDetailExcel(string billid, string DBName)
        {
            string sqlWhere = "";
            // This is the detail variant of the car-load query and follows the same
            // escape-and-format steps as GetBelratorCarLoadBillBody.
            sqlWhere = string.Format(StringResources.GetString(172794), (billid ?? "").Replace("'", "''"));
            return DbHelperSQL.CreateConnectionByDBName(GlobalStaticObj.OldWebUrl, DBName).QueryTable(sqlWhere).Tables[IntConstants.Get(145240)];
        }

        /// <summary>
        /// 销售发货单(PS提货单)，备货单(PS配单)，查询语句
        /// </summary>
        /// <param name="vchcode">单据号</param>
        /// <returns>datatable</returns>
        public override DataTable GetDlySaleAndBakDlyOrder(string billtype, string vchcode, string DBName, string dispatchBillType)
        {
            string sOrder = string.Empty;
            string strSer = string.Empty, strSer2 = string.Empty, Strornot2 = string.Empty;
            // Strmcode keeps this default unless billtype matches the first value and
            // dispatchBillType matches the first dispatch value.
            string Strmcode = StringResources.GetString(22585);
            // billtype selects which pair of fragments is used, strSer and strSer2. Strornot2
            // stays empty unless billtype matches and dispatchBillType equals one of the two
            // tested values.
            if (billtype == StringResources.GetString(24345))
            {
                strSer = StringResources.GetString(209543);
                strSer2 = StringResources.GetString(209560);
                if (dispatchBillType == StringResources.GetString(209579))
                {
                    Strornot2 = StringResources.GetString(209602);
                    Strmcode = StringResources.GetString(22588);

                }
                else if (dispatchBillType == StringResources.GetString(209635))
                {
                    Strornot2 = StringResources.GetString(209654);
                }
            }
            else
            {
                strSer = StringResources.GetString(209687);
                strSer2 = StringResources.GetString(209706);
                Strornot2 = "";
            }
            string strSqlLt = "";
            // gWSer supplies two warehouse restrictions. For each one, an empty element means
            // another element is appended as-is; otherwise a template is filled with two elements
            // and strSer.
            string[] gWSer = GetwareHouseIDAndCODE(DBName);
            if (string.IsNullOrEmpty(gWSer[IntConstants.Get(145392)]))
            {
                strSqlLt += gWSer[IntConstants.Get(145396)];
            }
            else
            {
                strSqlLt += string.Format(StringResources.GetString(209727), gWSer[IntConstants.Get(145400)], strSer, gWSer[IntConstants.Get(145404)]);
            }
            if (string.IsNullOrEmpty(gWSer[IntConstants.Get(145408)]))
            {
                strSqlLt += gWSer[IntConstants.Get(145412)];
            }
            else
            {
                strSqlLt += string.Format(StringResources.GetString(210843), gWSer[IntConstants.Get(145416)], strSer, gWSer[IntConstants.Get(145420)]);
            }
            string[] strs = new string[IntConstants.Get(145424)];
            strs[IntConstants.Get(145428)] = StringResources.GetString(211959);
            strs[IntConstants.Get(145432)] = Strmcode;
            strs[IntConstants.Get(145436)] = StringResources.GetString(211976);
            strs[IntConstants.Get(145440)] = (billtype ?? "").Replace("'", "''");
            strs[IntConstants.Get(145444)] = StringResources.GetString(212007);
            strs[IntConstants.Get(145448)] = strSqlLt;
            strs[IntConstants.Get(145452)] = StringResources.GetString(212223);
            // Both branches yield the same resource string, so this slot does not vary with
            // billtype.
            strs[IntConstants.Get(145456)] = billtype == StringResources.GetString(24413) ? StringResources.GetString(212925) : StringResources.GetString(212925);
            strs[IntConstants.Get(145460)] = StringResources.GetString(212950);
            strs[IntConstants.Get(145464)] = strSer;
            strs[IntConstants.Get(145468)] = StringResources.GetString(213031);
            // Unlike the slot above, this one does change with billtype.
            strs[IntConstants.Get(145472)] = billtype == StringResources.GetString(24413) ? StringResources.GetString(213231) : StringResources.GetString(31161);
            strs[IntConstants.Get(145476)] = StringResources.GetString(213256);
            strs[IntConstants.Get(145480)] = strSer2;
            strs[IntConstants.Get(145484)] = StringResources.GetString(213398);
            // vchcode gets the same quote doubling as billtype, and null becomes empty.
            strs[IntConstants.Get(145488)] = (vchcode ?? "").Replace("'", "''");
            strs[IntConstants.Get(145492)] = StringResources.GetString(214220);
            strs[IntConstants.Get(145496)] = Strornot2;
            strs[IntConstants.Get(145500)] = StringResources.GetString(214225);
            // The fragments are joined in array-index order, so the placement of strSqlLt, strSer,
            // strSer2 and Strornot2 depends on the indexes given above.
            sOrder = string.Concat(strs);
            return DbHelperSQL.CreateConnectionByDBName(GlobalStaticObj.OldWebUrl, DBName).QueryTable(sOrder).Tables[IntConstants.Get(145504)];
        }
    }
}
