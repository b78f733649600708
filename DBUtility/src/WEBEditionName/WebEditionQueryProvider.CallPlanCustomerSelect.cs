using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        #region 拜访计划
        /// <summary>
        /// 根据类型获取列表数据
        /// </summary>
        /// <param name="parid">客户经理</param>
        public override DataTable GetSimpleCallPlanBtype(
            string selectType, string search, string parid, int pageSize, int page, ref int total, string DBName)
        {
            string strWhere = "";
            // With no manager id the caller is treated as an administrator and filtered by
            // DataUtility=2. Otherwise only that manager's plans are read.
            if (string.IsNullOrWhiteSpace(parid))
            {
                strWhere = (strWhere + " and  DataUtility=2"); //判断为管理员
            }
            else
            {
                strWhere = (strWhere + " and CRR_alter_id =  '" + EscapeSqlLiteral(parid) + "'");
            }

            //判断搜索框有没内容
            if (string.IsNullOrWhiteSpace(search) == false)
            {
                switch (selectType)
                {
                    case "1"://人员
                        strWhere = (strWhere + " and CRR_name='" + EscapeSqlLiteral(search) + "' ");
                        break;
                    case "2"://地点
                        strWhere = (strWhere + " and CO_clientele_address='" + EscapeSqlLiteral(search) + "' ");
                        break;
                    case "3"://客户级别
                        strWhere = (strWhere + " and CR_type='" + EscapeSqlLiteral(search) + "' ");
                        break;
                    case "4"://医院
                        strWhere = (strWhere + " and CO_clientele_name='" + EscapeSqlLiteral(search) + "' ");
                        break;
                    case "5":
                        strWhere = (strWhere + " and  LY_address='" + EscapeSqlLiteral(search) + "' ");
                        break;
                    default:
                        break;
                }

                strWhere = (strWhere + " and  status != '0' ");
            }

            string SqlCount = (" SELECT count(*) FROM V_HM_plan_set where 1=1 " + strWhere);
            total = Convert.ToInt32(DbHelperSQL.GetSingle(DBNameConfig.GetHM_rpt(DBName), SqlCount));
            // Row numbers start at 1 and the outer filter keeps those above pageSize*(page-1). So
            // page 3 with pageSize 10 skips rows 1–20 and TOP returns rows 21–30, oldest
            // create_time first. Page 1 gives num>0, the first rows.
            string Sql = string.Format(@"select  top {0}
plan_name,
target_addr,
LY_address,
plan_date,
LY_date,
LY_time,
CO_clientele_name,
CO_clientele_code,
CO_clientele_address,
CR_name,
CR_type,
CRR_name,
CRR_alter_id,
IIF(status=1,'已审核','审核失败') as statusName
from 
(select *,ROW_NUMBER()over(order by create_time) as num from V_HM_plan_set where 1=1 {1}) as t1
where num>{0}*{2}
order by num"
            , pageSize, strWhere, (page - 1));

            DataSet ds = DbHelperSQL.Query(DBNameConfig.GetHM_rpt(DBName), Sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// 搜索框所需数据
        /// </summary>
        /// <param name="parid">客户经理id</param>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string strWhere = "";
            // The manager filter is built the same way as in GetSimpleCallPlanBtype: DataUtility=2
            // without an id, otherwise CRR_alter_id.
            if (string.IsNullOrWhiteSpace(parid)) { strWhere = (strWhere + " and  DataUtility=2 "); } else { strWhere = (strWhere + " and CRR_alter_id  ='" + EscapeSqlLiteral(parid) + "' "); }

            //判断搜索框有没内容
            if (string.IsNullOrWhiteSpace(nameORcode) == false)
            {
                switch (selType)
                {
                    case "1":
                        strWhere = (strWhere + " and CRR_name='" + EscapeSqlLiteral(nameORcode) + "' ");
                        break;
                    case "2":
                        strWhere = (strWhere + " and  CO_clientele_code= '" + EscapeSqlLiteral(nameORcode) + "' ");
                        break;
                    case "3":
                        strWhere = (strWhere + " and  CO_clientele_name= '" + EscapeSqlLiteral(nameORcode) + "' ");
                        break;
                    case "4":
                        strWhere = (strWhere + " and  CR_type= '" + EscapeSqlLiteral(nameORcode) + "' ");
                        break;
                    case "5":
                        strWhere = (strWhere + " and  CO_clientele_address= '" + EscapeSqlLiteral(nameORcode) + "' ");
                        break;
                    default:
                        break;
                }
            }
            string Sql = (" SELECT count(*) as total FROM V_HM_plan_set where 1=1 " + strWhere);

            return Convert.ToInt32(DbHelperSQL.GetSingle(DBNameConfig.GetHM_rpt(DBName), Sql));

        }

        /// <summary>
        ///返回查询所需数据库数据
        /// </summary>
        /// <param name="parid">客户经理id</param>
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // A blank manager id becomes '0', so only plans stored under CRR_alter_id '0' are
            // matched, not every plan.
            if (String.IsNullOrWhiteSpace(parid)) parid = "0";
            // Here page is a row offset, not a page number: rows page+1 to page+pagesize are kept,
            // so page 20 with pagesize 10 gives rows 21–30. Rows are numbered by PST_time when
            // PWC_type is '0', otherwise by plan_date.
            string select = string.Format("select * from (select CRR_alter_id,"
                + "(select CRR_name from HM_CUSTOMER_RELATED_register as a where a.CRR_alter_id = t.CRR_alter_id) as CRR_name,"
                + "CO_clientele_code,"
                + "(select CO_clientele_name from HM_CLIENTELE_ORGANIZATION as a where a.CO_clientele_code = t.CO_clientele_code) as CO_clientele_name,"
                + "CO_clientele_address,plan_date,LY_time,plan_name,target_addr,"
                + "(select CR_name from HM_CUSTOMER_RELIEVE as a where a.CR_type = t.CR_type) as CR_type,"
                + "ROW_NUMBER()OVER(ORDER BY CASE WHEN PWC_type ='0' THEN PST_time ELSE plan_date END ASC) as num"
                + " from V_HM_plan_write as t where CRR_alter_id = '" + EscapeSqlLiteral(parid)
                + "') t1 where num between " + (page + 1) + " and " + (page + pagesize));
            return DbHelperSQL.Query(DBNameConfig.GetHM_rpt(DBName), select).Tables[0];
        }

        /// <summary>
        /// 返回所需条数
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            // Blank ids fall back to '0' here as well, so this count covers the same rows the
            // paged query above reads.
            if (String.IsNullOrWhiteSpace(parid)) parid = "0";
            string sql = string.Format(@"
select count(*) as num from  dbo.V_HM_plan_write
where CRR_alter_id= '{0}'
    ", EscapeSqlLiteral(parid));

            return Convert.ToInt32(DbHelperSQL.GetSingle(DBNameConfig.GetHM_rpt(DBName), sql));

        }
        #endregion

        #region 归档查询
        /// <summary>
        /// Each non-blank argument adds one equality filter, and with all three blank every
        /// archived row is returned. fullname matches FUND_ACCO_code, loginname matches
        /// FACL_file_name and usercode matches FACL_recov_time.
        /// </summary>
        public override DataTable GetCollectionInfoList(string fullname, string loginname,
string usercode, string DBName)
        {
            string strWhere = string.Empty;
            if (string.IsNullOrWhiteSpace(fullname) == false)
            {
                strWhere += " and FUND_ACCO_code ='" + EscapeSqlLiteral(fullname) + "' ";
            }
            if (string.IsNullOrWhiteSpace(loginname) == false)
            {
                strWhere += " and FACL_file_name ='" + EscapeSqlLiteral(loginname) + "' ";
            }
            if (string.IsNullOrWhiteSpace(usercode) == false)
            {
                strWhere += " and FACL_recov_time ='" + EscapeSqlLiteral(usercode) + "' ";
            }
            StringBuilder strSql = new StringBuilder();

            // This shows the client name when the code exists in HM_CLIENTELE_ORGANIZATION and
            // falls back to the raw code when it does not.
            strSql.Append(@" select FACL_num,
 case when 
(select CO_clientele_name from HM_CLIENTELE_ORGANIZATION where CO_clientele_code = FUND_ACCO_code)
	is null 
then
	FUND_ACCO_code else 
(select CO_clientele_name from HM_CLIENTELE_ORGANIZATION where CO_clientele_code = FUND_ACCO_code)
end
as FUND_ACCO_code,FACL_file_name,FACL_recov_time,FACL_archived
 from HM_FUNDS_ACCOUNT_collection where 1 =1 " + strWhere);

            DataSet ds = DbHelperSQL.Query(DBNameConfig.GetHM_rpt(DBName), strSql.ToString());
            return ds.Tables[0];
        }

        /// <summary>
        /// 删除归档资料
        /// </summary>
        public override int DelCollection(string nub, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The return value is the number of rows deleted, which is 0 when no FACL_num matches.
            strSql.Append(" delete from HM_FUNDS_ACCOUNT_collection where FACL_num ='" + EscapeSqlLiteral(nub) + "' ");
            return DbHelperSQL.ExecuteSql(DBNameConfig.GetHM_rpt(DBName), strSql.ToString());
        }
        #endregion

#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling each single quote keeps the value inside its SQL string literal, so O'Neil
            // becomes O''Neil. A null stays null, and concatenating null into the SQL adds
            // nothing.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
