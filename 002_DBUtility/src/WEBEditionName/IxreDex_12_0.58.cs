#pragma warning disable
using Holders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.IO;
namespace DBUtility.WEBEditionName
{
  public partial class IxreDex_12_0 : BaseWEBEditionName
  {
    public override List<string[]> GetBillSaleSelect(string billType, string DBName)
    {
      List<string[]> gl2 = FjordMarker.Create();
      string Ati1 = SingletonHolder077.Fetch(this, billType, DBName);
      using (DbContext db = InstanceHolder076.Create(StaticHolder72.Get(), DBName))
      {
        int? timeout = null;
        string sql = SelfHolder020.Format(StringResources.GetString(3647033), ObjectArrayFactory.CreateArray(IntConstants.Get(214624)));
        NullableIntResetter.Reset(ref timeout);
        int total = DapperExtensions.ExecuteSingle<int>(db, IntConstants.Get(214628), sql, null, null, timeout, (CommandType)IntConstants.Get(214632));
        string sqlFee = "";
        if (total == IntConstants.Get(214636))
        {
          ListClearer.Clear(gl2);
          sqlFee = SingletonHolder80.Concat(StringResources.GetString(3647767), Ati1);
          NullableIntResetter.Reset(ref timeout);
          DataTable dt = SentinelHolder39.Execute(db, sqlFee, null, null, timeout, (CommandType)IntConstants.Get(214640));
          foreach (DataRow row in SingletonHolder130.Count2(dt))
          {
            string[] item = StringArrayFactory.CreateArray(IntConstants.Get(214644));
            item[IntConstants.Get(214648)] = InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(3650675)));
            item[IntConstants.Get(214652)] = InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(3650690)));
            SentinelHolder85.Add(gl2, item);
          }
        }
        else
        {
          ListClearer.Clear(gl2);
          sqlFee = SingletonHolder0835.Format(StringResources.GetString(3650707), Ati1, StringResources.GetString(346083));
          DataTable dt1 = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sqlFee)), IntConstants.Get(214656));
          if (QuiverToken.Count(SingletonHolder130.Count2(dt1)) > IntConstants.Get(214660))
          {
            string SearchECodeDetail = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt1), IntConstants.Get(214664)), StringResources.GetString(3651625)));
            if (Sentinel120.Check(SearchECodeDetail, StringResources.GetString(3651644)))
            {
              string SearchECodeDetailArr = SearchECodeDetail;
              char[] separators = CharArrayFactory.CreateArray(IntConstants.Get(214668));
              separators[IntConstants.Get(214672)] = (char)IntConstants.Get(214676);
              string[] SearchECodeDetailArrey = Sentinel5.Split(SearchECodeDetailArr, separators);
              for (int pairCount = SearchECodeDetailArrey.Count() / IntConstants.Get(214680), i = IntConstants.Get(214684); i < pairCount; i += IntConstants.Get(214740))
              {
                if ((Sentinel120.Check(SearchECodeDetailArrey[i * IntConstants.Get(214688) + IntConstants.Get(214692)], StringResources.GetString(3651653)) ? 1 : 0) == IntConstants.Get(214696))
                {
                  if ((Sentinel120.Check(SearchECodeDetailArrey[i * IntConstants.Get(214700) + IntConstants.Get(214704)], StringResources.GetString(3651664)) ? 1 : 0) == IntConstants.Get(214708))
                  {
                    string[] obj = StringArrayFactory.CreateArray(IntConstants.Get(214712));
                    obj[IntConstants.Get(214716)] = SearchECodeDetailArrey[i * IntConstants.Get(214720) + IntConstants.Get(214724)];
                    obj[IntConstants.Get(214728)] = SearchECodeDetailArrey[i * IntConstants.Get(214732) + IntConstants.Get(214736)];
                    SentinelHolder85.Add(gl2, obj);
                  }
                }
              }
            }
          }
        }
      }
      return gl2;
    }

    public override DataTable GetAtypeBankList(string DBName)
    {
      string sql = SelfHolder020.Format(StringResources.GetString(3651675), ObjectArrayFactory.CreateArray(IntConstants.Get(214744)));
      DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql)), IntConstants.Get(214748));
      return dt;
    }

    public override DataTable GetGraspPayData(string Business_ID, string STypeID, string ATypeID, string UserID, int page, int pageSize, ref int total, string DBName, string EditionName)
    {
      string sqlWhere = "";
      if ((Sentinel0052.IsNullOrEmpty(Business_ID) ? 1 : 0) == IntConstants.Get(214752))
      {
        sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(1128903), InstanceHolder1267.Wrap(InstanceHolder1375.Read(Business_ID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1128950)), StringResources.GetString(28787));
      }
      if ((Sentinel0052.IsNullOrEmpty(STypeID) ? 1 : 0) == IntConstants.Get(214756))
      {
        sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(1128967), InstanceHolder1375.Read(STypeID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1129155));
      }
      if ((Sentinel0052.IsNullOrEmpty(ATypeID) ? 1 : 0) == IntConstants.Get(214760))
      {
        sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(3651925), InstanceHolder1375.Read(ATypeID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(64606));
      }
      if ((Sentinel0052.IsNullOrEmpty(UserID) ? 1 : 0) == IntConstants.Get(214764))
      {
        sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(1129289), InstanceHolder1375.Read(UserID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1129473));
      }
      string sql = SingletonHolder80.Concat(StringResources.GetString(3651966), sqlWhere);
      total = (int)SingletonHolder0104.GetCount(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql);
      string sqlFormat = StringResources.GetString(3652564);
      object[] args = ObjectArrayFactory.CreateArray(IntConstants.Get(214768));
      args[IntConstants.Get(214772)] = sqlWhere;
      args[IntConstants.Get(214776)] = pageSize;
      args[IntConstants.Get(214780)] = (page - IntConstants.Get(214784)) * pageSize;
      args[IntConstants.Get(214788)] = EditionName;
      sql = SelfHolder020.Format(sqlFormat, args);
      DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql)), IntConstants.Get(214792));
      return dt;
    }

    public override DataTable GetShareAccountData(string Business_ID, string BeginDate, string EndDate, string ShareUser, string BtypeID, string PayStatus, ref int total, ref DataTable dtSum, int page, int pageSize, string DBName)
    {
      string sqlWhere = "";
      if ((Sentinel0052.IsNullOrEmpty(Business_ID) ? 1 : 0) == IntConstants.Get(214796))
      {
        sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(1132796), InstanceHolder1479.Wrap(Holder048.Get(Business_ID), StringResources.GetString(1128950)), StringResources.GetString(28787));
      }
      if ((Sentinel0052.IsNullOrEmpty(BeginDate) ? IntConstants.Get(214804) : ((Sentinel0052.IsNullOrEmpty(EndDate) ? 1 : 0) == IntConstants.Get(214800) ? 1 : 0)) != 0)
      {
        string[] obj = StringArrayFactory.CreateArray(IntConstants.Get(214808));
        obj[IntConstants.Get(214812)] = sqlWhere;
        obj[IntConstants.Get(214816)] = StringResources.GetString(1132841);
        obj[IntConstants.Get(214820)] = InstanceHolder1375.Read(BeginDate, StringResources.GetString(18350), StringResources.GetString(64599));
        obj[IntConstants.Get(214824)] = StringResources.GetString(160466);
        obj[IntConstants.Get(214828)] = InstanceHolder1375.Read(EndDate, StringResources.GetString(18350), StringResources.GetString(64599));
        obj[IntConstants.Get(214832)] = StringResources.GetString(28787);
        sqlWhere = SelfHolder034.Build(obj);
      }
      if ((Sentinel0052.IsNullOrEmpty(ShareUser) ? 1 : 0) == IntConstants.Get(214836))
      {
        sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(1132948), InstanceHolder1375.Read(ShareUser, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(64606));
      }
      if ((Sentinel0052.IsNullOrEmpty(BtypeID) ? 1 : 0) == IntConstants.Get(214840))
      {
        sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(3655418), InstanceHolder1375.Read(BtypeID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1133149));
      }
      if ((Sentinel0052.IsNullOrEmpty(PayStatus) ? 1 : 0) == IntConstants.Get(214844))
      {
        if (StringEqualityChecker.Matches(PayStatus, StringResources.GetString(22588)))
        {
          sqlWhere = SingletonHolder0746.Join(sqlWhere, StringResources.GetString(1133268));
        }
        else if (StringEqualityChecker.Matches(PayStatus, StringResources.GetString(114708)))
        {
          sqlWhere = SingletonHolder0746.Join(sqlWhere, StringResources.GetString(1133317));
        }
        else if (StringEqualityChecker.Matches(PayStatus, StringResources.GetString(114722)))
        {
          sqlWhere = SingletonHolder0746.Join(sqlWhere, StringResources.GetString(1133366));
        }
      }
      string sql = SingletonHolder80.Concat(StringResources.GetString(3655590), sqlWhere);
      total = (int)SingletonHolder0104.GetCount(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql);
      string sqlSum = SingletonHolder80.Concat(StringResources.GetString(3656794), sqlWhere);
      dtSum = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sqlSum)), IntConstants.Get(214848));
      string sqlPage = Cornet.Build(StringResources.GetString(3657928), sqlWhere, pageSize, (page - IntConstants.Get(214852)) * pageSize);
      return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sqlPage)), IntConstants.Get(214856));
    }
  }
}
#pragma warning restore
