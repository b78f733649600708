/*
 * Builds and runs SQL for customer records in the database that DBName selects, through
 * DtHelper.GetWebSQLHelper. GetCustomersInfo assembles one filter string from its optional
 * arguments. It runs that filter once in a count query, whose result goes into count, and once in
 * a query for a page of rows. SaveLatLong and GetAddressResolution write a customer's longitude,
 * latitude and current time. GetWLTCustomersTreeList reads a tree of suppliers or customers. Every
 * statement is made by joining resource text fragments with argument values, and the array sizes,
 * slot positions and table indexes all come from IntConstants.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户信息
        /// </summary>
        /// <param name="page">索引</param>
        /// <param name="pagesize">每页数量</param>
        /// <param name="count">总数量输出变量</param>
        /// <param name="typeid">当前用户ID</param>
        /// <param name="leveal">当前用户等级</param>
        /// <param name="begindate">开始日期</param>
        /// <param name="enddate">结束日期</param>
        /// <param name="fullname">名称</param>
        /// <param name="tel">电话</param>
        /// <param name="address">地址</param>
        /// <param name="lodeid">经纬度</param>
        /// <param name="btypeclass">单位性质</param>
        /// <param name="levelid">客户等级</param>
        /// <param name="bfbegindate">拜访开始日期</param>
        /// <param name="bfenddate">拜访结束日期</param>
        /// <param name="beginVisitOfMonth">本月拜访次数开始</param>
        /// <param name="endVisitOfMonth">本月拜访次数结束</param>
        /// <param name="areaID">区域ID</param>
        /// <param name="etypeID">业务员类型ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string begindate, string enddate, string fullname, string tel, string address, string lodeid, string btypeclass, string levelid, string bfbegindate, string bfenddate, string beginVisitOfMonth, string endVisitOfMonth, string areaID, string etypeID, string DBName)
        {
            // WhereStrTablePV starts from a fixed resource text, and each filter below adds to its
            // end in a fixed order. The same finished text goes into both the count query and the
            // page query, so the total and the page always see the same filters.
            string WhereStrTablePV = StringResources.GetString(2462109);
            // Each optional filter uses this test: the flag is 1 for null or empty input and 0
            // otherwise. The clause is added only when that flag equals the constant from
            // IntConstants.
            if ((string.IsNullOrEmpty(fullname) ? 1 : 0) == IntConstants.Get(160116))
            {
                // fullname passes through EscapeSql before it is placed between its two fragments.
                WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504039) + EscapeSql(fullname) + StringResources.GetString(160663);
            }

            // When begindate is empty, dateFilter takes the constant directly. Otherwise it is 1
            // or 0, depending on whether enddate's emptiness flag matches the second constant.
            int dateFilter = string.IsNullOrEmpty(begindate) ? IntConstants.Get(160124) : ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(160120) ? 1 : 0);
            // The cast keeps only the low eight bits of dateFilter, and the date clause is added
            // when those bits are not all zero.
            if ((byte)dateFilter != 0)
            {
                // The array length and every slot index come from IntConstants. string.Concat
                // joins the slots in index order, so the indexes decide where the two dates fall
                // among the fixed fragments. Any slot left unset is null, which Concat treats as
                // empty.
                string[] str = new string[IntConstants.Get(160128)];
                str.SetValue(WhereStrTablePV, IntConstants.Get(160132));
                str.SetValue(StringResources.GetString(504086), IntConstants.Get(160136));
                str.SetValue(begindate, IntConstants.Get(160140));
                str.SetValue(StringResources.GetString(160466), IntConstants.Get(160144));
                str.SetValue(enddate, IntConstants.Get(160148));
                str.SetValue(StringResources.GetString(18361), IntConstants.Get(160152));
                WhereStrTablePV = string.Concat(str);
            }

            // The visit-date range uses the same scheme as the date range above, with its own
            // constants and fragments.
            int visitDateFilter = string.IsNullOrEmpty(bfbegindate) ? IntConstants.Get(160160) : ((string.IsNullOrEmpty(bfenddate) ? 1 : 0) == IntConstants.Get(160156) ? 1 : 0);
            if ((byte)visitDateFilter != 0)
            {
                string[] str = new string[IntConstants.Get(160164)];
                str.SetValue(WhereStrTablePV, IntConstants.Get(160168));
                str.SetValue(StringResources.GetString(504156), IntConstants.Get(160172));
                str.SetValue(bfbegindate, IntConstants.Get(160176));
                str.SetValue(StringResources.GetString(221000), IntConstants.Get(160180));
                str.SetValue(bfenddate, IntConstants.Get(160184));
                str.SetValue(StringResources.GetString(221033), IntConstants.Get(160188));
                WhereStrTablePV = string.Concat(str);
            }

            if ((string.IsNullOrEmpty(tel) ? 1 : 0) == IntConstants.Get(160192))
            {
                // tel and address are escaped with EscapeSql and closed with the same fragment as
                // fullname.
                WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504211) + EscapeSql(tel) + StringResources.GetString(160663);
            }

            if ((string.IsNullOrEmpty(address) ? 1 : 0) == IntConstants.Get(160196))
            {
                WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504264) + EscapeSql(address) + StringResources.GetString(160663);
            }

            if ((string.IsNullOrEmpty(lodeid) ? 1 : 0) == IntConstants.Get(160200))
            {
                // lodeid is placed between its two fragments exactly as it was received.
                WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504321) + lodeid + StringResources.GetString(504485);
            }

            if ((string.IsNullOrEmpty(btypeclass) ? 1 : 0) == IntConstants.Get(160204))
            {
                // btypeclass, levelid and typeid are each placed between their own opening
                // fragment and a shared closing fragment, exactly as received.
                WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504518) + btypeclass + StringResources.GetString(18361);
            }

            if ((string.IsNullOrEmpty(levelid) ? 1 : 0) == IntConstants.Get(160208))
            {
                WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504551) + levelid + StringResources.GetString(18361);
            }

            if ((string.IsNullOrEmpty(typeid) ? 1 : 0) == IntConstants.Get(160212))
            {
                WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504584) + typeid + StringResources.GetString(28787);
            }

            if ((string.IsNullOrEmpty(beginVisitOfMonth) ? 1 : 0) == IntConstants.Get(160216))
            {
                // A month-visit bound is added only when its value equals one particular resource
                // string. Any other non-empty value adds nothing to the filter.
                if (beginVisitOfMonth == StringResources.GetString(28622))
                {
                    WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504617) + beginVisitOfMonth + StringResources.GetString(28787);
                }
            }

            if ((string.IsNullOrEmpty(endVisitOfMonth) ? 1 : 0) == IntConstants.Get(160220))
            {
                if (endVisitOfMonth == StringResources.GetString(28622))
                {
                    WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504666) + endVisitOfMonth + StringResources.GetString(28787);
                }
            }

            if ((string.IsNullOrEmpty(areaID) ? 1 : 0) == IntConstants.Get(160224))
            {
                // areaID and etypeID follow the same pattern as typeid and use the same closing
                // fragment.
                WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504715) + areaID + StringResources.GetString(28787);
            }

            if ((string.IsNullOrEmpty(etypeID) ? 1 : 0) == IntConstants.Get(160228))
            {
                WhereStrTablePV = WhereStrTablePV + StringResources.GetString(504748) + etypeID + StringResources.GetString(28787);
            }


            // The count template takes the filter text as its {0} placeholder. The unboxing cast
            // needs GetSingle to return a boxed int, so a null result or a scalar of any other
            // type throws.
            string SQLStringCount = string.Format(StringResources.GetString(2462178), WhereStrTablePV);
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(SQLStringCount);


            StringBuilder strSql = new StringBuilder();
            // page works as a row offset, not a page number. The {1} bound is page plus a constant
            // and {2} is page + pagesize, so page 20 with pagesize 10 gives an upper bound of 30.
            strSql.Append(string.Format(StringResources.GetString(2463954), WhereStrTablePV, page + IntConstants.Get(160232), page + pagesize));
            return DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(strSql)).Tables[IntConstants.Get(160236)];
        }

        /// <summary>
        /// 保存经纬度
        /// </summary>
        /// <param name="Lat">纬度</param>
        /// <param name="Long">经度</param>
        /// <param name="typeid">客户ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            // The first statement interleaves fixed fragments with the escaped Long and Lat
            // values, a timestamp and the escaped typeid, and Concat joins the slots in index
            // order.
            string[] SQLString = new string[IntConstants.Get(160240)];
            SQLString.SetValue(StringResources.GetString(511109), IntConstants.Get(160244));
            SQLString.SetValue(EscapeSql(Long), IntConstants.Get(160248));
            SQLString.SetValue(StringResources.GetString(511196), IntConstants.Get(160252));
            SQLString.SetValue(EscapeSql(Lat), IntConstants.Get(160256));
            SQLString.SetValue(StringResources.GetString(511223), IntConstants.Get(160260));
            DateTime now = DateTime.Now;
            // The timestamp format comes from resources, and the second statement uses the same
            // format.
            SQLString.SetValue(now.ToString(StringResources.GetString(64649)), IntConstants.Get(160264));
            SQLString.SetValue(StringResources.GetString(511254), IntConstants.Get(160268));
            SQLString.SetValue(EscapeSql(typeid), IntConstants.Get(160272));
            SQLString.SetValue(StringResources.GetString(511289), IntConstants.Get(160276));
            string SQLWhere = string.Concat(SQLString);
            int bl = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(SQLWhere);
            // A second statement is built and run only when the first result equals this constant.
            // That second result then replaces bl. In every other case the first result is
            // returned.
            if (bl == IntConstants.Get(160280))
            {
                string[] str = new string[IntConstants.Get(160284)];
                str.SetValue(StringResources.GetString(511300), IntConstants.Get(160288));
                str.SetValue(EscapeSql(typeid), IntConstants.Get(160292));
                str.SetValue(StringResources.GetString(64599), IntConstants.Get(160296));
                str.SetValue(EscapeSql(Long), IntConstants.Get(160300));
                str.SetValue(StringResources.GetString(511381), IntConstants.Get(160304));
                str.SetValue(EscapeSql(Lat), IntConstants.Get(160308));
                str.SetValue(StringResources.GetString(64599), IntConstants.Get(160312));
                // DateTime.Now is read again here, so the two statements can hold slightly
                // different times.
                now = DateTime.Now;
                str.SetValue(now.ToString(StringResources.GetString(64649)), IntConstants.Get(160316));
                str.SetValue(StringResources.GetString(2468142), IntConstants.Get(160320));
                SQLWhere = string.Concat(str);
                bl = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(SQLWhere);
            }
            return bl;
        }

        /// <summary>
        /// 获取树状供应商或者客户信息
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="TypeID">类型，供应商或者客户</param>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(string DBName, string TypeID)
        {
            StringBuilder strSql = new StringBuilder();

            // The emptiness flag chooses between two statements. One contains the escaped TypeID,
            // and the other is a fixed statement that takes no argument.
            if ((string.IsNullOrEmpty(TypeID) ? 1 : 0) == IntConstants.Get(160324))
            {
                strSql.Append(StringResources.GetString(511399) + EscapeSql(TypeID) + StringResources.GetString(511841));
            }
            else
            {
                strSql.Append(StringResources.GetString(2468155));
            }

            return DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(strSql)).Tables[IntConstants.Get(160328)];
        }

        /// <summary>
        /// 获取地理解析结果
        /// </summary>
        /// <param name="btypeid">客户ID</param>
        /// <param name="Longitude">经度</param>
        /// <param name="Latitude">纬度</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            // strSql1 is the same builder as strSql, so the joined values are appended after the
            // opening resource text. The whole text then runs in a single ExecuteSql call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(512476));
            StringBuilder strSql1 = strSql;
            // The slots hold the escaped btypeid, Longitude and Latitude, separated by one
            // repeated fragment, followed by the current time and a closing fragment.
            string[] str = new string[IntConstants.Get(160332)];
            str.SetValue(StringResources.GetString(512628), IntConstants.Get(160336));
            str.SetValue(EscapeSql(btypeid), IntConstants.Get(160340));
            str.SetValue(StringResources.GetString(64599), IntConstants.Get(160344));
            str.SetValue(EscapeSql(Longitude), IntConstants.Get(160348));
            str.SetValue(StringResources.GetString(64599), IntConstants.Get(160352));
            str.SetValue(EscapeSql(Latitude), IntConstants.Get(160356));
            str.SetValue(StringResources.GetString(64599), IntConstants.Get(160360));
            DateTime now = DateTime.Now;
            str.SetValue(now.ToString(StringResources.GetString(64649)), IntConstants.Get(160364));
            str.SetValue(StringResources.GetString(222094), IntConstants.Get(160368));
            strSql1.Append(string.Concat(str));
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(strSql));
        }
    }
}
