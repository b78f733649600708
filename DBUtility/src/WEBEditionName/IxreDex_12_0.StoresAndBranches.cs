using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 商家查询，进入时使用
        /// </summary>
        /// <param name="pagesize">页大小</param>
        /// <param name="page">当前页</param>
        /// <param name="parid">父级id</param>
        /// <returns></returns>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // The template from StoreBackSelect takes pagesize as {0}, page as {1} and the escaped
            // parid as {2}; the argument order must match it.
            string pSql = string.Format(this.StoreBackSelect(), pagesize, page, EscapeSql(parid));
            return SqlHelper.ExecuteDataTableIIOrTop(SqlHelper.GetConnectionStringEZP(DBName), pSql);
        }

        /// <summary>
        /// 商家总条数，进入时使用
        /// </summary>
        /// <param name="parid">父级id</param>
        /// <returns></returns>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string strWhere = "";
            // parid is wrapped in single quotes here, which is why it is escaped first.
            strWhere = strWhere + "select count(1) as num from sales_unit where parent_id = '" + EscapeSql(parid) + "'";
            return Convert.ToInt32(SqlHelper.ExecuteScalarIIOrTop(SqlHelper.GetConnectionStringEZP(DBName), strWhere));
        }

        /// <summary>
        /// 商家查询，确认
        /// </summary>
        /// <param name="selType">查询字段</param>
        /// <param name="nameORcode">字段名</param>
        /// <param name="pagesize">页大小</param>
        /// <param name="page">当前页</param>
        /// <returns></returns>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            // Branch lookups ignore their arguments and always return the NullBranch table.
            DataTable data = this.NullBranch();
            return data;
        }

        /// <summary>
        /// 商家总条数，确认
        /// </summary>
        /// <param name="selType">查询字段</param>
        /// <param name="nameORcode">字段名</param>
        /// <returns></returns>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            // Always 0, matching the branch table from GetBranch.
            return 0;
        }

        /// <summary>
        /// 根据店面查询
        /// </summary>
        /// <param name="pagesize">页大小</param>
        /// <param name="page">当前页</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            DataTable data = this.NullBranch();
            return data;
        }

        /// <summary>
        /// 獲得总条数
        /// </summary>
        /// <param name="parid">父项ID</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            return 0;
        }

        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strWhere = string.Empty;
            // If aSel matches neither the account nor the user-name choice, strWhere stays empty,
            // so the select runs with no filter and no ordering.
            if (aSel == WebResources.GetOriginatorSList_Select_Account)
            {
                strWhere = strWhere + wGINfo.GetOriginatorSList_WhereTwo + EscapeSql(aCondition) + wGINfo.GetOriginatorSList_OrderBy;
            }
            else if (aSel == WebResources.GetOriginatorSList_Select_UserName)
            {
                strWhere = strWhere + wGINfo.GetOriginatorSList_WhereThree + EscapeSql(aCondition) + wGINfo.GetOriginatorSList_OrderBy;
            }

            string pSql = string.Format(wGINfo.GetOriginatorSList_Select, strWhere);
            return SqlHelper.ExecuteDataTableIIOrTop(SqlHelper.GetConnectionStringEZP(DBName), pSql);
        }

#if false // repeat of IxreDex_12_0.UploadImagesByDate.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            // Doubling each single quote lets the value sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
