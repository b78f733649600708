using System;
using System.Linq;
using System.Text;
using System.Data;
namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
         /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="num">串组编号</param>
        /// <param name="DBName">连接字符串名称</param>
        public override int DelTeam(string num,string DBName)
       {
          // All four deletes go to the server as one batch in a single call. They are keyed on the
          // same team number, with CODE holding it in the correction and photo-board tables.
          StringBuilder strSql = new StringBuilder("DELETE FROM STUDENTTEAM WHERE TEAMNUMBER ='"+SqlText(num)+"'");
         strSql.Append(" DELETE SK_TEAMCORRECT    WHERE CODE='"+SqlText(num)+"'"); //删除学生测量时间
         strSql.Append(" DELETE SK_PHOTOSWALL  WHERE  CODE='"+SqlText(num)+"'");//图片展板
         strSql.Append(" DELETE  SK_TEAM7DETECTION  WHERE TEAMNUMBER='"+SqlText(num)+"'"); //学生课间操检查統計
                
         return  DbHelperSQL.ExecuteSqlNoClose(this.connectStr(DBName), strSql.ToString());

       }


        /// <summary>
        /// 查询统计报表
        /// </summary>
        /// <param name="teamid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAttenIntervalList(string teamid, string DBName)
       {
           StringBuilder str = new StringBuilder("Select * from SK_TEAM7DETECTION WHERE TEAMNUMBER='"+SqlText(teamid)+"'");
           return  DbHelperSQL.Query(this.connectStr(DBName), str.ToString()).Tables[0];
       }


        /// <summary>
        /// 绑定相加
        /// </summary>
        /// <param name="numcount"></param>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPhotosList(string numcount,string ptypeid,string DBName)
       {
            StringBuilder pstr = new StringBuilder();
            // ptypeid must not be null, because Trim would throw.
            // Only types with CSUBSECTION=1 are joined, and at most numcount distinct rows are
            // taken.
            pstr.Append("SELECT DISTINCT TOP " + SqlNumber(numcount) + " P.BTYPECODE,PHOTOSID, PHOTOSNAME, PHOTOSPATH,PHOTOSCONTENT,CONVERT(CHAR(19), CREATEDATE, 120) AS CREATEDATE  FROM PHOTOSWALL  INNER JOIN  ");
            pstr.Append("SK_PHOTOSTYPE AS P ON PHOTOSWALL.PHOTOSTYPEID = P.BTYPECODE  where P.CSUBSECTION=1");
            if(ptypeid.Trim().ToString()!="")
            {
            pstr.Append(" AND  PHOTOSTYPEID='"+SqlText(ptypeid)+"'");
            }
             StringBuilder strSql;
              strSql=new StringBuilder(" SELECT  * from ( ");
              strSql.Append(pstr);
              strSql.Append(" )A where file_id  in (SELECT DISTINCT TOP  "+SqlNumber(numcount)+" FILE_ID FROM [SCSM_ORG_EDU_C].[dbo].[T_PFF_FILE_INFO]) ");
              // CREATEDATE is text in style 120, yyyy-mm-dd hh:mi:ss, so sorting the text gives
              // newest first.
              strSql.Append(" ORDER BY CREATEDATE DESC ");
           return  DbHelperSQL.Query(this.connectStr(DBName), strSql.ToString()).Tables[0];
       }

        //手机上访问照片墙时相加
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder pstr = new StringBuilder();
            // An empty ptypeid adds no filter, so photos of every type are returned.
            if (ptypeid.Trim().ToString() != "")
            {
                pstr.Append("WHERE PHOTOSTYPEID='" + SqlText(ptypeid) + "'");
            }
            StringBuilder strSql;
            strSql = new StringBuilder("SELECT * FROM ( ");
            // TOP (200) PERCENT keeps every row; the outer query does the ordering.
            strSql.Append("SELECT TOP (200) PERCENT CONVERT(CHAR(19), CREATEDATE, 120) AS CREATEDATE,BTYPECODE,BTYPENAME,PHOTOSID,PHOTOSNAME,PHOTOSCONTENT,PHOTOSPATH  FROM ");
            strSql.Append("dbo.PHOTOSWALL  INNER JOIN (select dp.NAME BTYPENAME,dp.PARENT BTYPECODE from dept dp");
            strSql.Append(" ) PTYPE ON PHOTOSWALL.PHOTOSTYPEID = PTYPE.BTYPECODE " + pstr + " ");
            // Rows with no photo path are dropped, since the wall has nothing to show for them.
            strSql.Append(") P WHERE P.PHOTOSPATH Is Not NULL ORDER BY CREATEDATE DESC "); 
            return DbHelperSQL.Query(this.connectStr(DBName), strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 显示至照片墙上
        /// </summary>
        /// <param name="numcount"></param>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder pstr = new StringBuilder();
            if(ptypeid.Trim().ToString()!="")
            {
                pstr.Append("WHERE PHOTOSTYPEID='"+SqlText(ptypeid)+"'");
            }
           StringBuilder strSql;
           strSql = new StringBuilder("SELECT * FROM ( ");
           strSql.Append("SELECT TOP(200) PERCENT CONVERT(CHAR(19), CREATEDATE, 120) AS CREATEDATE,BTYPECODE,BTYPENAME,PHOTOSID,PHOTOSNAME,PHOTOSCONTENT,PHOTOSPATH  FROM ");
           strSql.Append("dbo.PHOTOSWALL  INNER JOIN (select bt.BTYPENAME,bt.BTYPECODE from dbo.SK_PHOTOSTYPE bt");
           // Only first-level types with BBASICTYPE = 1 are shown on the wall.
           strSql.Append("  WHERE BTYPELEVEL=1 and (BBASICTYPE = 1) ");
           // Only photos with PHOTOSSTATE = 1 are listed.
           strSql.Append(" ) PTYPE ON PHOTOSWALL.PHOTOSTYPEID = PTYPE.BTYPECODE "+pstr+"  AND (dbo.PHOTOSWALL.PHOTOSSTATE =1) ");
           strSql.Append(") P WHERE P.PHOTOSPATH Is Not NULL ORDER BY CREATEDATE DESC");
            return  DbHelperSQL.Query(this.connectStr(DBName), strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 单位类型下拉框
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUnitName(string typeid, string DBName)
        {
           // BBASICTYPE = 0 selects unit types, ordered by code for the drop-down.
           string Strwhere=string.Format("SELECT BTYPECODE,BTYPENAME FROM SK_PHOTOSTYPE WHERE BBASICTYPE=0  ORDER BY BTYPECODE", typeid); 
           DataTable ptable= DbHelperSQL.Query(this.connectStr(DBName), Strwhere).Tables[0];

           return ptable;
 
        }


        /// <summary>
        /// 报警下载
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBtypecuslodeExcel(string DBName)
        {
            string Strwhere = string.Format("SELECT BTYPECODE,BTYPENAME FROM SK_PHOTOSTYPE WHERE BBASICTYPE=0   ORDER BY BTYPECODE");
            return DbHelperSQL.Query(this.connectStr(DBName), Strwhere).Tables[0];

        }

#if false // repeat of ElvaRex_3.PunchListByUser.cs (SqlText): the copy there is built
        /// <summary>
        /// Doubles each single quote so the value stays inside its '...' literal: O'Neil becomes
        /// O''Neil. Null comes back as null, which string concatenation turns into nothing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        /// <summary>
        /// Anything that is not an int, including null or an empty string, becomes "0", so TOP 0
        /// returns no rows; "12" stays "12".
        /// </summary>
        private static string SqlNumber(string value)
        {
            int number;
            return int.TryParse(value, out number) ? number.ToString() : "0";
        }
    }
}
