/*
 * Reads and updates product tag and photo rows in the database named by each caller, building SQL
 * text in which every caller or row value is quoted through EscapeSqlText and run by a new
 * DbHelperSQL per statement. GetTagsName joins a product's relationship tags into one
 * comma-separated string. DeleteCommoditiesPhotoes first flags photos -1, then sets flag 0 on a
 * chosen set depending on how many rows ended up at -1. BytePtypeImg turns stored image bytes into
 * paths via PublicClassInfo.byteFormDirFile and writes those paths back in batches.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DBUtility.WEBEditionName;
using Maticsoft.DBUtility;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {

        /// <summary>
        /// 获得公司标签
        /// </summary>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            var m_tag = "";
            strSql.Append(" select m_tag, rel_modelid FROM dbo.t_relationship WITH(NOLOCK) where 1=1 " + " and ptype_id = '" + EscapeSqlText(ptypeid) + "' ");
            // 标签组
            DataTable dt2 = new DbHelperSQL().UseDatabase(DBName).Query(strSql.ToString()).Tables[0];

            if (dt2.Rows.Count > 0)
            {
                for (int i = 0; i < dt2.Rows.Count; i = i + 1)
                {
                    // Each tag gets a trailing comma, so rows "a" and "b" give "a,b,". TrimEnd
                    // then strips every trailing comma, giving "a,b". With no rows the result is
                    // "".
                    m_tag = m_tag + dt2.Rows[i]["m_tag"].ToString() + ",";
                }
            }
            string M_Tag = m_tag;
            char[] chars = new char[1];
            chars[0] = ',';
            return M_Tag.TrimEnd(chars);
        }

        /// <summary>
        /// 删除产品图片表的数据
        /// </summary>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // count is sent as a quoted literal, so how sn is compared to it depends on sn's
            // column type. id holds the number of rows this update changed.
            strSql.Append("UPDATE dbo.CommoditiesPhotoes set flag = -1 where ptype_id = '" + EscapeSqlText(ptypeid) + "' and sn > '" + EscapeSqlText(count) + "' ");
            int id = new DbHelperSQL().UseDatabase(DBName).ExecuteSql(strSql.ToString());

            // 仅保留相应数量的图片,海外100张，大陆20张
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append("SELECT ROW_NUMBER() OVER(ORDER BY sn ASC, UpdateTime DESC) AS num,id  from dbo.CommoditiesPhotoes where flag=-1 and ptype_id = '" + EscapeSqlText(ptypeid) + "' ");
            // Only the row count of this query is used, not its num or id columns.
            int num = new DbHelperSQL().UseDatabase(DBName).Query(strSql2.ToString()).Tables[0].Rows.Count;
            StringBuilder strSql3 = new StringBuilder();
            // Every row this first update touched now has flag -1, so num 0 means id is 0. Only
            // the counts "100" and "20" lead to a further update here.
            if (num == 0)
            {
                if (count == "100")
                {
                    strSql3.Append("UPDATE dbo.CommoditiesPhotoes set flag = 0 where ptype_id = '" + EscapeSqlText(ptypeid) + "' and id in (select top 100 id from dbo.CommoditiesPhotoes where ptype_id = '" + EscapeSqlText(ptypeid) + "' order by sn ASC, UpdateTime DESC) ");
                }
                else if (count == "20")
                {
                    // This branch keeps the first 20 rows ordered by sn ascending, then newest
                    // UpdateTime, without the outer ptype_id filter that the 100 branch has.
                    strSql3.Append("UPDATE dbo.CommoditiesPhotoes set flag = 0 where id in (select top 20 id from dbo.CommoditiesPhotoes where ptype_id = '" + EscapeSqlText(ptypeid) + "' order by sn ASC, UpdateTime DESC) ");
                }
                else
                {
                    return id;
                }
            }
            else if (num == 1)
            {
                // With exactly one flagged row, every photo of the product is set back to 0,
                // including that row. With more than one, the -1 flags stay and id is returned.
                strSql3.Append("UPDATE dbo.CommoditiesPhotoes set flag = 0 where ptype_id = '" + EscapeSqlText(ptypeid) + "' ");
            }
            else
            {
                return id;
            }
            // In these branches the result is the second update's row count, not the first
            // update's.
            return new DbHelperSQL().UseDatabase(DBName).ExecuteSql(strSql3.ToString());

        }

        /// <summary>
        /// 将产品图片的二进制数据转换后写回数据库
        /// </summary>
        public override int BytePtypeImg(string DbName, string ptypeId)
        {
            try
            {
                string sql = "";
                PublicClassInfo MD = new PublicClassInfo();
                List<object> fileList = new List<object>();    //存放要存储的文件
                DataTable dtTemp = new DataTable();


                sql = " Select * from dbo.ptypes  WITH(NOLOCK)  where is_del = 0 and ptype_id = '" + EscapeSqlText(ptypeId) + "' ";
                dtTemp = new DbHelperSQL().UseDatabase(DbName).Query(sql).Tables[0];
                sql = "";
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    // Only the first element of the returned list is used as the path. If
                    // model_img is DBNull, the cast throws and the method returns 0.
                    fileList = MD.byteFormDirFile((byte[])dtTemp.Rows[i]["model_img"], dtTemp.Rows[i]["ptype_id"].ToString(), DbName);
                    sql = sql + "('" + EscapeSqlText(dtTemp.Rows[i]["ptype_id"]) + "','" + EscapeSqlText(dtTemp.Rows[i]["ptype_name"]) + "','" + EscapeSqlText(fileList[0]) + "'),";

                    // i % 12 == 0 is also true at i = 0, so the first insert carries one row. With
                    // 14 rows, batches flush at i = 0 (1 row), i = 12 (12 rows) and i = 13 (1
                    // row).
                    if (i % 12 == 0 || i == dtTemp.Rows.Count - 1)
                    {
                        sql = "insert into dbo.CommoditiesPhotoes (ptype_id, ptype_name, PhotoPath) values " + sql.TrimEnd(',');
                        int result1 = new DbHelperSQL().UseDatabase(DbName).ExecuteSql(sql);
                        sql = "";
                    }

                }

                sql = " Select * from dbo.CommoditiesPhotoes  WITH(NOLOCK)  where flag = 0 and ptype_id = '" + EscapeSqlText(ptypeId) + "' ";
                dtTemp = new DbHelperSQL().UseDatabase(DbName).Query(sql).Tables[0];
                sql = "";
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    fileList = MD.byteFormDirFile((byte[])dtTemp.Rows[i]["Photo"], dtTemp.Rows[i]["id"].ToString(), DbName);
                    // Updates are joined with semicolons and sent together, using the same flush
                    // rule as the inserts.
                    sql = sql + string.Format("update dbo.CommoditiesPhotoes set PhotoPath='{0}' where ptype_id ='{1}' and id ='{2}';", EscapeSqlText(fileList[0]), EscapeSqlText(dtTemp.Rows[i]["ptype_id"]), EscapeSqlText(dtTemp.Rows[i]["id"]));

                    if (i % 12 == 0 || i == dtTemp.Rows.Count - 1)
                    {
                        int result1 = new DbHelperSQL().UseDatabase(DbName).ExecuteSql(sql);
                        sql = "";
                    }

                }

                // Batches that ran before an exception stay applied even when 0 is returned.
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }

        }

        private static string EscapeSqlText(object value)
        {
            // A null becomes "", and single quotes are doubled so the value stays inside its
            // quoted literal.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
