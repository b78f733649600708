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
            if ((Sentinel0052.IsNullOrEmpty(datatype) ? 1 : 0) == IntConstants.Get(59360)) SqlWhere = SingletonHolder0655.Replace(SqlWhere, StringResources.GetString(587670), EscapeSqlText(datatype), StringResources.GetString(18361));
            if ((Sentinel0052.IsNullOrEmpty(uploadliginid) ? 1 : 0) == IntConstants.Get(59364)) SqlWhere = SingletonHolder0655.Replace(SqlWhere, StringResources.GetString(587705), EscapeSqlText(uploadliginid), StringResources.GetString(18361));
            if ((Sentinel0052.IsNullOrEmpty(shnehezt) ? 1 : 0) == IntConstants.Get(59368))
            {
                if (StringEqualityChecker.Matches(Holder048.TrimText(shnehezt), StringResources.GetString(22588)))
                {
                    SqlWhere = SingletonHolder0746.Join(SqlWhere, StringResources.GetString(587738));
                }
                else
                {
                    SqlWhere = SingletonHolder0746.Join(SqlWhere, StringResources.GetString(587773));
                }
            }
            if ((Sentinel0052.IsNullOrEmpty(uploadzt) ? 1 : 0) == IntConstants.Get(59372))
            {
                if (StringEqualityChecker.Matches(Holder048.TrimText(uploadzt), StringResources.GetString(22588)))
                {
                    SqlWhere = SingletonHolder0746.Join(SqlWhere, StringResources.GetString(587808));
                }
                else
                {
                    SqlWhere = SingletonHolder0746.Join(SqlWhere, StringResources.GetString(587845));
                }
            }
            if ((Sentinel0052.IsNullOrEmpty(loginUser) ? 1 : 0) == IntConstants.Get(59376)) SqlWhere = SingletonHolder0655.Replace(SqlWhere, StringResources.GetString(587882), EscapeSqlText(loginUser), StringResources.GetString(18361));
            if ((Sentinel0052.IsNullOrEmpty(stardate) ? 1 : 0) == IntConstants.Get(59380)) SqlWhere = SingletonHolder0655.Replace(SqlWhere, StringResources.GetString(587923), EscapeSqlText(stardate), StringResources.GetString(28787));
            if ((Sentinel0052.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(59384)) SqlWhere = SingletonHolder0655.Replace(SqlWhere, StringResources.GetString(587962), EscapeSqlText(enddate), StringResources.GetString(28787));
            if ((Sentinel0052.IsNullOrEmpty(customerId) ? 1 : 0) == IntConstants.Get(59388)) SqlWhere = SingletonHolder0655.Replace(SqlWhere, StringResources.GetString(588001), EscapeSqlText(customerId), StringResources.GetString(18361));
            StringBuilder LeftMasterTable = SentinelHolder109.Append(strSql, StringResources.GetString(588038));
            StringBuilder LeftBtypeTable = SentinelHolder109.Append(strSql, StringResources.GetString(588940));
            StringBuilder LeftEtypeTable = SentinelHolder109.Append(strSql, StringResources.GetString(589160));
            StringBuilder InnerFreighttypeTable = SentinelHolder109.Append(strSql, StringResources.GetString(589658));
            StringBuilder LeftDepTable = SentinelHolder109.Append(strSql, StringResources.GetString(589808));
            StringBuilder LeftPtypeTable = SentinelHolder109.Append(strSql, StringResources.GetString(589960));
            StringBuilder strSqlWhere = SentinelHolder109.Append(strSql, SingletonHolder0835.Format(StringResources.GetString(590246), SqlWhere, StringResources.GetString(590335)));
            dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strSql.ToString())), IntConstants.Get(59392));
            return dt;
        }
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            string[] cmdParms = StringArrayFactory.Create(IntConstants.Get(59396));
            cmdParms[IntConstants.Get(59400)] = StringResources.GetString(590376);
            cmdParms[IntConstants.Get(59404)] = EscapeSqlText(id);
            cmdParms[IntConstants.Get(59408)] = StringResources.GetString(590620);
            cmdParms[IntConstants.Get(59412)] = EscapeSqlText(id);
            cmdParms[IntConstants.Get(59416)] = StringResources.GetString(590880);
            cmdParms[IntConstants.Get(59420)] = EscapeSqlText(id);
            cmdParms[IntConstants.Get(59424)] = StringResources.GetString(18361);
            string strSql = SelfHolder034.Build(cmdParms);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strSql)), IntConstants.Get(59428));
        }
        public override int DeleteModifyBtype(string id, string DBName)
        {
            string strSql = SingletonHolder80.Format(StringResources.GetString(591136), EscapeSqlText(id));
            return SingletonHolder1033.ExecuteSql(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strSql);
        }
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder aa = new StringBuilder();
            StringBuilder pzh = SentinelHolder109.Append(aa, StringResources.GetString(591245));
            StringBuilder pzah = SentinelHolder109.Append(aa, StringResources.GetString(591567));
            StringBuilder pzch = SentinelHolder109.Append(aa, StringResources.GetString(592051));
            StringBuilder pzzl = SentinelHolder109.Append(aa, StringResources.GetString(592277));
            StringBuilder pzh1 = SentinelHolder109.Append(aa, StringResources.GetString(592475));
            StringBuilder pzy = SentinelHolder109.Append(aa, StringResources.GetString(589658));
            StringBuilder pzs = SentinelHolder109.Append(aa, StringResources.GetString(592791));
            StringBuilder pznl = SentinelHolder109.Append(aa, StringResources.GetString(592945));
            StringBuilder pzah1 = SentinelHolder109.Append(aa, StringResources.GetString(593183));
            StringBuilder pzcj = SentinelHolder109.Append(aa, StringResources.GetString(593298));
            StringBuilder pzdj = SentinelHolder109.Append(aa, StringResources.GetString(593387));
            StringBuilder pzfj = SentinelHolder109.Append(aa, StringResources.GetString(593502));
            StringBuilder pzyj = SentinelHolder109.Append(aa, SingletonHolder0835.Format(StringResources.GetString(593615), EscapeSqlText(typeid), StringResources.GetString(18361)));
            dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), aa.ToString())), IntConstants.Get(59432));
            return dt;
        }
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string btypeClass, string btypeArea, string Etypeid, string VisitDay, string ARCredit, string DBName)
        {
            string RegisterDate, StrResult;
            DateTime RegisterDateDate = DateTime.Now;
            RegisterDate = InstanceHolder0206.ToDateString(ref RegisterDateDate, StringResources.GetString(115449));
            string strCommand = StringResources.GetString(593664);
            object[] strParameters = ObjectArrayFactory.Create(IntConstants.Get(59436));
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
            StrResult = SelfHolder020.Format(strCommand, strParameters);
            return SingletonHolder1033.ExecuteSql(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), StrResult);
        }
        public override DataTable GetLoginUserList(string DbName)
        {
            string strSql = StringResources.GetString(594108);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), strSql)), IntConstants.Get(59488));
        }
        public override DataTable GetAllLinesTemplateForSelect(string DbName, string loginUser)
        {
            string strSql = SingletonHolder0835.Format(StringResources.GetString(594352), EscapeSqlText(loginUser), StringResources.GetString(18361));
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), strSql)), IntConstants.Get(59492));
        }
#if false // repeat of ERPA8Top_98_3.10.cs (EscapeSqlText): the copy there is built
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
