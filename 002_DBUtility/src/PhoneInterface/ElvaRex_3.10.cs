using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable TodayDataa(TodayDataaRootObject UPback)
        {
            StringBuilder stbSQL = Holders.SingletonHolder1144.Create();

            string categoryFields = string.Empty;
            string extraFields = string.Empty;
            string extraCondition = string.Empty;
            string filter1 = string.Empty;
            string filter2 = string.Empty;
            string filter3 = string.Empty;
            string filter4 = string.Empty;
            string filter5 = string.Empty;
            string filter6 = string.Empty;
            string filter7 = string.Empty;

            //过滤条件
            filter1 = Holders.SingletonHolder0746.Join(filter1, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.Get(UPback), Holders.StringResources.GetString(4292367), Holders.StringResources.GetString(4445998), Holders.InstanceHolder094.Get(UPback)));
            filter2 = Holders.SingletonHolder0746.Join(filter2, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.Get(UPback), Holders.StringResources.GetString(4292183), Holders.StringResources.GetString(2125496), Holders.InstanceHolder094.Get(UPback)));
            filter3 = Holders.SingletonHolder0746.Join(filter3, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.Get(UPback), Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(1217553), Holders.InstanceHolder094.Get(UPback)));
            filter4 = Holders.SingletonHolder0746.Join(filter4, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.Get(UPback), Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4446019), Holders.InstanceHolder094.Get(UPback)));
            filter5 = Holders.SingletonHolder0746.Join(filter5, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.Get(UPback), Holders.StringResources.GetString(4292291), Holders.StringResources.GetString(4446040), Holders.InstanceHolder094.Get(UPback)));
            filter6 = Holders.SingletonHolder0746.Join(filter6, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.Get(UPback), Holders.StringResources.GetString(4292255), Holders.StringResources.GetString(4446061), Holders.InstanceHolder094.Get(UPback)));
            filter7 = Holders.SingletonHolder0746.Join(filter7, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.Get(UPback), Holders.StringResources.GetString(4440967), Holders.StringResources.GetString(4446080), Holders.InstanceHolder094.Get(UPback)));

            categoryFields = Holders.SingletonHolder1043.Bind(this, Holders.StringResources.GetString(2125496), Holders.InstanceHolder0926.Get(UPback));

            //公共条件
            string[] parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303616));
            parts[Holders.IntConstants.Get(303620)] = Holders.StringResources.GetString(4446124);
            parts[Holders.IntConstants.Get(303624)] = Holders.SingletonHolder123.Get(UPback);
            parts[Holders.IntConstants.Get(303628)] = Holders.StringResources.GetString(4446288);
            parts[Holders.IntConstants.Get(303632)] = Holders.Sentinel075.Get(UPback);
            parts[Holders.IntConstants.Get(303636)] = Holders.StringResources.GetString(28787);
            parts[Holders.IntConstants.Get(303640)] = extraCondition;
            string commonCondition = Holders.SelfHolder034.Build(parts);

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4446331));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4446991));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447008));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447123));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447128));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447143));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303644));
            parts[Holders.IntConstants.Get(303648)] = Holders.StringResources.GetString(4447461);
            parts[Holders.IntConstants.Get(303652)] = Holders.SingletonHolder123.Get(UPback);
            parts[Holders.IntConstants.Get(303656)] = Holders.StringResources.GetString(4446288);
            parts[Holders.IntConstants.Get(303660)] = Holders.Sentinel075.Get(UPback);
            parts[Holders.IntConstants.Get(303664)] = Holders.StringResources.GetString(28787);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447643));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447664));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447677));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447910));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4448215), commonCondition));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447643));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448270));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448283));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447910));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4448481), commonCondition));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447643));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448538));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448283));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447910));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4448553), commonCondition));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447643));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448610));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448283));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447910));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4448625), commonCondition));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447643));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448732));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448283));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447910));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4448745), commonCondition));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303668));
            parts[Holders.IntConstants.Get(303672)] = Holders.StringResources.GetString(4448798);
            parts[Holders.IntConstants.Get(303676)] = Holders.InstanceHolder1375.Read(filter1, Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303680)] = Holders.InstanceHolder1375.Read(filter2, Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303684)] = Holders.InstanceHolder1375.Read(filter3, Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303688)] = Holders.StringResources.GetString(4448907);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4449125));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4449164));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4449267));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4449352));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4449473));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4449570));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447123));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4449581));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4449769));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4449945));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4450101));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4450255));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4450417));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4450599));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4450787));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4450989));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4451161));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4451335));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4451535));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4451711));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303692));
            parts[Holders.IntConstants.Get(303696)] = Holders.StringResources.GetString(4451764);
            parts[Holders.IntConstants.Get(303700)] = filter1;
            parts[Holders.IntConstants.Get(303704)] = filter2;
            parts[Holders.IntConstants.Get(303708)] = filter3;
            parts[Holders.IntConstants.Get(303712)] = filter4;
            parts[Holders.IntConstants.Get(303716)] = filter5;
            parts[Holders.IntConstants.Get(303720)] = filter6;
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303724));
            parts[Holders.IntConstants.Get(303728)] = Holders.StringResources.GetString(4451883);
            parts[Holders.IntConstants.Get(303732)] = categoryFields;
            parts[Holders.IntConstants.Get(303736)] = extraFields;
            parts[Holders.IntConstants.Get(303740)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(303744)] = Holders.SingletonHolder123.Get(UPback);
            parts[Holders.IntConstants.Get(303748)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(303752)] = Holders.Sentinel075.Get(UPback);
            parts[Holders.IntConstants.Get(303756)] = Holders.StringResources.GetString(28787);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452008));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452131));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452180));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452215));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447123));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452316));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448283));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452331));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4452547), commonCondition));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447643));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452600));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448283));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447910));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4452615), commonCondition));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447643));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452718));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448283));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447910));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4452731), commonCondition));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447643));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452784));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448283));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452331));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4452801), commonCondition));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447643));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452854));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448283));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4447897));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4452869));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4448134));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0746.Join(Holders.StringResources.GetString(4453109), commonCondition));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303760));
            parts[Holders.IntConstants.Get(303764)] = Holders.StringResources.GetString(4448798);
            parts[Holders.IntConstants.Get(303768)] = Holders.InstanceHolder1375.Read(filter1, Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303772)] = Holders.InstanceHolder1375.Read(filter2, Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303776)] = Holders.InstanceHolder1375.Read(filter3, Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303780)] = Holders.StringResources.GetString(4453164);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4453396));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303784));
            parts[Holders.IntConstants.Get(303788)] = Holders.StringResources.GetString(4453423);
            parts[Holders.IntConstants.Get(303792)] = filter1;
            parts[Holders.IntConstants.Get(303796)] = filter2;
            parts[Holders.IntConstants.Get(303800)] = filter4;
            parts[Holders.IntConstants.Get(303804)] = filter5;
            parts[Holders.IntConstants.Get(303808)] = filter3;
            parts[Holders.IntConstants.Get(303812)] = Holders.InstanceHolder1375.Read(filter6, Holders.StringResources.GetString(4453757), Holders.StringResources.GetString(4453762));
            parts[Holders.IntConstants.Get(303816)] = Holders.StringResources.GetString(4453771);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303820));
            parts[Holders.IntConstants.Get(303824)] = Holders.StringResources.GetString(4453796);
            parts[Holders.IntConstants.Get(303828)] = categoryFields;
            parts[Holders.IntConstants.Get(303832)] = extraFields;
            parts[Holders.IntConstants.Get(303836)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(303840)] = Holders.SingletonHolder123.Get(UPback);
            parts[Holders.IntConstants.Get(303844)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(303848)] = Holders.Sentinel075.Get(UPback);
            parts[Holders.IntConstants.Get(303852)] = Holders.StringResources.GetString(4453875);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4453396));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303856));
            parts[Holders.IntConstants.Get(303860)] = Holders.StringResources.GetString(4453908);
            parts[Holders.IntConstants.Get(303864)] = filter1;
            parts[Holders.IntConstants.Get(303868)] = filter4;
            parts[Holders.IntConstants.Get(303872)] = filter5;
            parts[Holders.IntConstants.Get(303876)] = filter3;
            parts[Holders.IntConstants.Get(303880)] = Holders.InstanceHolder1375.Read(filter6, Holders.StringResources.GetString(4453757), Holders.StringResources.GetString(4453762));
            parts[Holders.IntConstants.Get(303884)] = Holders.StringResources.GetString(4453771);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303888));
            parts[Holders.IntConstants.Get(303892)] = Holders.StringResources.GetString(4454238);
            parts[Holders.IntConstants.Get(303896)] = categoryFields;
            parts[Holders.IntConstants.Get(303900)] = extraFields;
            parts[Holders.IntConstants.Get(303904)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(303908)] = Holders.SingletonHolder123.Get(UPback);
            parts[Holders.IntConstants.Get(303912)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(303916)] = Holders.Sentinel075.Get(UPback);
            parts[Holders.IntConstants.Get(303920)] = Holders.StringResources.GetString(4454317);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4453396));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303924));
            parts[Holders.IntConstants.Get(303928)] = Holders.StringResources.GetString(4454350);
            parts[Holders.IntConstants.Get(303932)] = filter1;
            parts[Holders.IntConstants.Get(303936)] = filter4;
            parts[Holders.IntConstants.Get(303940)] = filter5;
            parts[Holders.IntConstants.Get(303944)] = filter3;
            parts[Holders.IntConstants.Get(303948)] = Holders.InstanceHolder1375.Read(filter6, Holders.StringResources.GetString(4453757), Holders.StringResources.GetString(4453762));
            parts[Holders.IntConstants.Get(303952)] = Holders.StringResources.GetString(4454672);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303956));
            parts[Holders.IntConstants.Get(303960)] = Holders.StringResources.GetString(4454731);
            parts[Holders.IntConstants.Get(303964)] = categoryFields;
            parts[Holders.IntConstants.Get(303968)] = extraFields;
            parts[Holders.IntConstants.Get(303972)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(303976)] = Holders.SingletonHolder123.Get(UPback);
            parts[Holders.IntConstants.Get(303980)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(303984)] = Holders.Sentinel075.Get(UPback);
            parts[Holders.IntConstants.Get(303988)] = Holders.StringResources.GetString(4454808);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(303992));
            parts[Holders.IntConstants.Get(303996)] = Holders.StringResources.GetString(4454831);
            parts[Holders.IntConstants.Get(304000)] = filter1;
            parts[Holders.IntConstants.Get(304004)] = filter4;
            parts[Holders.IntConstants.Get(304008)] = filter5;
            parts[Holders.IntConstants.Get(304012)] = filter3;
            parts[Holders.IntConstants.Get(304016)] = Holders.InstanceHolder1375.Read(filter6, Holders.StringResources.GetString(4453757), Holders.StringResources.GetString(4453762));
            parts[Holders.IntConstants.Get(304020)] = Holders.StringResources.GetString(4455175);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(304024));
            parts[Holders.IntConstants.Get(304028)] = Holders.StringResources.GetString(4455230);
            parts[Holders.IntConstants.Get(304032)] = categoryFields;
            parts[Holders.IntConstants.Get(304036)] = extraFields;
            parts[Holders.IntConstants.Get(304040)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(304044)] = Holders.SingletonHolder123.Get(UPback);
            parts[Holders.IntConstants.Get(304048)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(304052)] = Holders.Sentinel075.Get(UPback);
            parts[Holders.IntConstants.Get(304056)] = Holders.StringResources.GetString(4455305);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4455328));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.StringResources.GetString(4455470));
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SingletonHolder0655.Replace(Holders.StringResources.GetString(4455595), Holders.InstanceHolder1375.Read(filter1, Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(64613)), filter7, Holders.StringResources.GetString(4455688)));

            parts = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(304060));
            parts[Holders.IntConstants.Get(304064)] = Holders.StringResources.GetString(4455747);
            parts[Holders.IntConstants.Get(304068)] = extraCondition;
            parts[Holders.IntConstants.Get(304072)] = Holders.StringResources.GetString(4455885);
            parts[Holders.IntConstants.Get(304076)] = Holders.SingletonHolder123.Get(UPback);
            parts[Holders.IntConstants.Get(304080)] = Holders.StringResources.GetString(4455930);
            parts[Holders.IntConstants.Get(304084)] = Holders.Sentinel075.Get(UPback);
            parts[Holders.IntConstants.Get(304088)] = Holders.StringResources.GetString(4455975);
            Holders.InstanceHolder1064.AppendText(stbSQL, Holders.SelfHolder034.Build(parts));

            object helper = Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(UPback));
            return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(helper, Holders.InstanceHolder0247.Format(stbSQL))), Holders.IntConstants.Get(304092));
        }

    }
}
