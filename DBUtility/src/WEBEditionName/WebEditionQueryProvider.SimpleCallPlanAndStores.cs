using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// WebEditionQueryProvider 的摘要说明
    /// </summary>
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {

        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append("update" + " " + "SimpleCallPlanningSub" + " " + "set");
            strsql.Append("" + " " + "" + "DeleteSign" + "=" + "'" + "True" + "'" + ",");
            strsql.Append("" + " " + "" + "DeleteDate" + "=" + "'" + EscapeSqlLiteral(billid) + "'" + ",");
            strsql.Append("" + " " + "" + "Deleter" + "=" + "'" + EscapeSqlLiteral(customerid) + "'" + ",");
            strsql.Append("" + " " + "" + "DeleteTime" + "=" + "'" + EscapeSqlLiteral(num) + "'");
            strsql.Append(" where SimplePlanningMainID=" + "'" + EscapeSqlLiteral(billid) + "'");
            int x = SQLHelper.ExecteNoneQuery(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, strsql.ToString());
            if (x > 0)
            {
                StringBuilder ss = new StringBuilder();
                ss.Append("update" + " " + "SimpleCallPlanningMain" + " " + "set");
                ss.Append("" + " " + "" + "DeleteSign" + "=" + "'" + "True" + "'" + ",");
                ss.Append("" + " " + "" + "DeleteDate" + "=" + "'" + EscapeSqlLiteral(billid) + "'" + ",");
                ss.Append("" + " " + "" + "DeleteTime" + "=" + "'" + EscapeSqlLiteral(num) + "'" + " ");
                ss.Append(" where ID=" + "'" + EscapeSqlLiteral(billid) + "'" + "");
                DataTable dt = SQLHelper.ExecteDataTable(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, ss.ToString());
                if (dt.Rows.Count <= 0)
                {
                    //删除明细表时，删除日计划表关联的简易拜访计划单ID(把简易拜访计划单ID置为空)
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Append(@"update SalePlan set SimplePlanID=NULL where SimplePlanID='" + EscapeSqlLiteral(billid) + @"'");

                    SQLHelper.ExecteNoneQuery(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, sbSql.ToString());
                }
            }

            return x;

        }
        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append(@"select StoreID,StoreName,LXR,LXRPhone,Remark,Linktel from SimpleCallPlanningSub where 1=1" + where + " and SimplePlanningMainID='" + EscapeSqlLiteral(billid) + "'");

            DataTable dt = DBUtility.SQLHelper.ExecteDataTable(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, strsql.ToString());
            return dt;
        }
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder strsql = new StringBuilder();

            if (issave == "True")
            {
                strsql.Append("update" + " " + "SimpleCallPlanningMain" + " " + "set");
                strsql.Append("" + " " + "" + "isdraft" + "=" + "'" + "1" + "'" + "");
                strsql.Append(" where ID=" + "'" + EscapeSqlLiteral(count) + "'" + " and IsImport=0 ");
            }
            else
            {
                strsql.Append("update" + " " + "SimpleCallPlanningMain" + " " + "set");
                strsql.Append("" + " " + "" + "isdraft" + "=" + "'" + "1" + "'" + "");
                strsql.Append(" where ID=" + "'" + EscapeSqlLiteral(count) + "'" + " and IsImport<>1 ");
            }
            return SQLHelper.ExecteNoneQuery(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, strsql.ToString());
        }

        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(parid) && parid != "0")
            {
                if (parid != "0")
                {
                    strWhere = " and ParentID='" + EscapeSqlLiteral(parid) + "'";

                }
            }
            else
                strWhere = " and ParentID=0";
            //1精确查找
            if (!System.String.IsNullOrEmpty(aSel) && !System.String.IsNullOrEmpty(aCondition))
            {
                if (aSel == "SealCode")
                {
                    strWhere = " and SealCode='" + EscapeSqlLiteral(aCondition.Trim()) + "'";
                }
                else if (aSel == "SealName")
                {
                    strWhere = " and SealName='" + EscapeSqlLiteral(aCondition.Trim()) + "'";
                }
                else if (aSel == "Model")
                {
                    strWhere = " and Model='" + EscapeSqlLiteral(aCondition.Trim()) + "'";
                }
            }

            DataTable dtM = new DataTable();
            string strSql = "select SealTypeID,SealCode,SealName from SealType where 1=1" + strWhere + "  order by ParentID,SortOrder,SealCode desc ";

            return SQLHelper.ExecteDataTable(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, strSql);

        }

        public override string GetPtypeParid(string Parid, string DBName)
        {
            try
            {
                string strsql = string.Format(@"select ParentID from SealType where 
                                                SealTypeID='{0}'", EscapeSqlLiteral(Parid));
                return DBUtility.SQLHelper.ExecteScalar(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, strsql).ToString();
            }
            catch (Exception)
            {
                return "0";
            }
        }

        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string where = "";
             //商店按分类查询是包含下级分类的商店
            if (string.IsNullOrEmpty(parid))
            {
                where = " and parentid=0 ";
            }
            else
            {
                where = " and charindex(','+Cast('" + EscapeSqlLiteral(parid) + "' as varchar)+',',','+sectionlist+',')>0 ";
            }
            //根据 编码名称查询商店
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "StoreCode")
                {
                    where = where + " And SCode like '%" + EscapeSqlLiteral(nameORcode) + "%'";
                }
                else
                {
                    where = where + " And SName like '%" + EscapeSqlLiteral(nameORcode) + "%'";
                }

            }
           
           
            string[] strSql ={ @" select  SID,SCode,SName,StoreLevel,Station,LinkMan,StoreLinktel,LineID,SectionID
                                    ,SCategoryID,sectionlist  from
                                        (select SID,SCode,SName,StoreLevel,Station,LinkMan,StoreLinktel,LineID,SectionID
                                     ,SCategoryID,sectionlist,Row_Number()OVER(ORDER BY SCode
                                     )rn   from [Store]  where  Status='1' and IsBlack=0 and CheckStatus=1 " + where + @") a where rn
                                     between "
                                 , (page + 1).ToString() + " and " + (page + pagesize).ToString() + @"
                                     order by  rn"};
            string Sql = string.Concat(strSql);
            DataTable list = DBUtility.SQLHelper.ExecteDataTable(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, Sql);
            return list;
        }
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string Strpam = "";
            string where = "";
            if (string.IsNullOrEmpty(parid))
            {
                where = "parentid=0 ";
            }
            else
            {
                where = "charindex(','+Cast('" + EscapeSqlLiteral(parid) + "' as varchar)+',',','+sectionlist+',')>0 ";
            }
            //根据 编码名称查询商店
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "StoreCode")
                {
                    Strpam = " And SCode like '%" + EscapeSqlLiteral(nameORcode) + "%'";
                }
                else
                {
                    Strpam = " And SName like '%" + EscapeSqlLiteral(nameORcode) + "%'";
                }

            }
            string sql = "   select count(*) from [Store]  where  Status='1' and IsBlack=0  and "
                + where + Strpam + "";
            return Convert.ToInt32(DBUtility.SQLHelper.ExecteScalar(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, sql));
        }

        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {

            string[] strSql ={ @" select BackSID,StoreSCode,StoreSName,StoreLevel,Station,LinkMan,StoreLinktel from
                                     (select BackSID,StoreSCode,StoreSName,StoreLevel,Station,LinkMan,StoreLinktel
                                     ,Row_Number()OVER(ORDER BY StoreSCode)rn where  Status='1'   and parid='"+EscapeSqlLiteral(parid)+"' ) a where rn between "
                                 , (page + 1).ToString() + " and " + (page + pagesize).ToString() + @"
                                     order by  rn"};
            string Sql = string.Concat(strSql);
            return DBUtility.SQLHelper.ExecteDataTable(DBUtility.DBConManage.ReturnConn(DBName), CommandType.Text, Sql);

            
        }

#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
