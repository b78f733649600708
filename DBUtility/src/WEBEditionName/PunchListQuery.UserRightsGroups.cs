using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
#if false // repeat of PunchListQuery.SaleReportPriceList.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        /// <summary>
        /// 清除商品注册图片
        /// </summary>
        /// <param name="ptypeid">商品号</param>
        /// <param name="count">清除图片张数</param>
        /// <returns>返回影响行数</returns>
        public override int DeleteCommoditiesPhotoes(string ptypeid,string count,string DBName)
        {
            StringBuilder WEBEditionNameSql = new StringBuilder();
            WEBEditionNameSql.Append(string.Concat(new string[] { "update Best_Base_PTypePhotoes set flag=0 Where ptypeid='", EscapeSqlValue(ptypeid), "' and PhotosId='", EscapeSqlValue(count), "'" }));
            int YearMonth = DBHelpSQLServer.Run(DBName, WEBEditionNameSql.ToString());
            StringBuilder PKsql = new StringBuilder();
            PKsql.Append(string.Concat("select top 1 * from Best_Base_PTypePhotoes Where flag<>1 and ptypeid='", EscapeSqlValue(ptypeid), "'"));
            int NotFlagFirstPhotoIndex = DBHelpSQLServer.SelectDataTable(DBName, PKsql.ToString()).Rows.Count;
            StringBuilder useidsql = new StringBuilder();
            #region 图片处理业务逻辑
            if (NotFlagFirstPhotoIndex == 1)
            {
                if (count == "0")
                {
                    useidsql.Append(string.Concat(new string[] { "update Best_Base_PType SET PtypePhotoes2=null,PtypePhotoes=null Where ptypeid='", EscapeSqlValue(ptypeid), "';DELETE from Best_Base_PTypePhotoes Where ptypeid='", EscapeSqlValue(ptypeid), "' and flag<>1" }));
                }
                else if (count == "2")
                {
                    useidsql.Append(string.Concat("DELETE from Best_Base_PTypePhotoes Where ptypeid='", EscapeSqlValue(ptypeid), "' and flag<>1"));
                }
                else
                {
                    return YearMonth;
                }
            }
            else if (NotFlagFirstPhotoIndex == 0)
            {
                useidsql.Append(string.Concat("update Best_Base_PType SET PtypePhotoes2=null,PtypePhotoes=null Where ptypeid='", EscapeSqlValue(ptypeid), "' "));
            }
            else
            {
                return YearMonth;
            }
            #endregion
            return DBHelpSQLServer.Run(DBName, useidsql.ToString());
        }
        public override int BytePtypeImg(string DbName, string ptypeid)
        {
            throw new Exception("方法已被废弃，业务逻辑有问题");
        }

      

        /// <summary>
        /// 供应商修改
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SetProducer(string btypeid, string fullname,string DBName)
        {
            StringBuilder dbDataTable2 = new StringBuilder();
            dbDataTable2.Append(string.Concat(new string[] { "if exists(select 1 from Best_Base_BType Where BTypeId='", EscapeSqlValue(btypeid), "') update Best_Base_BType set FullName='", EscapeSqlValue(fullname), "',BTypeName='", EscapeSqlValue(fullname), "' Where BTypeId='", EscapeSqlValue(btypeid), "'" }));
            return DBHelpSQLServer.Run(DBName, dbDataTable2.ToString());
        }

        public override string IsUserPower(string DBName)
        {
            string useWEBEditionNameClass = @"select top 1 QuanId from Best_Base_QuanXian";
            return  DBHelpSQLServer.GetValueString(DBName, useWEBEditionNameClass, 0);
        }

        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string where, string DBName)
        {
            StringBuilder whereBulider = new StringBuilder("");
            if (!string.IsNullOrEmpty(where))
            {
                whereBulider.Append(string.Concat(new string[] { " and (", where, " ) and (", where, " )" }));
            }
            string cmdText = string.Concat(@"select count(*) FROM Best_Base_QuanXian where 1=1 ", whereBulider.ToString());
            count = (int)DBHelpSQLServer.GetValue(DBName, cmdText);
            StringBuilder pr = new StringBuilder();
            pr.Append(string.Format(@"Select * from (SELECT ROW_NUMBER() OVER (ORDER BY QuanId) AS RowNumber, QuanId,UserName,PassWord,Password_Salt,Comment BillFlag FROM Best_Base_QuanXian where 1=1 {2})A where RowNumber>{0} and RowNumber<={1}", page, (page + pagesize), whereBulider.ToString()));
            return DBHelpSQLServer.SelectDataTable(DBName, pr.ToString());
        }

        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string a = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                a = string.Format(@" and realName='{0}' ", EscapeSqlValue(VirualName));
            }
            else
            {
                a = @" and realName='null'";
            }
            string Tempsql = string.Format(@"select * from WLT_Sys_User WHERE (Userid='{0}' or UserCode='{1}') AND IsAdmin = '{2}'{3} ", EscapeSqlValue(typeid), EscapeSqlValue(typeid), '1', a);
            DataTable ob = DBHelpSQLServer.SelectDataTable(DBName, Tempsql);
            return ob;
        }

        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            StringBuilder useSql = new StringBuilder();
            useSql.Append(string.Format(@"update WLT_BASE_UserType.tblLogin set Mobiles='{0}' where loginid='{1}'", EscapeSqlValue(guid), EscapeSqlValue(loginid), ""));

            return DBHelpSQLServer.Run(DBName, useSql.ToString()) > 0;
        }


        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            StringBuilder useSql = new StringBuilder();
            useSql.Append(string.Format(@"update WLT_BASE_UserType.tblLogin set Mobiles=null where loginid='{0}'", EscapeSqlValue(loginid)));
            return DBHelpSQLServer.Run(DBName, useSql.ToString()) > 0;
        }



        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            string strSql = string.Format(@"SELECT Distinct QuanId,quanCode,quanName,Memo FROM Best_Base_QuanXian where 1=1 order by quanCode ", page + 0, page + pagesize);
            string cntSql = string.Format(@"SELECT count(*) FROM (SELECT Distinct QuanId,quanCode,quanName,Memo FROM Best_Base_QuanXian) T", new object[0]);
            count = (int)DBHelpSQLServer.GetValue(DBName, cntSql);
            return DBHelpSQLServer.SelectDataTable(DBName, strSql);
        }

        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            string sql = string.Format(@"select count(*) from Best_Base_QuanXian where quanCode = '{0}' or quanName = '{1}' ", EscapeSqlValue(limitCode), EscapeSqlValue(limitName));
            return (int)DBHelpSQLServer.GetValue(DBName, sql) > 0;
        }


        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string sql = string.Format(@"update Best_Base_QuanXian set quanCode = '{0}',quanName = '{1}',Memo = '{2}'
                        where quanId = '{3}'", EscapeSqlValue(limitCode), EscapeSqlValue(limitName), EscapeSqlValue(comment), EscapeSqlValue(LimitId));
            return DBHelpSQLServer.Run(DBName, sql) > 0;
        }

        public override bool DelLimitGroup(string id, string DBName)
        {
            string sql = string.Format(@"select top 1 * from  Best_Base_QuanXian where quanId = '{0}'", EscapeSqlValue(id));
            if (DBHelpSQLServer.SelectDataTable(DBName, sql).Rows.Count > 0)
            {
                sql = string.Format(@"delete from  Best_Base_QuanXian where quanId = '{0}'", EscapeSqlValue(id));
                return DBHelpSQLServer.Run(DBName, sql) != 0;
            }
            else
                return true;
        }


    }
}
