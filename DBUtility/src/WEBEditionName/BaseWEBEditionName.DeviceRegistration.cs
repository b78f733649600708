using System;
using System.Data;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {

#if false // repeat of BaseWEBEditionName.AbstractWebQueries.cs (GetLoginData): the copy there is built
        public abstract DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName);
#endif


        /// <summary>
        /// 检测是否已经注册过
        /// </summary>
        /// <param name="Cusercode"></param>
        /// <param name="virualname">客户注册表</param>
        /// <returns></returns>
        public bool IsNullRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string where = "";
            if ((string.IsNullOrEmpty(virualname) ? 1 : 0) == IntConstants.Get(78976))
            {
                where = StringResources.GetString(727042) + EscapeSqlLiteral(virualname) + StringResources.GetString(18361);
            }
            else
            {
                where = StringResources.GetString(727073);
            }

            StringBuilder sbWhere = new StringBuilder();
            bool returnbool = IntConstants.Get(78980) != 0;


            string strSql = StringResources.GetString(727150) + EscapeSqlLiteral(uniqueid) + StringResources.GetString(28787) + where;

            DataTable dtloginInfo = DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(78984)];
            if (dtloginInfo.Rows.Count > IntConstants.Get(78988))
            {
                if (int.Parse(Convert.ToString(dtloginInfo.Rows[IntConstants.Get(78992)][IntConstants.Get(78996)])) > IntConstants.Get(79000))
                {
                    returnbool = IntConstants.Get(79004) != 0;
                }
                else
                {
                    string[] values = new string[IntConstants.Get(79008)];
                    values[IntConstants.Get(79012)] = StringResources.GetString(727327);
                    values[IntConstants.Get(79016)] = EscapeSqlLiteral(type);
                    values[IntConstants.Get(79020)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79024)] = EscapeSqlLiteral(uniqueid);
                    values[IntConstants.Get(79028)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79032)] = EscapeSqlLiteral(pcid);
                    values[IntConstants.Get(79036)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79040)] = EscapeSqlLiteral(Cusercode);
                    values[IntConstants.Get(79044)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79048)] = EscapeSqlLiteral(Company);
                    values[IntConstants.Get(79052)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79056)] = EscapeSqlLiteral(Sheng);
                    values[IntConstants.Get(79060)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79064)] = EscapeSqlLiteral(Shi);
                    values[IntConstants.Get(79068)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79072)] = EscapeSqlLiteral(Person);
                    values[IntConstants.Get(79076)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79080)] = EscapeSqlLiteral(Tel);
                    values[IntConstants.Get(79084)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79088)] = EscapeSqlLiteral(Usercount);
                    values[IntConstants.Get(79092)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79096)] = EscapeSqlLiteral(PayFor);
                    values[IntConstants.Get(79100)] = StringResources.GetString(64599);
                    values[IntConstants.Get(79104)] = EscapeSqlLiteral(banben);
                    values[IntConstants.Get(79108)] = StringResources.GetString(499715);
                    values[IntConstants.Get(79112)] = EscapeSqlLiteral(virualname);
                    values[IntConstants.Get(79116)] = StringResources.GetString(222094);
                    sbWhere.Append(string.Concat(values));

                    string sql = Convert.ToString(sbWhere);
                    returnbool = (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) >= IntConstants.Get(79120) ? IntConstants.Get(79128) : IntConstants.Get(79124)) != 0;
                }
            }

            return returnbool;
        }



        /// <summary>
        /// 清空购买软件，的储值卡，赠送充值的点数时调用
        /// </summary>
        public bool ClearPromo(string DBName, string ID, string billType, string TypeUseruuID)
        {
            string strSql = string.Format(StringResources.GetString(1391169), EscapeSqlLiteral(ID), EscapeSqlLiteral(TypeUseruuID), EscapeSqlLiteral(billType));
            int ii = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);
            strSql = string.Format(StringResources.GetString(1391663), EscapeSqlLiteral(ID), EscapeSqlLiteral(TypeUseruuID), EscapeSqlLiteral(billType));
            ii = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);
            strSql = string.Format(StringResources.GetString(1392155), EscapeSqlLiteral(ID), EscapeSqlLiteral(TypeUseruuID), EscapeSqlLiteral(billType));
            ii = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);

            strSql = string.Format(StringResources.GetString(1392647), EscapeSqlLiteral(ID), EscapeSqlLiteral(TypeUseruuID), EscapeSqlLiteral(billType));
            ii = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);

            strSql = string.Format(StringResources.GetString(1393137), EscapeSqlLiteral(ID), EscapeSqlLiteral(TypeUseruuID), EscapeSqlLiteral(billType));
            ii = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);



            return IntConstants.Get(79132) != 0;


        }

        /// <summary>
        /// 获取充值时的IMIE号
        /// </summary>
        /// <param name="imie">机器码</param>
        /// <returns></returns>
        public DataTable GetLoginData(string imie, string virual, string DbName)
        {
            string where = "";
            string loginWhere = "";
            if ((string.IsNullOrEmpty(imie) ? 1 : 0) == IntConstants.Get(79136))
            {
                where = where + StringResources.GetString(1393649) + EscapeSqlLiteral(imie.Trim()) + StringResources.GetString(18361);
            }

            loginWhere = StringResources.GetString(1393674);

            string[] resStr = new string[IntConstants.Get(79140)];
            resStr[IntConstants.Get(79144)] = StringResources.GetString(1393685);
            resStr[IntConstants.Get(79148)] = loginWhere;
            resStr[IntConstants.Get(79152)] = StringResources.GetString(214220);
            resStr[IntConstants.Get(79156)] = where;
            resStr[IntConstants.Get(79160)] = StringResources.GetString(1394053);
            string sql = string.Concat(resStr);
            return DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(79164)];
        }

        /// <summary>
        /// 储存imie号
        /// </summary>
        /// <returns></returns>
        public bool saveLoginData(string str, string DbName)
        {
            return (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(str) >= IntConstants.Get(79168) ? IntConstants.Get(79176) : IntConstants.Get(79172)) != 0;
        }

        /// <summary>
        /// 更新帐户的机器序列号(当以前没有机器序列号时)
        /// </summary>
        /// <param name="upid">机器码</param>
        /// <returns></returns>
        public bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            string[] strsql = new string[IntConstants.Get(79180)];
            strsql[IntConstants.Get(79184)] = StringResources.GetString(1394082);
            strsql[IntConstants.Get(79188)] = EscapeSqlLiteral(upid);
            strsql[IntConstants.Get(79192)] = StringResources.GetString(727836);
            strsql[IntConstants.Get(79196)] = EscapeSqlLiteral(Guid);
            strsql[IntConstants.Get(79200)] = StringResources.GetString(30185);
            string sqlstr = string.Concat(strsql);

            return (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sqlstr) >= IntConstants.Get(79204) ? IntConstants.Get(79212) : IntConstants.Get(79208)) != 0;


        }


        /// <summary>
        /// 获取总的机器注册数量
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public int GetUserRegisterCount(string VirualName, string DbName)
        {
            if ((string.IsNullOrEmpty(VirualName) ? 1 : 0) == IntConstants.Get(79320))
            {
                VirualName = StringResources.GetString(727042) + EscapeSqlLiteral(VirualName) + StringResources.GetString(18361);
            }
            else
            {
                VirualName = StringResources.GetString(1395341);
            }
            int result = IntConstants.Get(79324);


            string strsql = StringResources.GetString(1395414) + VirualName + StringResources.GetString(1395582);
            DataTable dt = DtHelper.GetWebSQLHelper(DbName).Query(strsql).Tables[IntConstants.Get(79328)];
            result = int.Parse(Convert.ToString(dt.Rows[IntConstants.Get(79332)][IntConstants.Get(79336)]));
            return result;
        }


        /// <summary>
        /// 删除用户机器码事件
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="uniqueid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if ((string.IsNullOrEmpty(VirualName) ? 1 : 0) == IntConstants.Get(79340))
            {
                VirualName = StringResources.GetString(727042) + EscapeSqlLiteral(VirualName) + StringResources.GetString(18361);
            }
            else
            {
                VirualName = StringResources.GetString(1395341);
            }
            bool boolresult = IntConstants.Get(79344) != 0;
            string[] strsql = new string[IntConstants.Get(79348)];
            strsql[IntConstants.Get(79352)] = StringResources.GetString(1395587);
            strsql[IntConstants.Get(79356)] = EscapeSqlLiteral(uniqueid);
            strsql[IntConstants.Get(79360)] = StringResources.GetString(28787);
            strsql[IntConstants.Get(79364)] = VirualName;
            strsql[IntConstants.Get(79368)] = StringResources.GetString(838386);
            string sql = string.Concat(strsql);
            boolresult = (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(sql)) > IntConstants.Get(79372) ? IntConstants.Get(79380) : IntConstants.Get(79376)) != 0;
            return boolresult;
        }

        /// <summary>
        /// 清除所有的注册用户
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public bool DelAllRegisterUser(string VirualName, string DbName)
        {
            if ((string.IsNullOrEmpty(VirualName) ? 1 : 0) == IntConstants.Get(79384))
            {
                VirualName = StringResources.GetString(1395725) + EscapeSqlLiteral(VirualName) + StringResources.GetString(28787);
            }
            else
            {
                VirualName = StringResources.GetString(727680);
            }
            bool boolresult = IntConstants.Get(79388) != 0;
            string sql = StringResources.GetString(1395756) + VirualName + StringResources.GetString(140093);
            boolresult = (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) > IntConstants.Get(79392) ? IntConstants.Get(79400) : IntConstants.Get(79396)) != 0;
            return boolresult;
        }

#if false // repeat of BaseWEBEditionName.PhoneSerialBinding.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
