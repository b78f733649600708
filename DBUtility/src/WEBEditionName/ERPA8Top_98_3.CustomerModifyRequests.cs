using System;
using System.Linq;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override DataTable GetModifyCustomerList(string datatype, string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            DataTable dt = new DataTable();
            string SqlWhere = string.Empty;
            StringBuilder strSql = new StringBuilder();
            if ((string.IsNullOrEmpty(datatype) ? 1 : 0) == IntConstants.Get(59360)) SqlWhere = SqlWhere + StringResources.GetString(587670) + EscapeSqlText(datatype) + StringResources.GetString(18361);
            if ((string.IsNullOrEmpty(uploadliginid) ? 1 : 0) == IntConstants.Get(59364)) SqlWhere = SqlWhere + StringResources.GetString(587705) + EscapeSqlText(uploadliginid) + StringResources.GetString(18361);
            if ((string.IsNullOrEmpty(shnehezt) ? 1 : 0) == IntConstants.Get(59368))
            {
                if (shnehezt.Trim() == StringResources.GetString(22588))
                {
                    SqlWhere = SqlWhere + StringResources.GetString(587738);
                }
                else
                {
                    SqlWhere = SqlWhere + StringResources.GetString(587773);
                }
            }
            if ((string.IsNullOrEmpty(uploadzt) ? 1 : 0) == IntConstants.Get(59372))
            {
                if (uploadzt.Trim() == StringResources.GetString(22588))
                {
                    SqlWhere = SqlWhere + StringResources.GetString(587808);
                }
                else
                {
                    SqlWhere = SqlWhere + StringResources.GetString(587845);
                }
            }
            if ((string.IsNullOrEmpty(loginUser) ? 1 : 0) == IntConstants.Get(59376)) SqlWhere = SqlWhere + StringResources.GetString(587882) + EscapeSqlText(loginUser) + StringResources.GetString(18361);
            if ((string.IsNullOrEmpty(stardate) ? 1 : 0) == IntConstants.Get(59380)) SqlWhere = SqlWhere + StringResources.GetString(587923) + EscapeSqlText(stardate) + StringResources.GetString(28787);
            if ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(59384)) SqlWhere = SqlWhere + StringResources.GetString(587962) + EscapeSqlText(enddate) + StringResources.GetString(28787);
            if ((string.IsNullOrEmpty(customerId) ? 1 : 0) == IntConstants.Get(59388)) SqlWhere = SqlWhere + StringResources.GetString(588001) + EscapeSqlText(customerId) + StringResources.GetString(18361);
            StringBuilder LeftMasterTable = strSql.Append(StringResources.GetString(588038));
            StringBuilder LeftBtypeTable = strSql.Append(StringResources.GetString(588940));
            StringBuilder LeftEtypeTable = strSql.Append(StringResources.GetString(589160));
            StringBuilder InnerFreighttypeTable = strSql.Append(StringResources.GetString(589658));
            StringBuilder LeftDepTable = strSql.Append(StringResources.GetString(589808));
            StringBuilder LeftPtypeTable = strSql.Append(StringResources.GetString(589960));
            StringBuilder strSqlWhere = strSql.Append(StringResources.GetString(590246) + SqlWhere + StringResources.GetString(590335));
            dt = DtHelper.GetWebSQLHelper(DBName).Query(strSql.ToString()).Tables[IntConstants.Get(59392)];
            return dt;
        }
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            string[] cmdParms = new string[IntConstants.Get(59396)];
            cmdParms[IntConstants.Get(59400)] = StringResources.GetString(590376);
            cmdParms[IntConstants.Get(59404)] = EscapeSqlText(id);
            cmdParms[IntConstants.Get(59408)] = StringResources.GetString(590620);
            cmdParms[IntConstants.Get(59412)] = EscapeSqlText(id);
            cmdParms[IntConstants.Get(59416)] = StringResources.GetString(590880);
            cmdParms[IntConstants.Get(59420)] = EscapeSqlText(id);
            cmdParms[IntConstants.Get(59424)] = StringResources.GetString(18361);
            string strSql = string.Concat(cmdParms);
            return DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[IntConstants.Get(59428)];
        }
        public override int DeleteModifyBtype(string id, string DBName)
        {
            string strSql = SingleArgFormatter.Format(StringResources.GetString(591136), EscapeSqlText(id));
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);
        }
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder aa = new StringBuilder();
            StringBuilder pzh = aa.Append(StringResources.GetString(591245));
            StringBuilder pzah = aa.Append(StringResources.GetString(591567));
            StringBuilder pzch = aa.Append(StringResources.GetString(592051));
            StringBuilder pzzl = aa.Append(StringResources.GetString(592277));
            StringBuilder pzh1 = aa.Append(StringResources.GetString(592475));
            StringBuilder pzy = aa.Append(StringResources.GetString(589658));
            StringBuilder pzs = aa.Append(StringResources.GetString(592791));
            StringBuilder pznl = aa.Append(StringResources.GetString(592945));
            StringBuilder pzah1 = aa.Append(StringResources.GetString(593183));
            StringBuilder pzcj = aa.Append(StringResources.GetString(593298));
            StringBuilder pzdj = aa.Append(StringResources.GetString(593387));
            StringBuilder pzfj = aa.Append(StringResources.GetString(593502));
            StringBuilder pzyj = aa.Append(StringResources.GetString(593615) + EscapeSqlText(typeid) + StringResources.GetString(18361));
            dt = DtHelper.GetWebSQLHelper(DBName).Query(aa.ToString()).Tables[IntConstants.Get(59432)];
            return dt;
        }
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string btypeClass, string btypeArea, string Etypeid, string VisitDay, string ARCredit, string DBName)
        {
            string RegisterDate, StrResult;
            DateTime RegisterDateDate = DateTime.Now;
            RegisterDate = RegisterDateDate.ToString(StringResources.GetString(115449));
            string strCommand = StringResources.GetString(593664);
            object[] strParameters = new object[IntConstants.Get(59436)];
            strParameters[IntConstants.Get(59440)] = EscapeSqlText(newPerson);
            strParameters[IntConstants.Get(59444)] = EscapeSqlText(newTel);
            strParameters[IntConstants.Get(59448)] = EscapeSqlText(newAddress);
            strParameters[IntConstants.Get(59452)] = EscapeSqlText(typeid);
            strParameters[IntConstants.Get(59456)] = EscapeSqlText(newPhone);
            strParameters[IntConstants.Get(59460)] = EscapeSqlText(btypeName);
            strParameters[IntConstants.Get(59464)] = RegisterDate;
            strParameters[IntConstants.Get(59468)] = EscapeSqlText(btypeClass);
            strParameters[IntConstants.Get(59472)] = EscapeSqlText(btypeArea);
            strParameters[IntConstants.Get(59476)] = EscapeSqlText(Etypeid);
            strParameters[IntConstants.Get(59480)] = EscapeSqlText(VisitDay);
            strParameters[IntConstants.Get(59484)] = EscapeSqlText(ARCredit);
            StrResult = string.Format(strCommand, strParameters);
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(StrResult);
        }
        public override DataTable GetLoginUserList(string DbName)
        {
            string strSql = StringResources.GetString(594108);
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(59488)];
        }
        public override DataTable GetAllLinesTemplateForSelect(string DbName, string loginUser)
        {
            string strSql = StringResources.GetString(594352) + EscapeSqlText(loginUser) + StringResources.GetString(18361);
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(59492)];
        }
#if false // repeat of ERPA8Top_98_3.CheckTableAndMemos.cs (EscapeSqlText): the copy there is built
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
