using System;
using System.Linq;
using System.Text;
using System.Data;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable TodayDataa(Model.JsonClass.TodayDataaRootObject UPback)
        {
            StringBuilder sqlString = SingletonHolder1144.Create();
            string keyAmt = string.Empty;
            string amtVal = string.Empty;
            string keyAmtMax = string.Empty;
            string keyOrder = string.Empty;
            string keyOrderVal = string.Empty;
            string keyOrderMax = string.Empty;
            string keyOrderMaxV = string.Empty;
            string keyInvoiceVal = string.Empty;
            string keyInvoice = string.Empty;
            string keyInvoiceMax = string.Empty;
            keyAmt = SingletonHolder0746.Join(keyAmt, InstanceHolder0903.Resolve(this, StaticHolder57.Get(UPback), StringResources.GetString(4292367), StringResources.GetString(4445998), InstanceHolder094.Get(UPback)));
            keyOrder = SingletonHolder0746.Join(keyOrder, InstanceHolder0903.Resolve(this, StaticHolder57.Get(UPback), StringResources.GetString(4292183), StringResources.GetString(2125496), InstanceHolder094.Get(UPback)));
            keyInvoice = SingletonHolder0746.Join(keyInvoice, InstanceHolder0903.Resolve(this, StaticHolder57.Get(UPback), StringResources.GetString(4292325), StringResources.GetString(1217553), InstanceHolder094.Get(UPback)));
            keyAmtMax = SingletonHolder0746.Join(keyAmtMax, InstanceHolder0903.Resolve(this, StaticHolder57.Get(UPback), StringResources.GetString(4292149), StringResources.GetString(4446019), InstanceHolder094.Get(UPback)));
            keyOrderMax = SingletonHolder0746.Join(keyOrderMax, InstanceHolder0903.Resolve(this, StaticHolder57.Get(UPback), StringResources.GetString(4292291), StringResources.GetString(4446040), InstanceHolder094.Get(UPback)));
            keyInvoiceMax = SingletonHolder0746.Join(keyInvoiceMax, InstanceHolder0903.Resolve(this, StaticHolder57.Get(UPback), StringResources.GetString(4292255), StringResources.GetString(4446061), InstanceHolder094.Get(UPback)));
            keyOrderMaxV = SingletonHolder0746.Join(keyOrderMaxV, InstanceHolder0903.Resolve(this, StaticHolder57.Get(UPback), StringResources.GetString(4440967), StringResources.GetString(4446080), InstanceHolder094.Get(UPback)));
            keyInvoiceVal = SingletonHolder1043.Bind(this, StringResources.GetString(2125496), InstanceHolder0926.Get(UPback));
            amtVal = SingletonHolder1043.Bind(this, StringResources.GetString(4445998), ProtectedSelfHolder067.Get(UPback));
            keyOrderVal = SingletonHolder0746.Join(keyOrderVal, SingletonHolder1043.Bind(this, StringResources.GetString(4446101), ProtectedSelfHolder067.Get(UPback)));

            string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(251640));
            parts[IntConstants.Get(251644)] = StringResources.GetString(4446124);
            parts[IntConstants.Get(251648)] = SingletonHolder123.Get(UPback);
            parts[IntConstants.Get(251652)] = StringResources.GetString(4446288);
            parts[IntConstants.Get(251656)] = Sentinel075.Get(UPback);
            parts[IntConstants.Get(251660)] = StringResources.GetString(28787);
            parts[IntConstants.Get(251664)] = keyOrderVal;
            string x = SelfHolder034.Build(parts);

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4446331));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4446991));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447008));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447123));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447128));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447143));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251668));
            parts[IntConstants.Get(251672)] = StringResources.GetString(4447461);
            parts[IntConstants.Get(251676)] = SingletonHolder123.Get(UPback);
            parts[IntConstants.Get(251680)] = StringResources.GetString(4446288);
            parts[IntConstants.Get(251684)] = Sentinel075.Get(UPback);
            parts[IntConstants.Get(251688)] = StringResources.GetString(28787);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447643));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447664));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447677));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447910));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4448215), x));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447643));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448270));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448283));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447910));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4448481), x));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447643));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448538));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448283));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447910));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4448553), x));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447643));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448610));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448283));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447910));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4448625), x));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447643));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448732));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448283));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447910));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4448745), x));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251692));
            parts[IntConstants.Get(251696)] = StringResources.GetString(4448798);
            parts[IntConstants.Get(251700)] = InstanceHolder1375.Read(keyAmt, StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251704)] = InstanceHolder1375.Read(keyOrder, StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251708)] = InstanceHolder1375.Read(keyInvoice, StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251712)] = StringResources.GetString(4448907);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4449125));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4449164));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4449267));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4449352));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4449473));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4449570));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447123));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4449581));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4449769));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4449945));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4450101));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4450255));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4450417));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4450599));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4450787));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4450989));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4451161));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4451335));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4451535));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4451711));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251716));
            parts[IntConstants.Get(251720)] = StringResources.GetString(4451764);
            parts[IntConstants.Get(251724)] = keyAmt;
            parts[IntConstants.Get(251728)] = keyOrder;
            parts[IntConstants.Get(251732)] = keyInvoice;
            parts[IntConstants.Get(251736)] = keyAmtMax;
            parts[IntConstants.Get(251740)] = keyOrderMax;
            parts[IntConstants.Get(251744)] = keyInvoiceMax;
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251748));
            parts[IntConstants.Get(251752)] = StringResources.GetString(4451883);
            parts[IntConstants.Get(251756)] = keyInvoiceVal;
            parts[IntConstants.Get(251760)] = amtVal;
            parts[IntConstants.Get(251764)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(251768)] = SingletonHolder123.Get(UPback);
            parts[IntConstants.Get(251772)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(251776)] = Sentinel075.Get(UPback);
            parts[IntConstants.Get(251780)] = StringResources.GetString(28787);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452008));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452131));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452180));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452215));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447123));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452316));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448283));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452331));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4452547), x));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447643));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452600));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448283));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447910));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4452615), x));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447643));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452718));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448283));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447910));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4452731), x));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447643));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452784));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448283));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452331));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4452801), x));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447643));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452854));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448283));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4447897));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4452869));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4448134));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0746.Join(StringResources.GetString(4453109), x));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251784));
            parts[IntConstants.Get(251788)] = StringResources.GetString(4448798);
            parts[IntConstants.Get(251792)] = InstanceHolder1375.Read(keyAmt, StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251796)] = InstanceHolder1375.Read(keyOrder, StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251800)] = InstanceHolder1375.Read(keyInvoice, StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251804)] = StringResources.GetString(4453164);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4453396));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251808));
            parts[IntConstants.Get(251812)] = StringResources.GetString(4453423);
            parts[IntConstants.Get(251816)] = keyAmt;
            parts[IntConstants.Get(251820)] = keyOrder;
            parts[IntConstants.Get(251824)] = keyAmtMax;
            parts[IntConstants.Get(251828)] = keyOrderMax;
            parts[IntConstants.Get(251832)] = keyInvoice;
            parts[IntConstants.Get(251836)] = InstanceHolder1375.Read(keyInvoiceMax, StringResources.GetString(4453757), StringResources.GetString(4453762));
            parts[IntConstants.Get(251840)] = StringResources.GetString(4453771);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251844));
            parts[IntConstants.Get(251848)] = StringResources.GetString(4453796);
            parts[IntConstants.Get(251852)] = keyInvoiceVal;
            parts[IntConstants.Get(251856)] = amtVal;
            parts[IntConstants.Get(251860)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(251864)] = SingletonHolder123.Get(UPback);
            parts[IntConstants.Get(251868)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(251872)] = Sentinel075.Get(UPback);
            parts[IntConstants.Get(251876)] = StringResources.GetString(4453875);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4453396));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251880));
            parts[IntConstants.Get(251884)] = StringResources.GetString(4453908);
            parts[IntConstants.Get(251888)] = keyAmt;
            parts[IntConstants.Get(251892)] = keyAmtMax;
            parts[IntConstants.Get(251896)] = keyOrderMax;
            parts[IntConstants.Get(251900)] = keyInvoice;
            parts[IntConstants.Get(251904)] = InstanceHolder1375.Read(keyInvoiceMax, StringResources.GetString(4453757), StringResources.GetString(4453762));
            parts[IntConstants.Get(251908)] = StringResources.GetString(4453771);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251912));
            parts[IntConstants.Get(251916)] = StringResources.GetString(4454238);
            parts[IntConstants.Get(251920)] = keyInvoiceVal;
            parts[IntConstants.Get(251924)] = amtVal;
            parts[IntConstants.Get(251928)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(251932)] = SingletonHolder123.Get(UPback);
            parts[IntConstants.Get(251936)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(251940)] = Sentinel075.Get(UPback);
            parts[IntConstants.Get(251944)] = StringResources.GetString(4454317);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4453396));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251948));
            parts[IntConstants.Get(251952)] = StringResources.GetString(4454350);
            parts[IntConstants.Get(251956)] = keyAmt;
            parts[IntConstants.Get(251960)] = keyAmtMax;
            parts[IntConstants.Get(251964)] = keyOrderMax;
            parts[IntConstants.Get(251968)] = keyInvoice;
            parts[IntConstants.Get(251972)] = InstanceHolder1375.Read(keyInvoiceMax, StringResources.GetString(4453757), StringResources.GetString(4453762));
            parts[IntConstants.Get(251976)] = StringResources.GetString(4454672);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(251980));
            parts[IntConstants.Get(251984)] = StringResources.GetString(4454731);
            parts[IntConstants.Get(251988)] = keyInvoiceVal;
            parts[IntConstants.Get(251992)] = amtVal;
            parts[IntConstants.Get(251996)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(252000)] = SingletonHolder123.Get(UPback);
            parts[IntConstants.Get(252004)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(252008)] = Sentinel075.Get(UPback);
            parts[IntConstants.Get(252012)] = StringResources.GetString(4454808);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(252016));
            parts[IntConstants.Get(252020)] = StringResources.GetString(4454831);
            parts[IntConstants.Get(252024)] = keyAmt;
            parts[IntConstants.Get(252028)] = keyAmtMax;
            parts[IntConstants.Get(252032)] = keyOrderMax;
            parts[IntConstants.Get(252036)] = keyInvoice;
            parts[IntConstants.Get(252040)] = InstanceHolder1375.Read(keyInvoiceMax, StringResources.GetString(4453757), StringResources.GetString(4453762));
            parts[IntConstants.Get(252044)] = StringResources.GetString(4455175);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(252048));
            parts[IntConstants.Get(252052)] = StringResources.GetString(4455230);
            parts[IntConstants.Get(252056)] = keyInvoiceVal;
            parts[IntConstants.Get(252060)] = amtVal;
            parts[IntConstants.Get(252064)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(252068)] = SingletonHolder123.Get(UPback);
            parts[IntConstants.Get(252072)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(252076)] = Sentinel075.Get(UPback);
            parts[IntConstants.Get(252080)] = StringResources.GetString(4455305);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4455328));
            InstanceHolder1064.AppendText(sqlString, StringResources.GetString(4455470));
            InstanceHolder1064.AppendText(sqlString, SingletonHolder0655.Replace(StringResources.GetString(4455595), InstanceHolder1375.Read(keyAmt, StringResources.GetString(4448891), StringResources.GetString(64613)), keyOrderMaxV, StringResources.GetString(4455688)));

            parts = StringArrayFactory.CreateArray(IntConstants.Get(252084));
            parts[IntConstants.Get(252088)] = StringResources.GetString(4455747);
            parts[IntConstants.Get(252092)] = InstanceHolder1375.Read(keyOrderVal, StringResources.GetString(4453762), StringResources.GetString(64613));
            parts[IntConstants.Get(252096)] = StringResources.GetString(4455885);
            parts[IntConstants.Get(252100)] = SingletonHolder123.Get(UPback);
            parts[IntConstants.Get(252104)] = StringResources.GetString(4455930);
            parts[IntConstants.Get(252108)] = Sentinel075.Get(UPback);
            parts[IntConstants.Get(252112)] = StringResources.GetString(4455975);
            InstanceHolder1064.AppendText(sqlString, SelfHolder034.Build(parts));

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(UPback)), InstanceHolder0247.Format(sqlString))), IntConstants.Get(252116));
        }
    }
}
