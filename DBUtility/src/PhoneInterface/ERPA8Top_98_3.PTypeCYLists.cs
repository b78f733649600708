/*
 * Builds SQL text from resource strings and runs it through the web SQL helper for the database
 * named by DbName. Most methods return a DataTable for a pick list: stock cargo locations,
 * products, fees, account types, income types, usage types or group-sale products. Most list
 * methods follow one pattern: pick a filter fragment depending on whether the caller's string is
 * empty, splice it between fixed fragments, run the query, and return one table from the result
 * set by a constant index. InitializeCSH instead runs a fixed sequence of statements, stops at the
 * first checked one whose affected-row count is below a threshold, and ends by calling
 * UpdatePtypeUpdateTag. Two list overrides return an empty table without querying.
 */
using Holders;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="typeid"></param>
        /// <param name="xiwamaxnumber"></param>
        /// <returns></returns>
        public bool InitializeCSH(string DbName, string typeid, string xiwamaxnumber)
        {
            // sql is reused for each statement in turn, while cysql and zsql start empty and grow
            // by one block per loop pass.
            string sql = string.Empty;        //SQL
            string cysql = string.Empty;
            string zsql = string.Empty;       //组合SQL

            sql = StringResources.GetString(4243608);
            // ExecuteSql's count is compared with a looked-up threshold. When it is lower, the
            // method returns at once, testing another constant against zero for its result, and
            // none of the later statements run.
            if (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) < IntConstants.Get(249532))
                return IntConstants.Get(249536) != 0;

            // j runs from a start constant up to an end constant, in steps of a third constant.
            // Each pass appends one block to cysql and, while j is under a further limit, one
            // block to zsql, so both scripts hold their blocks in ascending j order.
            for (int j = IntConstants.Get(249540); j < IntConstants.Get(249632); j += IntConstants.Get(249628))
            {
                sql = StringResources.GetString(4243673) + j.ToString();
                // The cut starts a constant distance back from the end of the text, so it is fixed
                // relative to the tail and not the prefix. If the text is shorter than that
                // distance, Remove throws ArgumentOutOfRangeException.
                sql = sql.Remove(sql.Length - IntConstants.Get(249544), IntConstants.Get(249548));
                //组合成脚本
                string[] dt = new string[IntConstants.Get(249552)];
                // The first slot carries the script built so far, so Concat appends this pass's
                // block to cysql instead of replacing it. The slot order follows the index
                // constants.
                dt[IntConstants.Get(249556)] = cysql;
                dt[IntConstants.Get(249560)] = StringResources.GetString(4243682);
                dt[IntConstants.Get(249564)] = sql;
                dt[IntConstants.Get(249568)] = StringResources.GetString(4243904);
                // j is written in two places in each block, each time between fixed fragments.
                dt[IntConstants.Get(249572)] = j.ToString();
                dt[IntConstants.Get(249576)] = StringResources.GetString(4243935);
                dt[IntConstants.Get(249580)] = j.ToString();
                dt[IntConstants.Get(249584)] = StringResources.GetString(346083);
                cysql = string.Concat(dt);             //合并脚本

                // Passes with j at or above this limit extend only cysql, so zsql can hold fewer
                // blocks than cysql.
                if (j < IntConstants.Get(249588))
                {
                    //组合成SQL
                    string[] zt = new string[IntConstants.Get(249592)];
                    // zsql is carried forward in the same way as cysql, so each pass adds to the
                    // earlier blocks.
                    zt[IntConstants.Get(249596)] = zsql;           //组合SQL
                    zt[IntConstants.Get(249600)] = StringResources.GetString(4243964);
                    zt[IntConstants.Get(249604)] = j.ToString();
                    zt[IntConstants.Get(249608)] = StringResources.GetString(4244192);
                    zt[IntConstants.Get(249612)] = j.ToString();
                    zt[IntConstants.Get(249616)] = StringResources.GetString(4244221);
                    zt[IntConstants.Get(249620)] = j.ToString();
                    zt[IntConstants.Get(249624)] = StringResources.GetString(346083);
                    zsql = string.Concat(zt);          //合并脚本
                }
            }

            // Every cysql block comes before every zsql block, and the whole batch goes to one
            // ExecuteSql call. Its count is therefore checked once for all blocks together.
            sql = cysql + zsql;
            if (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) < IntConstants.Get(249636))
                return IntConstants.Get(249640) != 0;

            // This statement and the next are fixed resource statements, each guarded by the same
            // early-return check.
            sql = StringResources.GetString(4244248);
            if (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) < IntConstants.Get(249644))
                return IntConstants.Get(249648) != 0;

            sql = StringResources.GetString(4245202);
            if (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) < IntConstants.Get(249652))
                return IntConstants.Get(249656) != 0;

            string firstTemplate = StringResources.GetString(4245602);
            DateTime now = DateTime.Now;
            // The current local time is formatted with a resource format string and placed between
            // two template parts. This statement's count is not checked, so the method goes on
            // whatever it reports.
            sql = firstTemplate + now.ToString(StringResources.GetString(64649)) + StringResources.GetString(4246052);
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql);

            string secondTemplate = StringResources.GetString(4246147);
            // now is read again, so this timestamp can be slightly later than the one in the
            // previous statement.
            now = DateTime.Now;
            sql = secondTemplate + now.ToString(StringResources.GetString(64649)) + StringResources.GetString(4246565);
            if (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) < IntConstants.Get(249660))
                return IntConstants.Get(249664) != 0;

            // Reached only after every checked statement met its threshold. The update tag is set
            // before the final constant is turned into the bool result.
            this.UpdatePtypeUpdateTag(DbName, StringResources.GetString(22588));
            return IntConstants.Get(249668) != 0;
        }
        /// <summary>
        /// 改色类型
        /// 以类型型号为参数，获取改色类型下拉列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetKWTypeCYList(string DbName, string strWhere)
        {
            // No query runs; the caller gets a DataTable with no columns and no rows.
            return new DataTable();
        }
        /// <summary>
        /// 改色类型(产品类型)
        /// 以类型型号为参数，获取改色类型(产品类型)下拉列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeKWTypeCYList(string DbName, string strWhere)
        {
            // Same as GetKWTypeCYList: an empty table is returned without touching the database.
            return new DataTable();
        }
        /// <summary>
        /// 得到产品默认库存货位列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeDefaultStockCargoCYList(string DbName, string strWhere)
        {
            // The emptiness flag (1 for null or empty, else 0) is compared with a constant. On a
            // match, strWhere is wrapped between two fragments; otherwise it is replaced entirely
            // by a default fragment.
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(249672))
            {
                strWhere = StringResources.GetString(4247053) + strWhere + StringResources.GetString(28787);
            }
            else
            {
                strWhere = StringResources.GetString(4247104);
            }
            // GetTableColumWhere returns a fragment that is placed between the two fixed parts of
            // the query. It is built from four resource arguments, and the last two are the same
            // string.
            string FromFormatFrom = this.GetTableColumWhere(DbName, StringResources.GetString(4247147), StringResources.GetString(4247172), StringResources.GetString(4247181), StringResources.GetString(4247181));
            string Fromformat = StringResources.GetString(4247196) + FromFormatFrom + StringResources.GetString(4247261) + strWhere;
            // The assembled text passes through ObjectTextFormatter.Format before it is queried.
            // The table is then picked from the DataSet by a constant index.
            return DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(Fromformat)).Tables[IntConstants.Get(249676)];
        }
        /// <summary>
        /// 得到产品列表
        /// 参数：西瓦编码
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XiwaMaxNumber"></param>
        /// <returns></returns>
        public override DataTable GetPTypeCYList(string DbName, string XiwaMaxNumber)
        {
            string _strwhere = string.Empty;        //_strwhere
            string _strwhere2 = string.Empty;       //_strwhere2
            if ((string.IsNullOrEmpty(XiwaMaxNumber) ? 1 : 0) == IntConstants.Get(249680))
            {
                // On this branch XiwaMaxNumber is appended as it is, after the fragment, with no
                // closing fragment.
                _strwhere2 = StringResources.GetString(4247505) + XiwaMaxNumber;
            }
            else
            {
                _strwhere2 = StringResources.GetString(4247548);
            }
            // _strwhere starts empty, so the query is the fixed fragment followed by the chosen
            // filter. Unlike the stock-cargo list, this text is not passed through
            // ObjectTextFormatter.
            _strwhere = _strwhere + StringResources.GetString(4247585) + _strwhere2;
            return DtHelper.GetWebSQLHelper(DbName).Query(_strwhere).Tables[IntConstants.Get(249684)];
        }
        /// <summary>
        /// 得到组合销售产品列表(产品类型)
        /// 参数：strWhere
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetGroupSalePTypeCYList(string DbName, string strWhere)
        {
            if (string.IsNullOrEmpty(strWhere))
            {
                // Only a null or empty strWhere is swapped for the default fragment; any other
                // value is appended to the fixed prefix as it stands.
                strWhere = StringResources.GetString(4250717);
            }
            string Fromformat2 = StringResources.GetString(4250746) + strWhere;
            return DtHelper.GetWebSQLHelper(DbName).Query(Fromformat2).Tables[IntConstants.Get(249688)];
        }
        /// <summary>
        /// 得到组合销售产品列表(明细)(产品类型)
        /// 参数：strWhere
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetGroupSalePTypeDetailCYList(string DbName, string strWhere)
        {
            string Fromformat = StringResources.GetString(4252340);
            return DtHelper.GetWebSQLHelper(DbName).Query(Fromformat).Tables[IntConstants.Get(249692)];
        }
        /// <summary>
        /// 得到费用
        /// 参数 ：StrWhere
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            string _strwhere = string.Empty;        //_strwhere
            string _strwhere2 = string.Empty;       //_strwhere2
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(249696))
            {
                // These filter fragments are shared with GetATypeCYList and GetIncomeCYList, and a
                // non-empty strWhere is wrapped between two of them.
                _strwhere2 = StringResources.GetString(4253238) + strWhere + StringResources.GetString(28787);
            }
            else
            {
                _strwhere2 = StringResources.GetString(4253285);
            }
            // The trailing fragment is also shared with the account-type and income lists; only
            // this leading resource tells the three queries apart.
            _strwhere = StringResources.GetString(4253328) + _strwhere2 + StringResources.GetString(4254278);
            return DtHelper.GetWebSQLHelper(DbName).Query(_strwhere).Tables[IntConstants.Get(249700)];
        }
        /// <summary>
        /// 得到费用
        /// 参数 ：StrWhere
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            string _strwhere = string.Empty;        //_strwhere
            string _strwhere2 = string.Empty;       //_strwhere2
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(249704))
            {
                _strwhere2 = StringResources.GetString(4253238) + strWhere + StringResources.GetString(28787);
            }
            else
            {
                _strwhere2 = StringResources.GetString(4253285);
            }
            // This differs from GetFeiYongCYList only in the leading resource string.
            _strwhere = StringResources.GetString(4254361) + _strwhere2 + StringResources.GetString(4254278);
            return DtHelper.GetWebSQLHelper(DbName).Query(_strwhere).Tables[IntConstants.Get(249708)];
        }
        /// <summary>
        /// 得到收入单类型
        /// 参数 ：StrWhere
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetIncomeCYList(string DbName, string strWhere)
        {
            string _strwhere = string.Empty;        //_strwhere
            string _strwhere2 = string.Empty;       //_strwhere2
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(249712))
            {
                _strwhere2 = StringResources.GetString(4253238) + strWhere + StringResources.GetString(28787);
            }
            else
            {
                _strwhere2 = StringResources.GetString(4253285);
            }
            // Again only the leading resource differs from the fee and account-type queries.
            _strwhere = StringResources.GetString(4256093) + _strwhere2 + StringResources.GetString(4254278);
            return DtHelper.GetWebSQLHelper(DbName).Query(_strwhere).Tables[IntConstants.Get(249716)];
        }
        /// <summary>
        /// 得到使用类型
        /// 参数 ：StrWhere
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            string _strwhere = string.Empty;        //_strwhere
            string _strwhere2 = string.Empty;       //_strwhere2
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(249720))
            {
                // Unlike the fee-style lists, strWhere is appended here with no closing fragment,
                // and the query uses its own leading and trailing resources.
                _strwhere2 = StringResources.GetString(4257283) + strWhere;
            }
            else
            {
                _strwhere2 = StringResources.GetString(4257330);
            }
            _strwhere = StringResources.GetString(4257373) + _strwhere2 + StringResources.GetString(4258085);
            return DtHelper.GetWebSQLHelper(DbName).Query(_strwhere).Tables[IntConstants.Get(249724)];
        }
        /// <summary>
        /// 油墨一手价格使用类型
        /// 参数 ：DbName
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public DataTable GetOneSelfPriceSTypeList(string DbName)
        {
            string Fromformat2 = StringResources.GetString(4258136);
            return DtHelper.GetWebSQLHelper(DbName).Query(Fromformat2).Tables[IntConstants.Get(249728)];
        }
        /// <summary>
        /// 得到产品自带的单位信息
        /// 参数：西瓦编码
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="XiwaMaxNumber"></param>
        /// <returns></returns>
        public override DataTable GetPTypeUnitCYList(string DbName, string XiwaMaxNumber)
        {
            int? option = default(int?);
            option = null;
            // option stays null after both assignments, so the three-argument overload receives
            // null for it.
            return this.GetPTypeUnitCYList(DbName, XiwaMaxNumber, option);
        }
    }
}
