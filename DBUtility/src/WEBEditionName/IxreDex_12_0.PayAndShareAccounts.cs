/*
 * Builds filter text from optional arguments, runs it against the named database and returns bill,
 * bank, pay and share-account rows as lists or DataTables. Every query text and many indexes and
 * comparison values come from StringResources and IntConstants lookups, so their exact content is
 * decided there rather than here. The paged readers build one where-fragment first and reuse it
 * for a count query and a page query, and GetShareAccountData also uses it for a sum query. Counts
 * and sums come back through ref parameters, while the rows are the return value.
 */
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
    /// <summary>
    /// Runs a scalar check first and, depending on its result, fills the list either from a second
    /// query's rows or from splitting one stored text field. Each list entry is a string array.
    /// </summary>
    public override List<string[]> GetBillSaleSelect(string billType, string DBName)
    {
      List<string[]> gl2 = new List<string[]>();
      // The bill type id is resolved once up front because both branches put it into their query
      // text.
      string Ati1 = this.GetBillTypeID(billType, DBName);
      // The context is disposed when the using block ends, so only the first branch's queries use
      // it; the second branch goes through DtHelper on its own.
      using (DbContext db = DbConnectionProvider.Default.Create(DBName))
      {
        int? timeout = null;
        string sql = string.Format(StringResources.GetString(3647033), new object[IntConstants.Get(214624)]);
        timeout = null;
        // The scalar result is compared with a looked-up constant to choose the branch, so the
        // meaning of "total" depends on that constant.
        int total = DapperExtensions.ExecuteSingle<int>(db, IntConstants.Get(214628), sql, null, null, timeout, (CommandType)IntConstants.Get(214632));
        string sqlFee = "";
        if (total == IntConstants.Get(214636))
        {
          gl2.Clear();
          sqlFee = string.Format(StringResources.GetString(3647767), Ati1);
          timeout = null;
          DataTable dt = DataTableQueryRunner.Query(db, sqlFee, null, null, timeout, (CommandType)IntConstants.Get(214640));
          foreach (DataRow row in dt.Rows)
          {
            // Each row becomes a new array filled from two named columns of the result, in that
            // order.
            string[] item = new string[IntConstants.Get(214644)];
            item[IntConstants.Get(214648)] = Convert.ToString(row[StringResources.GetString(3650675)]);
            item[IntConstants.Get(214652)] = Convert.ToString(row[StringResources.GetString(3650690)]);
            gl2.Add(item);
          }
        }
        else
        {
          gl2.Clear();
          sqlFee = StringResources.GetString(3650707) + Ati1 + StringResources.GetString(346083);
          // The first table of the returned DataSet is read; if it has no rows above the looked-up
          // threshold, the list stays empty.
          DataTable dt1 = DtHelper.GetWebSQLHelper(DBName).Query(sqlFee).Tables[IntConstants.Get(214656)];
          if (dt1.Rows.Count > IntConstants.Get(214660))
          {
            string SearchECodeDetail = Convert.ToString(dt1.Rows[IntConstants.Get(214664)][StringResources.GetString(3651625)]);
            // The field is split only when it contains the looked-up marker; otherwise nothing is
            // added.
            if (SearchECodeDetail.Contains(StringResources.GetString(3651644)))
            {
              string SearchECodeDetailArr = SearchECodeDetail;
              char[] separators = new char[IntConstants.Get(214668)];
              separators[IntConstants.Get(214672)] = (char)IntConstants.Get(214676);
              string[] SearchECodeDetailArrey = SearchECodeDetailArr.Split(separators);
              // The loop bound is the part count divided by a looked-up constant, and each step
              // reads parts at i times a constant plus an offset. So the split length must cover
              // every index this reaches.
              for (int pairCount = SearchECodeDetailArrey.Count() / IntConstants.Get(214680), i = IntConstants.Get(214684); i < pairCount; i += IntConstants.Get(214740))
              {
                // Both nested tests compare a contains-result, as 1 or 0, with a constant, so the
                // constant picks whether a hit or a miss lets the entry through.
                if ((SearchECodeDetailArrey[i * IntConstants.Get(214688) + IntConstants.Get(214692)].Contains(StringResources.GetString(3651653)) ? 1 : 0) == IntConstants.Get(214696))
                {
                  if ((SearchECodeDetailArrey[i * IntConstants.Get(214700) + IntConstants.Get(214704)].Contains(StringResources.GetString(3651664)) ? 1 : 0) == IntConstants.Get(214708))
                  {
                    string[] obj = new string[IntConstants.Get(214712)];
                    obj[IntConstants.Get(214716)] = SearchECodeDetailArrey[i * IntConstants.Get(214720) + IntConstants.Get(214724)];
                    obj[IntConstants.Get(214728)] = SearchECodeDetailArrey[i * IntConstants.Get(214732) + IntConstants.Get(214736)];
                    gl2.Add(obj);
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
      string sql = string.Format(StringResources.GetString(3651675), new object[IntConstants.Get(214744)]);
      DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(214748)];
      return dt;
    }

    public override DataTable GetGraspPayData(string Business_ID, string STypeID, string ATypeID, string UserID, int page, int pageSize, ref int total, string DBName, string EditionName)
    {
      string sqlWhere = "";
      // Each optional filter is appended only when the IsNullOrEmpty test, as 1 or 0, equals its
      // constant. Each value first has one looked-up string replaced by another before it is
      // placed between fixed fragments.
      if ((string.IsNullOrEmpty(Business_ID) ? 1 : 0) == IntConstants.Get(214752))
      {
        sqlWhere = sqlWhere + StringResources.GetString(1128903) + string.Concat(Business_ID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1128950)) + StringResources.GetString(28787);
      }
      if ((string.IsNullOrEmpty(STypeID) ? 1 : 0) == IntConstants.Get(214756))
      {
        sqlWhere = sqlWhere + StringResources.GetString(1128967) + STypeID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(1129155);
      }
      if ((string.IsNullOrEmpty(ATypeID) ? 1 : 0) == IntConstants.Get(214760))
      {
        sqlWhere = sqlWhere + StringResources.GetString(3651925) + ATypeID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);
      }
      if ((string.IsNullOrEmpty(UserID) ? 1 : 0) == IntConstants.Get(214764))
      {
        sqlWhere = sqlWhere + StringResources.GetString(1129289) + UserID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(1129473);
      }
      string sql = string.Format(StringResources.GetString(3651966), sqlWhere);
      // The cast to int throws if GetSingle returns null or a non-int value.
      total = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(sql);
      string sqlFormat = StringResources.GetString(3652564);
      object[] args = new object[IntConstants.Get(214768)];
      args[IntConstants.Get(214772)] = sqlWhere;
      args[IntConstants.Get(214776)] = pageSize;
      // The row offset is (page minus a looked-up constant) times pageSize. For example, page 3
      // with pageSize 20 gives (3 minus that constant) times 20.
      args[IntConstants.Get(214780)] = (page - IntConstants.Get(214784)) * pageSize;
      // EditionName goes straight into the page query's format arguments alongside the filter and
      // paging values.
      args[IntConstants.Get(214788)] = EditionName;
      sql = string.Format(sqlFormat, args);
      DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(214792)];
      return dt;
    }

    public override DataTable GetShareAccountData(string Business_ID, string BeginDate, string EndDate, string ShareUser, string BtypeID, string PayStatus, ref int total, ref DataTable dtSum, int page, int pageSize, string DBName)
    {
      string sqlWhere = "";
      // Business_ID is only trimmed here, not passed through the replacement used for the other
      // filters.
      if ((string.IsNullOrEmpty(Business_ID) ? 1 : 0) == IntConstants.Get(214796))
      {
        sqlWhere = sqlWhere + StringResources.GetString(1132796) + string.Concat(Business_ID.Trim(), StringResources.GetString(1128950)) + StringResources.GetString(28787);
      }
      // The nested ternary makes the date range depend on both dates: BeginDate's emptiness
      // chooses a constant directly, else EndDate's emptiness is compared with another constant.
      if ((string.IsNullOrEmpty(BeginDate) ? IntConstants.Get(214804) : ((string.IsNullOrEmpty(EndDate) ? 1 : 0) == IntConstants.Get(214800) ? 1 : 0)) != 0)
      {
        // The array is joined in index order, so the slot constants decide the order of existing
        // filter, fragments and both dates.
        string[] obj = new string[IntConstants.Get(214808)];
        obj[IntConstants.Get(214812)] = sqlWhere;
        obj[IntConstants.Get(214816)] = StringResources.GetString(1132841);
        obj[IntConstants.Get(214820)] = BeginDate.Replace(StringResources.GetString(18350), StringResources.GetString(64599));
        obj[IntConstants.Get(214824)] = StringResources.GetString(160466);
        obj[IntConstants.Get(214828)] = EndDate.Replace(StringResources.GetString(18350), StringResources.GetString(64599));
        obj[IntConstants.Get(214832)] = StringResources.GetString(28787);
        sqlWhere = string.Concat(obj);
      }
      if ((string.IsNullOrEmpty(ShareUser) ? 1 : 0) == IntConstants.Get(214836))
      {
        sqlWhere = sqlWhere + StringResources.GetString(1132948) + ShareUser.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);
      }
      if ((string.IsNullOrEmpty(BtypeID) ? 1 : 0) == IntConstants.Get(214840))
      {
        sqlWhere = sqlWhere + StringResources.GetString(3655418) + BtypeID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(1133149);
      }
      // Only three looked-up status values add a fragment; any other non-empty value adds no
      // status filter.
      if ((string.IsNullOrEmpty(PayStatus) ? 1 : 0) == IntConstants.Get(214844))
      {
        if (PayStatus == StringResources.GetString(22588))
        {
          sqlWhere = sqlWhere + StringResources.GetString(1133268);
        }
        else if (PayStatus == StringResources.GetString(114708))
        {
          sqlWhere = sqlWhere + StringResources.GetString(1133317);
        }
        else if (PayStatus == StringResources.GetString(114722))
        {
          sqlWhere = sqlWhere + StringResources.GetString(1133366);
        }
      }
      // The same sqlWhere feeds the count, sum and page queries, so all three see the same set of
      // rows.
      string sql = string.Format(StringResources.GetString(3655590), sqlWhere);
      total = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(sql);
      string sqlSum = string.Format(StringResources.GetString(3656794), sqlWhere);
      // dtSum is replaced with a new table on each call, so the caller's earlier table is not
      // filled in.
      dtSum = DtHelper.GetWebSQLHelper(DBName).Query(sqlSum).Tables[IntConstants.Get(214848)];
      // The page query takes the filter, the page size and the same offset formula as
      // GetGraspPayData.
      string sqlPage = string.Format(StringResources.GetString(3657928), sqlWhere, pageSize, (page - IntConstants.Get(214852)) * pageSize);
      return DtHelper.GetWebSQLHelper(DBName).Query(sqlPage).Tables[IntConstants.Get(214856)];
    }
  }
}
#pragma warning restore
