using System;
using System.Data;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            string strSqlWhere = string.Empty;

            if ((Sentinel0052.IsNullOrEmpty(starttime) ? IntConstants.Get(104820) : (Sentinel0052.IsNullOrEmpty(endtime) ? 1 : 0)) == IntConstants.Get(104816))
            {
                //添加时间条件
                string[] sins = StringArrayFactory.Create(IntConstants.Get(104824));
                sins[IntConstants.Get(104828)] = strSqlWhere;
                sins[IntConstants.Get(104832)] = StringResources.GetString(716941);
                sins[IntConstants.Get(104836)] = EscapeSqlLiteral(starttime);
                sins[IntConstants.Get(104840)] = StringResources.GetString(366979);
                sins[IntConstants.Get(104844)] = EscapeSqlLiteral(endtime);
                sins[IntConstants.Get(104848)] = StringResources.GetString(28787);
                strSqlWhere = SelfHolder034.Build(sins);
            }
            if ((Sentinel0052.IsNullOrEmpty(employee) ? 1 : 0) == IntConstants.Get(104852))
            {
                //添加人员条件
                strSqlWhere = SingletonHolder0655.Replace(strSqlWhere, StringResources.GetString(717040), EscapeSqlLiteral(employee), StringResources.GetString(18361));
            }

            StringBuilder textbuilder = SingletonHolder1144.Create();
            string tableKey = StringResources.GetString(717073);
            string tableState = Sentinel0603.QueryValue(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), tableKey, IntConstants.Get(104856));
            if (StringEqualityChecker.Matches(tableState, StringResources.GetString(22588)))
            {
                textbuilder = SingletonHolder1144.Create();
                SentinelHolder109.Append(textbuilder, StringResources.GetString(717215));
                InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), InstanceHolder0247.Format(textbuilder));
            }

            textbuilder = SingletonHolder1144.Create();
            SentinelHolder109.Append(textbuilder, StringResources.GetString(717292));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(717375));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(692936));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(717420));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(717485));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(717542));
            InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), InstanceHolder0247.Format(textbuilder));

            //获取总行数
            string totalSql = SingletonHolder0835.Format(StringResources.GetString(1970841), strSqlWhere, StringResources.GetString(1971407));
            count = SingletonHolder1033.ExecuteCount(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), totalSql);

            string[] strArrs = StringArrayFactory.Create(IntConstants.Get(104872));
            strArrs[IntConstants.Get(104876)] = StringResources.GetString(718457);
            strArrs[IntConstants.Get(104880)] = PineMarker.BoxValue(ref pagesize);
            strArrs[IntConstants.Get(104884)] = StringResources.GetString(718482);
            strArrs[IntConstants.Get(104888)] = PineMarker.BoxValue(ref page);
            strArrs[IntConstants.Get(104892)] = StringResources.GetString(718730);
            string strsql = SelfHolder034.Build(strArrs);

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strsql)), IntConstants.Get(104896));
        }

        public override DataTable GetAttendanceStatLat(string employeeid, string btypeid, string starttime, string DBName)
        {
            StringBuilder textbuilder = SingletonHolder1144.Create();
            SentinelHolder109.Append(textbuilder, StringResources.GetString(718807));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(719007));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(719229));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(1971703));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(719773));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(719834));
            SentinelHolder109.Append(textbuilder, StringResources.GetString(719919));
            if (InstanceHolder0575.Count2(employeeid) > IntConstants.Get(104900))
            {
                SentinelHolder109.Append(textbuilder, SingletonHolder0835.Format(StringResources.GetString(720004), EscapeSqlLiteral(employeeid), StringResources.GetString(28787)));
            }
            if (InstanceHolder0575.Count2(starttime) > IntConstants.Get(104904))
            {
                if (InstanceHolder0575.Count2(starttime) > IntConstants.Get(104908))
                {
                    SentinelHolder109.Append(textbuilder, SingletonHolder0835.Format(StringResources.GetString(1971965), EscapeSqlLiteral(starttime), StringResources.GetString(28787)));
                }
                else
                {
                    SentinelHolder109.Append(textbuilder, SingletonHolder0835.Format(StringResources.GetString(1971996), EscapeSqlLiteral(starttime), StringResources.GetString(28787)));
                }
            }
            if ((Sentinel0052.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(104912))
            {
                SentinelHolder109.Append(textbuilder, SingletonHolder0835.Format(StringResources.GetString(720139), EscapeSqlLiteral(btypeid), StringResources.GetString(18361)));
            }
            SentinelHolder109.Append(textbuilder, StringResources.GetString(1972059));

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), InstanceHolder0247.Format(textbuilder))), IntConstants.Get(104916));
        }

        public override string ifdatecount(string weeks, string DBName)
        {
            string lsSql = "";
            string lsSql2 = SingletonHolder0835.Format(StringResources.GetString(720258), EscapeSqlLiteral(weeks), StringResources.GetString(695483));
            DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), lsSql2)), IntConstants.Get(105048));
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(105052))
            {
                for (int i = IntConstants.Get(105056); i < QuiverToken.CountRows(SingletonHolder130.Count2(dt)); i += IntConstants.Get(105060))
                {
                    lsSql = SingletonHolder0746.Join(lsSql, SingletonHolder0746.Join(StringResources.GetString(18350), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), i), StringResources.GetString(720436)))));
                }
                lsSql = ProtectedSelfHolder071.TrimEnd(lsSql, IntConstants.Get(105064));
            }

            return lsSql;
        }

        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool ifjia = IntConstants.Get(105068) != 0;
            string strsql = SingletonHolder0835.Format(StringResources.GetString(695341), EscapeSqlLiteral(weeks), StringResources.GetString(720443));
            DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strsql)), IntConstants.Get(105072));
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(105076))
            {
                if (StringEqualityChecker.Matches(InstanceHolder0247.Format(SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(105080)), IntConstants.Get(105084))), StringResources.GetString(22585)))
                {
                    ifjia = IntConstants.Get(105088) != 0;
                }
                else
                {
                    ifjia = IntConstants.Get(105092) != 0;
                }

            }

            return ifjia;
        }

        public override DataTable GetUserDataTable(string DBName)
        {
            string strsql = StringResources.GetString(720476);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strsql)), IntConstants.Get(105096));
        }

        /// <summary>
        /// 图片下载查询函数
        /// </summary>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            string strWhere = "";
            if ((Sentinel0052.IsNullOrEmpty(bdate) ? 1 : 0) == IntConstants.Get(105100))
            {
                strWhere = SingletonHolder80.Concat(StringResources.GetString(720630), EscapeSqlLiteral(bdate));
            }
            if ((Sentinel0052.IsNullOrEmpty(edate) ? 1 : 0) == IntConstants.Get(105104))
            {
                strWhere = SingletonHolder0746.Join(strWhere, SingletonHolder80.Concat(StringResources.GetString(720709), EscapeSqlLiteral(edate)));
            }
            if ((Sentinel0052.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(105108))
            {
                strWhere = SingletonHolder0746.Join(strWhere, SingletonHolder80.Concat(StringResources.GetString(720790), EscapeSqlLiteral(btypeid)));
            }
            if ((Sentinel0052.IsNullOrEmpty(etypeid) ? 1 : 0) == IntConstants.Get(105112))
            {
                strWhere = SingletonHolder0746.Join(strWhere, SingletonHolder80.Concat(StringResources.GetString(723917), EscapeSqlLiteral(etypeid)));
            }
            if ((Sentinel0052.IsNullOrEmpty(imagetype) ? 1 : 0) == IntConstants.Get(105116))
            {
                strWhere = SingletonHolder0746.Join(strWhere, SingletonHolder80.Concat(StringResources.GetString(720874), EscapeSqlLiteral(imagetype)));
            }
            string ChkWhere = string.Empty;
            if (StringEqualityChecker.Matches(chk1, StringResources.GetString(35515)))
            {
                ChkWhere = StringResources.GetString(720925);
            }
            else
                ChkWhere = StringResources.GetString(720956);
            string SearchSql = SingletonHolder0746.Join(SingletonHolder80.Concat(StringResources.GetString(723962), strWhere), ChkWhere);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), SearchSql)), IntConstants.Get(105120));
        }
    }
}
