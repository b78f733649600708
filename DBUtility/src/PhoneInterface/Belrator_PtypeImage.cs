/*
 * Reads item code, item name and image name from the Belrator_PtypeImage table for rows changed or
 * added after a given time string, and returns them as a DataTable from the database the caller
 * names.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 物品图片数据访问类。
    /// </summary>

    public class Belrator_PtypeImage
    {

        /// <summary>
        /// 构造方法
        /// </summary>
        public Belrator_PtypeImage()
        {
        }

        /// <summary>
        /// 查询列表信息
        /// </summary>
        ///  <param name="xiwamaxtime">当前最大时间</param>
        /// <returns>信息列表</returns>
        public DataTable CYGetList(string DbName, string xiwamaxtime)
        {
            DataTable dt = new DataTable();

            string cond = "";
            if (!SQLUtils.FormatSQLSpace(xiwamaxtime).Equals(""))
            {
                // Style 121 parses the text as yyyy-mm-dd hh:mi:ss.mmm; each single quote is
                // doubled (a'b becomes a''b) so the value stays inside its SQL literal.
                cond = string.Format(" 改变时间 > CONVERT(datetime,'{0}',121) or 新增时间 > CONVERT(datetime,'{0}',121) ", xiwamaxtime.Replace("'", "''"));
            }

            // NOLOCK reads without taking shared locks, so rows not yet committed may appear.
            string strSql = string.Format(@" SELECT 
                                                物品编码,
                                                物品名称,
                                                图片名
                                            FROM 
                                                dbo.Belrator_PtypeImage WITH (NOLOCK)                                               
                                            WHERE 
                                                {0}",cond);
            return DBUtility.SqlHelper.GetDataTable(strSql, CommandType.Text, DbName);
        }
    }
}
