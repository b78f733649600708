using Holders;
using Model.JsonClass;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetSaleBillDispatchData(Model.JsonClass.GetSaleBillDispatchData model)
        {
            string filterValue = InstanceHolder0216.Resolve(this, StaticHolder57.Read(model), StringResources.GetString(5013892));
            string currSQL = "";
            string codes = "";
            if ((Sentinel0052.IsNullOrEmpty(StaticHolder88.Read(model)) ? 1 : 0) == IntConstants.Get(262764))
            {
                currSQL = SingletonHolder0746.Join(currSQL, StringResources.GetString(5013937));
            }
            if ((Sentinel0052.IsNullOrEmpty(Tapestry.Read(model)) ? 1 : 0) == IntConstants.Get(262768))
            {
                currSQL = SingletonHolder0746.Join(currSQL, StringResources.GetString(5014004));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1112.Read(model)) ? 1 : 0) == IntConstants.Get(262772))
            {
                currSQL = SingletonHolder0746.Join(currSQL, StringResources.GetString(5014065));
            }
            if ((Sentinel0052.IsNullOrEmpty(SentinelHolder38.Read(model)) ? 1 : 0) == IntConstants.Get(262776))
            {
                currSQL = SingletonHolder0746.Join(currSQL, StringResources.GetString(5014118));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0195.Read(model)) ? 1 : 0) == IntConstants.Get(262780))
            {
                InstanceHolder0377.Write(model, SingletonHolder0835.Format(StringResources.GetString(5014171), InstanceHolder1375.Read(SingletonHolder0195.Read(model), StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(222094)));
                currSQL = SingletonHolder0835.Format(currSQL, StringResources.GetString(5014182), SingletonHolder0195.Read(model));
            }
            if (Sentinel0052.IsNullOrEmpty(Gasket.Read(model))
                ? IntConstants.Get(262788) != 0
                : (Sentinel0052.IsNullOrEmpty(CradleToken.Read(model)) ? 1 : 0) == IntConstants.Get(262784))
            {
                currSQL = SingletonHolder0746.Join(currSQL, StringResources.GetString(5014219));
            }
            if (StringEqualityChecker.Matches(SingletonHolder0662.Read(model), StringResources.GetString(22585)))
            {
                if ((Sentinel0052.IsNullOrEmpty(filterValue) ? 1 : 0) == IntConstants.Get(262792))
                {
                    currSQL = SingletonHolder0746.Join(currSQL, StringResources.GetString(5014547));
                }
            }
            string bilCode = StringResources.GetString(5014707);
            if (StringEqualityChecker.Matches(SelfInstanceHolder002.Read(model), StringResources.GetString(5014762)))
            {
                bilCode = StringResources.GetString(5014779);
            }
            if (StringEqualityChecker.Matches(SlotHolder009.Read(model), StringResources.GetString(22588)))
            {
                if (StringEqualityChecker.Matches(SingletonHolder0662.Read(model), StringResources.GetString(22588)))
                {
                    codes = SingletonHolder0746.Join(codes, StringResources.GetString(5014832));
                }
                if (StringEqualityChecker.Matches(SingletonHolder0662.Read(model), StringResources.GetString(114708)))
                {
                    codes = SingletonHolder0746.Join(codes, StringResources.GetString(5014889));
                }
                if (StringEqualityChecker.Matches(SingletonHolder0662.Read(model), StringResources.GetString(24680)))
                {
                    codes = SingletonHolder0746.Join(codes, StringResources.GetString(5014946));
                }
                if (StringEqualityChecker.Matches(SingletonHolder0662.Read(model), StringResources.GetString(114747)))
                {
                    codes = SingletonHolder0746.Join(codes, StringResources.GetString(5015009));
                }
            }
            string sql = string.Empty;
            if (Sentinel120.Compare(Sentinel68.Read(model), StringResources.GetString(24413)))
            {
                string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(262796));
                parts[IntConstants.Get(262800)] = StringResources.GetString(5015076);
                parts[IntConstants.Get(262804)] = SentinelHolder145.Read(model);
                parts[IntConstants.Get(262808)] = StringResources.GetString(5018902);
                parts[IntConstants.Get(262812)] = bilCode;
                parts[IntConstants.Get(262816)] = StringResources.GetString(5019034);
                sql = SlotHolder079.Hash(SelfHolder034.Build(parts), currSQL, codes);
            }
            else
            {
                string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(262820));
                parts[IntConstants.Get(262824)] = StringResources.GetString(5019131);
                parts[IntConstants.Get(262828)] = SentinelHolder145.Read(model);
                parts[IntConstants.Get(262832)] = StringResources.GetString(5018902);
                parts[IntConstants.Get(262836)] = bilCode;
                parts[IntConstants.Get(262840)] = StringResources.GetString(5019034);
                sql = SlotHolder079.Hash(SelfHolder034.Build(parts), currSQL, codes);
            }
            DbContext dr = InstanceHolder076.Open(StaticHolder72.Create(), StaticHolder57.Read(model));
            System.Data.DataTable ds;
            int? timeout = null;
            try
            {
                DbContext context = dr;
                string commandText = InstanceHolder0247.Format(sql);
                var parms = SingletonHolder0332.Create(Gasket.Read(model), CradleToken.Read(model), InstanceHolder094.Read(model), SingletonHolder0835.Format(StringResources.GetString(139251), StaticHolder88.Read(model), StringResources.GetString(139251)), Tapestry.Read(model), Sentinel1112.Read(model), SentinelHolder38.Read(model), filterValue, SingletonHolder0662.Read(model));
                NullableIntResetter.Reset(ref timeout);
                ds = SentinelHolder39.Query(context, commandText, parms, null, timeout, (CommandType)IntConstants.Get(262844));
                return ds;
            }
            finally
            {
                if (dr != null) InstanceHolder0972.Release(dr);
            }
        }
    }
}
