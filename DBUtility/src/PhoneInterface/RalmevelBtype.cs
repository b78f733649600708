/*
 * Builds SQL text by joining fixed fragments from StringResources with caller-supplied values. It
 * then runs the text against the database named by DbName through DtHelper.GetWebSQLHelper and
 * returns the DataSet. The class keeps no state, so its methods can be called in any order.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Web;
using System.Security.Cryptography;
using Holders;

namespace DBUtility.PhoneInterface
{
    public class RalmevelBtype
    {

        /// <summary>
        /// 获取登陆用户
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GebelratorusertCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is spliced in verbatim, with no quote doubling, so it must already be valid
            // SQL for that position.
            strSql.Append(StringResources.GetString(9176638) + strWhere + StringResources.GetString(30185));
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 获取外商单位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetBelratorUnitsCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Same shape as the method above, with a different leading fragment and the same
            // closing fragment.
            strSql.Append(StringResources.GetString(9177302) + strWhere + StringResources.GetString(30185));
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 查询所有要更新数据
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <returns></returns>
        public DataSet GetAllCYLodeList(string DbName, string xiwamaxtime)
        {
            string strWhere = "";
            // A null xiwamaxtime makes Trim throw NullReferenceException before any query is
            // built.
            if (xiwamaxtime.Trim() == "")
                strWhere = StringResources.GetString(9177496) + xiwamaxtime.Replace("'", "''") + StringResources.GetString(28787);
            string strSql = StringResources.GetString(9177533) + strWhere;
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 查询所有要更新数据
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <returns></returns>
        public DataSet GetAllCYCusLodeList(string DbName, string xiwamaxtime)
        {
            string strWhere = "";
            if (xiwamaxtime.Trim() == "")
                strWhere = StringResources.GetString(9177496) + xiwamaxtime.Replace("'", "''") + StringResources.GetString(28787);
            // Uses the same optional filter as GetAllCYLodeList with a different leading query
            // fragment.
            string strSql = StringResources.GetString(9177729) + strWhere;
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// bright标记查询
        /// </summary>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public DataSet GetwltbrightCYList(string DbName, string xiwamaxtime, string LoginID)
        {
            string strWhere = "";
            // On a string, ToString returns the same value, so a null LoginID still throws here.
            if (LoginID.ToString().Trim() == "")
                strWhere = StringResources.GetString(9177939) + LoginID.Replace("'", "''") + StringResources.GetString(28787);
            StringBuilder strSql = new StringBuilder();
            // If the condition above fails, strWhere stays empty and only the base fragment is
            // sent.
            strSql.Append(StringResources.GetString(9177970) + strWhere);
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql.ToString());
        }
    }
}
