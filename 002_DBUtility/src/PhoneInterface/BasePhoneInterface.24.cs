using System;
using System.Data;
using Model.JsonClass;
using Holders;



namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 获取百度签到数据
        /// </summary>
        public DataTable GetBaiduSignTripBySignType(GetBaiduSignTripBySignType model)
        {
            string command = StringResources.GetString(5644761);
            if ((Sentinel0052.IsNullOrEmpty(Sinter.Get(model)) ? 1 : 0) == IntConstants.Get(274500))
            {
                command = SingletonHolder0655.Replace(command, StringResources.GetString(5071103), Sinter.Get(model)?.Replace("'", "''"), StringResources.GetString(18361));
            }

            //先检查签到
            if ((Sentinel0052.IsNullOrEmpty(Holder133.Get(model)) ? IntConstants.Get(274508) : ((Sentinel0052.IsNullOrEmpty(SingletonHolder0905.Get(model)) ? 1 : 0) == IntConstants.Get(274504) ? 1 : 0)) != 0)
            {
                string[] Result = StringArrayFactory.CreateArray(IntConstants.Get(274512));
                Result[IntConstants.Get(274516)] = command;
                Result[IntConstants.Get(274520)] = StringResources.GetString(5644943);
                Result[IntConstants.Get(274524)] = Holder133.Get(model)?.Replace("'", "''");
                Result[IntConstants.Get(274528)] = StringResources.GetString(160466);
                Result[IntConstants.Get(274532)] = SingletonHolder0905.Get(model)?.Replace("'", "''");
                Result[IntConstants.Get(274536)] = StringResources.GetString(18361);
                command = SelfHolder034.Build(Result);
            }

            if (SingletonHolder0595.AreEqual(SingletonHolder0605.Get(model), StringResources.GetString(114708)))
            {
                command = SingletonHolder0655.Replace(command, StringResources.GetString(5644998), SingletonHolder0605.Get(model)?.Replace("'", "''"), StringResources.GetString(18361));
            }

            string[] query = StringArrayFactory.CreateArray(IntConstants.Get(274540));
            query[IntConstants.Get(274544)] = StringResources.GetString(5645037);
            query[IntConstants.Get(274548)] = PubClsQueryBuilder.Build(pubcls, Holder068.Get(model), StringResources.GetString(139482), StringResources.GetString(525685));
            query[IntConstants.Get(274552)] = StringResources.GetString(5645169);
            query[IntConstants.Get(274556)] = PubClsQueryBuilder.Build(pubcls, Holder068.Get(model), StringResources.GetString(139482), StringResources.GetString(360311));
            query[IntConstants.Get(274560)] = StringResources.GetString(5646095);
            string sql = SingletonHolder80.Concat(SelfHolder034.Build(query), command);

            DataTable dt = ProtectedSelfHolder134.FillTable(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), InstanceHolder0247.Format(sql), InstanceHolder034.Create());
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(274564))
            {
                if ((InstanceHolder1199.Contains(SlotHolder026.GetColumns(dt), StringResources.GetString(5646269)) ? 1 : 0) == IntConstants.Get(274568))
                {
                    SingletonHolder1376.Add(SlotHolder026.GetColumns(dt), StringResources.GetString(5646269), Sentinel0273.GetTypeFromHandle(DataTableTypeRef.GetTypeHandle()));
                }
                for (int LineCount = IntConstants.Get(274572); LineCount < QuiverToken.CountRows(SingletonHolder130.Count2(dt)); LineCount += IntConstants.Get(274580))
                {
                    StaticHolder52.RecordError(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), LineCount), StringResources.GetString(5646269), InstanceHolder034.Create());
                    if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), LineCount), StringResources.GetString(5646296)))) ? 1 : 0) == IntConstants.Get(274576))
                    {
                        sql = SingletonHolder80.Concat(StringResources.GetString(5646331), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), LineCount), StringResources.GetString(5646296))));
                        DataTable insertTable = ProtectedSelfHolder134.FillTable(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), InstanceHolder0247.Format(sql), InstanceHolder034.Create());
                        StaticHolder52.RecordError(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), LineCount), StringResources.GetString(5646269), insertTable);
                    }
                }
            }
            return dt;
        }

    }
   
}
