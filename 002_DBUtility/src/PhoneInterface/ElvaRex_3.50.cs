using System.Linq;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3: BasePhoneInterface
    {
        public override System.Data.DataTable GetDispatchBillStatusList(Model.JsonClass.GetDispatchBillStatusListModel model) 
        {
            string sql = StringResources.GetString(5056104);
            string wheresql = StringResources.GetString(209560);
            string mobileUIDname = StringResources.GetString(5056149);
            if (Sentinel120.Invoke(Holder025.Invoke(model), StringResources.GetString(24413)))
            {
                wheresql = StringResources.GetString(209706);
                mobileUIDname = StringResources.GetString(5056244);
            }
            sql = SingletonHolder0746.Join(sql, SingletonHolder80.Invoke(StringResources.GetString(5056255), Holder025.Invoke(model)));
            if (StringEqualityChecker.Matches(SelfInstanceHolder126.Invoke(model), StringResources.GetString(22585))) 
            {
                SentinelHolder127.Invoke(model, StringResources.GetString(5056308));
            }
            else 
            {
                SentinelHolder127.Invoke(model, StringResources.GetString(114722));
            }
            object parameter = InstanceHolder0707.Invoke(
                ProtectedSelfHolder108.Invoke(model),
                Courier.Invoke(model),
                InstanceHolder0993.Invoke(model),
                SingletonHolder0745.Invoke(model),
                Sentinel1233.Invoke(model),
                SelfHolder094.Invoke(model),
                StaticHolder32.Invoke(model),
                SingletonHolder0835.Format(StringResources.GetString(139251), SingletonHolder1156.Invoke(model), StringResources.GetString(139251)));
            bool addFirstFilter = Sentinel0052.IsNullOrEmpty(ProtectedSelfHolder108.Invoke(model))
                ? IntConstants.Get(311380) != 0
                : (Sentinel0052.IsNullOrEmpty(Courier.Invoke(model)) ? 1 : 0) == IntConstants.Get(311376);
            if (addFirstFilter) 
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056315));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0993.Invoke(model)) ? 1 : 0) == IntConstants.Get(311384)) 
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056535));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0745.Invoke(model)) ? 1 : 0) == IntConstants.Get(311388)) 
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056598));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1233.Invoke(model)) ? 1 : 0) == IntConstants.Get(311392)) 
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056653));
            }
            if ((Sentinel0052.IsNullOrEmpty(SelfHolder094.Invoke(model)) ? 1 : 0) == IntConstants.Get(311396)) 
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056708));
            }
            if ((Sentinel0052.IsNullOrEmpty(StaticHolder32.Invoke(model)) ? 1 : 0) == IntConstants.Get(311400)) 
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056763));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1156.Invoke(model)) ? 1 : 0) == IntConstants.Get(311404)) 
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056822));
            }
            string selectfield = string.Empty;
            string joinsql = "";
            string[] isERPDelivery = StringArrayFactory.Create(IntConstants.Get(311408));
            isERPDelivery[IntConstants.Get(311412)] = StringResources.GetString(581256);
            isERPDelivery[IntConstants.Get(311416)] = StringResources.GetString(581378);
            isERPDelivery[IntConstants.Get(311420)] = StringResources.GetString(581560);
            if (isERPDelivery.Contains(InternalSelfHolder005.Invoke(this, StaticHolder57.Invoke(model)))) 
            {
                selectfield = StringResources.GetString(5056887);
                selectfield = SingletonHolder0746.Join(selectfield, StringResources.GetString(5057125));
                joinsql = StringResources.GetString(5057325);
            }
            else 
            {
                selectfield = StringResources.GetString(5057879);
                selectfield = SingletonHolder0746.Join(selectfield, StringResources.GetString(5058125));
                selectfield = SingletonHolder0746.Join(selectfield, StringResources.GetString(5058299));
                selectfield = SingletonHolder0746.Join(selectfield, StringResources.GetString(5056887));
                selectfield = SingletonHolder0746.Join(selectfield, StringResources.GetString(5059411));
                joinsql = StringResources.GetString(5059609);
            }
            string deliverydate = "";
            deliverydate = SingletonHolder0746.Join(deliverydate, InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(model), StringResources.GetString(4292149), StringResources.GetString(4292158), InstanceHolder094.Invoke(model)));
            string[] sqlParts = StringArrayFactory.Create(IntConstants.Get(311424));
            sqlParts[IntConstants.Get(311428)] = StringResources.GetString(5062449);
            sqlParts[IntConstants.Get(311432)] = joinsql;
            sqlParts[IntConstants.Get(311436)] = StringResources.GetString(5063637);
            sqlParts[IntConstants.Get(311440)] = mobileUIDname;
            sqlParts[IntConstants.Get(311444)] = StringResources.GetString(5063730);
            sqlParts[IntConstants.Get(311448)] = deliverydate;
            sqlParts[IntConstants.Get(311452)] = StringResources.GetString(5064210);
            sqlParts[IntConstants.Get(311456)] = selectfield;
            sqlParts[IntConstants.Get(311460)] = StringResources.GetString(7423161);
            sqlParts[IntConstants.Get(311464)] = SelfInstanceHolder126.Invoke(model);
            sqlParts[IntConstants.Get(311468)] = StringResources.GetString(4828098);
            string querySql = SlotHolder079.Hash(SelfHolder034.Build(sqlParts), wheresql, sql);
            System.Data.DataTable dt = InstanceHolder034.Create();
            DbContext db = InstanceHolder076.Invoke(StaticHolder72.Invoke(), StaticHolder57.Invoke(model));
            int? totalRecords = null;
            try
            {
                NullableIntResetter.Reset(ref totalRecords);
                dt = SentinelHolder39.Invoke(db, querySql, parameter, null, totalRecords, System.Data.CommandType.Text);
            }
            finally
            {
                if (db != null) InstanceHolder0972.Invoke(db);
            }
            return dt;
        }
    }
}
