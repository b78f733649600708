using System;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;
//获取表格内容
namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : DBUtility.WEBEditionName.BaseWEBEditionName
    {
        /// <summary>
        /// 打卡统计数据表
        /// </summary>
        /// <param name="contion">条件</param>
        /// <param name="dtTitle">标题</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string sqlSelact = "select * from web_KaoQinDataUploadtype";
            string sqlTable = " drp_CaoZuoRiZhi ";
            sqlSelact = DbHelperSQL.Instance().DbNames(DBName).GetString(sqlTable, 1);

            if (sqlSelact == string.Empty)
            {
                sb = new StringBuilder();
                sb.Append(@" select * , Convert(nvarchar(max),'') as t_JinBanQianTou from drp_CaoZuoRiZhi ");
                bool hasTable = DbHelperSQL.Instance().DbNames(DBName).ExecuteNonQuery(sb.ToString()) > 0;
            }
            sb = new StringBuilder();
            sb.Append(@" select ");
            sb.Append(" * ");
            sb.Append(",");
            sb.Append(" drp_Stuff as t_Text ");
            sb.Append(" from drp_CaoZuoRiZhi ");
            DbHelperSQL.Instance().DbNames(DBName).ExecuteNonQuery(sb.ToString());
            contion = string.Concat("select * from web_KaoQinDataUploadtype ", contion);
            DbHelperSQL.Instance().DbNames(DBName).ExecuteNonQuery(contion);
            //获取表头
            string sqlTitle = " select * from drp_CaoZuoRiZhi ";
            dtTitle = DbHelperSQL.Instance().DbNames(DBName).Query(sqlTitle).Tables[0];
            sb = new StringBuilder();
            sb.Append(@" select ");
            sb.Append(" * ");
            sb.Append(",'' as [员工基本信息]");
            sb.Append(",'' as [加班&签退]");
            sb.Append(",'' as [最终加班&签退]");
            sb.Append(",'' as [漏刷卡记录]");
            sb.Append(" from drp_CaoZuoRiZhi ");

            return DbHelperSQL.Instance().DbNames(DBName).Query(sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 详情
        /// </summary>
        /// <param name="billnumberid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetDetails(string billnumberid, string DBName)
        {
            DataTable[] dts = new DataTable[] { };
            DataTable dt = new DataTable();

            using (DbContext dc = new HHetRestautantDB().GetDbContext(DBName))
            {
                var editionId = string.Format("Network_hrghSys.dbo.usp_pubgengNotice '{0}'", EscapeSqlValue(billnumberid));
                int? commandTimeout = null;
                dts = dc.GetDataTable(editionId, null, null, commandTimeout, CommandType.Text);
            }
            if (dts.Count() > 0)
            {
                dt = dts[0];
            }
            return dt;
        }
        /// <summary>
        /// 生成桌面表聚合sql数据表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTableSet(string DBName)
        {
            string sqlStr = @"select * from web_KaoqinComputerScreen where IsUse='Y' and Kind='iDtopTable' order by Sort ";
            return DbHelperSQL.Instance().DbNames(DBName).Query(sqlStr).Tables[0];
        }
        /// <summary>
        /// 生成桌面表聚合sql数据表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTableSetAll(string DbName)
        {
            string sqlStr = @"select * from web_KaoqinComputerScreen where IsUse='Y' order by Sort ";
            return DbHelperSQL.Instance().DbNames(DbName).Query(sqlStr).Tables[0];
        }
        /// <summary>
        /// 桌面表格聚合SQL上下移动表格
        /// </summary>
        /// <param name="Num"></param>
        /// <param name="Sort"></param>
        /// <param name="Numon"></param>
        /// <param name="Sorton"></param>
        /// <returns></returns>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                string sqlStr = string.Format("update web_KaoqinComputerScreen set Sort='{0}' where Num='{1}'", Sort.TryToInt() - 1, EscapeSqlValue(Num));
                sqlStr = string.Concat(sqlStr, string.Format("update web_KaoqinComputerScreen set Sort='{0}' where Num='{1}'", Sorton.TryToInt() + 1, EscapeSqlValue(Numon)));
                return DbHelperSQL.Instance().DbNames(DBName).ExecuteSql(sqlStr) > 0;
            }
            return false;
        }
        /// <summary>
        /// 上传图片并显示
        /// </summary>
        /// <param name="Billid"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string typeID = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                typeID = string.Concat(" and typeName='", EscapeSqlValue(typeName), "'");
            }
            string[] strs = new string[5];
            strs[0] = "select * from web_KaoqinDataUpload where Billid='";
            strs[1] = EscapeSqlValue(Billid);
            strs[2] = "'";
            strs[3] = typeID;
            strs[4] = " ";
            string sql = string.Concat(strs);
            return DbHelperSQL.Instance().DbNames(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 上传放假表
        /// </summary>
        /// <param name="KaoqinDate"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            string[] strs = new string[5];
            strs[0] = "web_KaoqinHoliday";
            strs[1] = EscapeSqlValue(KaoqinDate);
            strs[2] = "KaoqinDate";
            strs[3] = EscapeSqlValue(type);
            strs[4] = "Kind";
            string sqlSeletc = string.Concat(strs);

            string[] values = new string[8];
            values[0] = string.Empty;
            values[1] = " Insert into web_KaoqinHoliday(KaoqinDate,Kind) values ('";
            values[2] = EscapeSqlValue(KaoqinDate);
            values[3] = "','";
            values[4] = EscapeSqlValue(type);
            values[5] = "','";
            values[6] = DateTime.Now.ToString("yyyy-MM-dd");
            values[7] = "')";
            sqlSeletc = string.Concat(values);
            return DbHelperSQL.Instance().DbNames(DBName).ExecuteSql(sqlSeletc);
        }
        /// <summary>
        /// 获取假日表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetHolidayList(string aType, string teamid, string DBName)
        {
            string sql = string.Concat("select * from web_KaoqinHoliday where teamid='", EscapeSqlValue(teamid), "'");
            return DbHelperSQL.Instance().DbNames(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 删除假日数据
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public override int DelHolidayData(string num, string DBName)
        {
            string sql = string.Concat("delete from web_KaoqinHoliday where Num='", EscapeSqlValue(num), "'");
            return DbHelperSQL.Instance().DbNames(DBName).ExecuteSql(sql);
        }

#if false // repeat of IxreDex_12_0.MaterialImageDetails.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

    }
}
