using System.Collections.Generic;
using System.Linq;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetInventoryWarnReport(Model.JsonClass.GetInventoryWarnReportObject model, int pageSize, int pageIndex)
        {
            string conditionSql = InstanceHolder0903.Resolve(this, Sentinel039.Read(model), StringResources.GetString(4292255), StringResources.GetString(4863291), Sentinel0072.Read(model));
            string showsql = StringResources.GetString(35630);
            showsql = SingletonHolder0746.Join(showsql, StringResources.GetString(4863308));
            string whereSql = "";
            if (StringEqualityChecker.Matches(ModelKey.Read(model), StringResources.GetString(31161)))
            {
                if (StringEqualityChecker.Matches(InstanceHolder0582.Read(model), StringResources.GetString(22585)))
                {
                    whereSql = StringResources.GetString(4863365);
                }
                if (StringEqualityChecker.Matches(InstanceHolder0582.Read(model), StringResources.GetString(22588)))
                {
                    whereSql = StringResources.GetString(4863406);
                }
            }
            else
            {
                whereSql = StringResources.GetString(4863449);
            }
            string sql = "";
            if (Sentinel0052.IsNullOrEmpty(InstanceHolder012.Read(model)))
            {
                if (StringEqualityChecker.Matches(SingletonHolder0204.Read(model), StringResources.GetString(4863496)))
                {
                    sql = Cornet.Build(StringResources.GetString(7299516), conditionSql, showsql, whereSql);
                }
                else if (StringEqualityChecker.Matches(SingletonHolder0204.Read(model), StringResources.GetString(4866095)))
                {
                    sql = Cornet.Build(StringResources.GetString(7302102), conditionSql, showsql, whereSql);
                }
                else
                {
                    sql = Cornet.Build(StringResources.GetString(7304602), conditionSql, showsql, InstanceHolder1375.Read(whereSql, StringResources.GetString(4874060), StringResources.GetString(4874073)));
                }
            }
            else
            {
                if (StringEqualityChecker.Matches(SingletonHolder0204.Read(model), StringResources.GetString(4863496)))
                {
                    string format = StringResources.GetString(7310046);
                    object[] args = ObjectArrayFactory.Create(IntConstants.Get(309216));
                    args[IntConstants.Get(309220)] = conditionSql;
                    args[IntConstants.Get(309224)] = showsql;
                    args[IntConstants.Get(309228)] = SingletonHolder1043.Bind(this, StringResources.GetString(4876638), InstanceHolder012.Read(model));
                    args[IntConstants.Get(309232)] = whereSql;
                    sql = SelfHolder020.Format(format, args);
                }
                else if (StringEqualityChecker.Matches(SingletonHolder0204.Read(model), StringResources.GetString(4866095)))
                {
                    string format = StringResources.GetString(7312592);
                    object[] args = ObjectArrayFactory.Create(IntConstants.Get(309236));
                    args[IntConstants.Get(309240)] = conditionSql;
                    args[IntConstants.Get(309244)] = showsql;
                    args[IntConstants.Get(309248)] = SingletonHolder1043.Bind(this, StringResources.GetString(4876638), InstanceHolder012.Read(model));
                    args[IntConstants.Get(309252)] = whereSql;
                    sql = SelfHolder020.Format(format, args);
                }
                else
                {
                    string format = StringResources.GetString(7315146);
                    object[] args = ObjectArrayFactory.Create(IntConstants.Get(309256));
                    args[IntConstants.Get(309260)] = conditionSql;
                    args[IntConstants.Get(309264)] = showsql;
                    args[IntConstants.Get(309268)] = SingletonHolder1043.Bind(this, StringResources.GetString(4876638), InstanceHolder012.Read(model));
                    args[IntConstants.Get(309272)] = InstanceHolder1375.Read(whereSql, StringResources.GetString(4874060), StringResources.GetString(4874073));
                    sql = SelfHolder020.Format(format, args);
                }
            }
            System.Data.DataTable dt = InstanceHolder034.Create();
            Dictionary<string, object> param = SingletonHolder1217.Create();
            SharedHolder53.Write(param, StringResources.GetString(28677), IntConstants.Get(309276) != 0);
            SharedHolder53.Write(param, StringResources.GetString(28702), pageIndex);
            SharedHolder53.Write(param, StringResources.GetString(28723), pageSize);
            return Brook.Read(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel039.Read(model)), InstanceHolder0247.Format(sql), dt, param);
        }
    }
}
