/*
 * One method runs a fixed series of statements against the connection string resolved from DbName
 * and stops with false as soon as any checked statement yields less than 1. The list methods each
 * add an optional caller filter to a base SELECT taken from stored text tables. They run it
 * through BaseFactory.DBProvider and return the first result table. Three list overrides return an
 * empty table without touching the database. Caller filter text is added to the SQL exactly as
 * given.
 */
using System;
using System.Linq;

using Model;
using System.Data;
using log4net;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        #region 初始化数据库

        /// <summary>
        /// 初始化数据库
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="typeid"></param>
        /// <param name="xiwamaxnumber"></param>
        /// <returns></returns>
        public bool InitializeCSH(string DbName, string typeid, string xiwamaxnumber)
        {
            string strSql = string.Empty;//执行语句

            string strSql1 = string.Empty;//执行语句
            string strSql2 = string.Empty;//执行语句

            #region 产品资料修改 +

            // The method goes on only if the catalog query counts at least one object with this
            // name in sysobjects.
            strSql = "select count(1) from sysobjects where name='SettingSalePTypeAuditCol'";
            if (NetWork.BeiYongFangFa.GetDoWithDecimal(DAL.PubConstant.GetConnectionString(DbName), strSql) < 1)
                return false;

            // j runs 0, 2, 4, 6, 8, 10 and 12, which is seven passes.
            for (int j = 0; j < 13; j = j + 2)//从0开始，13结束，间隔为2
            {
                // Only the last two characters are kept. For one-digit j this gives the fragment's
                // final character followed by the digit. For j of 10 or 12 it gives just "10" or
                // "12".
                strSql = ERPV3IIChanDB_98.html2[2] + j.ToString();

                strSql = strSql.Substring(strSql.Length - 2, 2);

                string[] tableName = new string[8];

                // Each pass adds to strSql1, starting from its earlier value, and puts j in twice
                // next to the two-character value.
                tableName[0] = strSql1;
                tableName[1] = ERPV3IIChanDB_99.html2[36];
                tableName[2] = strSql;
                tableName[3] = ERPV3IIChanDB_99.html2[310];
                tableName[4] = j.ToString();
                tableName[5] = ERPV3IIChanDB_98.html2[23];
                tableName[6] = j.ToString();
                tableName[7] = ERPV3IIChanDB_98.html2[214];
                strSql1 = string.Concat(tableName);

                // Passes run for j from 0 to 10, so strSql2 gets six pieces while strSql1 gets
                // seven.
                if (j < 12)
                {
                    string[] hostnamee = new string[8];
                    hostnamee[0] = strSql2;
                    hostnamee[1] = ERPV3IIChanDB_99.html2[46];
                    hostnamee[2] = j.ToString();
                    hostnamee[3] = ERPV3IIChanDB_99.html2[4];
                    hostnamee[4] = j.ToString();
                    hostnamee[5] = ERPV3IIChanDB_99.html2[17];
                    hostnamee[6] = j.ToString();
                    hostnamee[7] = ERPV3IIChanDB_98.html2[214];
                    strSql2 = string.Concat(hostnamee);
                }

            }

            // Both accumulated batches are joined and run as a single statement, and the method
            // goes on only if that yields at least 1.
            strSql = strSql1 + strSql2;
            if (NetWork.BeiYongFangFa.GetDoWithDecimal(DAL.PubConstant.GetConnectionString(DbName), strSql) < 1)
                return false;


            // This statement and the next are fixed texts and each must yield at least 1.
            strSql = ERPV3IIChanDB_99.html2[212];
            if (NetWork.BeiYongFangFa.GetDoWithDecimal(DAL.PubConstant.GetConnectionString(DbName), strSql) < 1)
                return false;

            strSql = ERPV3IIChanDB_98.html2[264];
            if (NetWork.BeiYongFangFa.GetDoWithDecimal(DAL.PubConstant.GetConnectionString(DbName), strSql) < 1)
                return false;

            string strSql5 = ERPV3IIChanDB_100.czybtn[276];
            // The current time is formatted into the statement. It is read again below, so the two
            // statements can carry different timestamps.
            DateTime time = DateTime.Now;
            strSql = strSql5 + time.ToString(ERPV3IIChanDB_100.czybtn[498]) + ERPV3IIChanDB_98.html2[265];
            // The result is stored but not tested, so a low value here does not end the method.
            int eggg = NetWork.BeiYongFangFa.GetDoWithDecimal(DAL.PubConstant.GetConnectionString(DbName), strSql);
            strSql5 = ERPV3IIChanDB_99.html2[149];
            time = DateTime.Now;
            strSql = strSql5 + time.ToString(ERPV3IIChanDB_100.czybtn[498]) + ERPV3IIChanDB_100.czybtn[484];
            if (NetWork.BeiYongFangFa.GetDoWithDecimal(DAL.PubConstant.GetConnectionString(DbName), strSql) < 1)
                return false;

            // Once every tested step has reached at least 1, the method returns true, whatever
            // SettingSmsAudit returns.
            bool result = PubFunction.SettingSmsAudit(this, DbName, ERPV3IIChanDB_98.html2[90]);
            return true;
            #endregion
        }

        #endregion

        #region 获取类别

        /// <summary>
        /// 获取产品收支类别
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPTypeKWTypeCYList(string DbName, string strWhere)
        {
            // A new table with no columns is returned, and neither argument is used.
            return new DataTable();
        }

        #region Sqlite蜗邻

        /// <summary>
        /// Sqlite[蜗邻]
        /// </summary>
        /// <returns></returns>
        public static DataTable SqliteBelrator_UserCYH(string DbName, string XW)
        {
            // A non-empty XW is wrapped between two fixed pieces. Null or empty XW uses a fixed
            // clause instead.
            if (string.IsNullOrEmpty(XW) == false)
            {
                XW = ERPV3IIChanDB_0.htmlc + XW + ERPV3IIChanDB_99.html2[15];
            }
            else
            {
                XW = ERPV3IIChanDB_98.html2[199];
            }
            string strSql = ERPV3IIChanDB_98.html2[21] + XW;
            // The method is static, unlike the rest here, and returns the first table of the data
            // set.
            return BaseFactory.DBProvider.ExecuteDataSet(DAL.PubConstant.GetConnectionString(DbName), CommandType.Text, strSql.ToString()).Tables[0];
        }
        #endregion

        /// <summary>
        /// 获取产品默认仓位常用仓位
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPTypeDefaultStockCargoCYList(string DbName, string strWhere)
        {
            // A caller filter is wrapped in fixed pieces, and an empty one is swapped for a
            // default clause.
            if (string.IsNullOrEmpty(strWhere) == false)
            {
                strWhere = ERPV3IIChanDB_24.htmlc + strWhere + ERPV3IIChanDB_99.htmlc;
            }
            else
            {
                strWhere = ERPV3IIChanDB_98.html2[201];
            }
            // GetPType builds an inner query from four text fragments, with the same fragment
            // passed for the last two.
            string strSql = GetPType(DbName, ERPV3IIChanDB_99.html2[250], ERPV3IIChanDB_99.html2[438], ERPV3IIChanDB_98.html2[280], ERPV3IIChanDB_98.html2[280]);
            // The outer query is built as a prefix, the inner query, a joining piece, then the
            // filter.
            string strSql1 = ERPV3IIChanDB_100.czybtn[476] + strSql + ERPV3IIChanDB_99.htmlc + strWhere;
            return BaseFactory.DBProvider.ExecuteDataSet(DAL.PubConstant.GetConnectionString(DbName), CommandType.Text, strSql1.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取往来单位类别
        /// </summary>
        /// <returns></returns>
        public override DataTable GetKWTypeCYList(string DbName, string strWhere)
        {
            return new DataTable();
        }

        /// <summary>
        /// 获取费用项目类别
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            // This method, GetATypeCYList and GetIncomeCYList wrap the filter in the same pieces
            // and end with the same suffix. Only the leading base query differs.
            if (string.IsNullOrEmpty(strWhere) == false)
            {
                strWhere = ERPV3IIChanDB_98.html2[417] + strWhere + ERPV3IIChanDB_99.htmlc;
            }
            else
            {
                strWhere = ERPV3IIChanDB_24.html2[159];
            }
            // The filter sits between a base query and a shared closing piece.
            string strSql = ERPV3IIChanDB_99.html2[317] + strWhere + ERPV3IIChanDB_99.html2[355];
            return BaseFactory.DBProvider.ExecuteDataSet(DAL.PubConstant.GetConnectionString(DbName), CommandType.Text, strSql).Tables[0];
        }

        /// <summary>
        /// 获取计费项目类别(仓储流通卷)
        /// </summary>
        /// <returns></returns>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            if (string.IsNullOrEmpty(strWhere) == false)
            {
                strWhere = ERPV3IIChanDB_98.html2[417] + strWhere + ERPV3IIChanDB_99.htmlc;
            }
            else
            {
                strWhere = ERPV3IIChanDB_24.html2[159];
            }
            // The layout matches GetFeiYongCYList with a different base query.
            string strSql = ERPV3IIChanDB_99.html2[193] + strWhere + ERPV3IIChanDB_99.html2[355];
            return BaseFactory.DBProvider.ExecuteDataSet(DAL.PubConstant.GetConnectionString(DbName), CommandType.Text, strSql).Tables[0];
        }

        /// <summary>
        /// 获取收入项目类别
        /// </summary>
        /// <returns></returns>
        public override DataTable GetIncomeCYList(string DbName, string strWhere)
        {
            if (string.IsNullOrEmpty(strWhere) == false)
            {
                strWhere = ERPV3IIChanDB_98.html2[417] + strWhere + ERPV3IIChanDB_99.htmlc;
            }
            else
            {
                strWhere = ERPV3IIChanDB_24.html2[159];
            }
            // The layout is the same as the two methods above, with a different base query.
            string strSql = ERPV3IIChanDB_100.htmlc + strWhere + ERPV3IIChanDB_99.html2[355];
            return BaseFactory.DBProvider.ExecuteDataSet(DAL.PubConstant.GetConnectionString(DbName), CommandType.Text, strSql).Tables[0];
        }

        /// <summary>
        /// 获取预收预付类别
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            return new DataTable();
        }

        /// <summary>
        /// 获取产品类别
        /// </summary>
        /// <param name="XiwaMaxNumber">数量</param>
        /// <returns></returns>
        public override DataTable GetPTypeCYList(string DbName, string XiwaMaxNumber)
        {
            string strSql = string.Empty;
            string Top = string.Empty;
            int maxNumber;
            // The limit clause is added only when XiwaMaxNumber parses as an int. For example,
            // "25" appends a fixed piece followed by 25, while null, "" or "abc" use a fallback
            // piece.
            if (string.IsNullOrEmpty(XiwaMaxNumber) == false && int.TryParse(XiwaMaxNumber, out maxNumber))
            {
                Top = ERPV3IIChanDB_98.html2[94] + maxNumber.ToString();
            }
            else
            {
                Top = ERPV3IIChanDB_100.htmlc;
            }
            // strSql is still empty here, so the query is the base text plus the limit piece.
            strSql = strSql + ERPV3IIChanDB_98.html2[250] + Top;
            return BaseFactory.DBProvider.ExecuteDataSet(DAL.PubConstant.GetConnectionString(DbName), CommandType.Text, strSql).Tables[0];
        }

        /// <summary>
        /// 获取计量单位类别
        /// </summary>
        /// <param name="XiwaMaxNumber">数量</param>
        /// <returns></returns>
        public override DataTable GetPTypeUnitCYList(string DbName, string XiwaMaxNumber)
        {
            // This delegates to the three-argument overload with null as the third argument.
            return GetPTypeUnitCYList(DbName, XiwaMaxNumber, null);
        }
        #endregion

        #region 获取一组类别

        /// <summary>
        /// 获取销售组合单号
        /// </summary>
        /// <returns></returns>
        public DataTable GetGroupSalePTypeCYList(string DbName, string strWhere)
        {
            // A null or empty filter is replaced by a fixed default before it is appended.
            if (string.IsNullOrEmpty(strWhere) == true)
            {
                strWhere = ERPV3IIChanDB_98.html2[112];
            }

            // The filter is appended straight after the base query, with no wrapping pieces.
            string strsql = ERPV3IIChanDB_98.html2[216]
                                    + strWhere;

            return BaseFactory.DBProvider.ExecuteDataSet(DAL.PubConstant.GetConnectionString(DbName), CommandType.Text, strsql).Tables[0];
        }

        /// <summary>
        /// 获取销售组合单号明细
        /// </summary>
        /// <returns></returns>
        public DataTable GetGroupSalePTypeDetailCYList(string DbName, string strWhere)
        {
            // One fixed statement runs against DbName and its first table is returned.
            string strsql = ERPV3IIChanDB_98.html2[373];
            return BaseFactory.DBProvider.ExecuteDataSet(DAL.PubConstant.GetConnectionString(DbName), CommandType.Text, strsql).Tables[0];
        }
        #endregion
    }
}
