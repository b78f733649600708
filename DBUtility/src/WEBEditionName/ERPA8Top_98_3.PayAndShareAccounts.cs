using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override List<string[]> GetBillSaleSelect(string billType, string DBName)
        {
            string sql = sqlFactory.Instance.GetBillSaleSelect(billType, DBName);
            List<string[]> list = new List<string[]>();
            // The bill query is wrapped with b.ID as the key field.
            string cus = string.Format(_businessSQLCommon.GetFieldValueByMaxId, sql, "b.ID");
            DataTable dt = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), cus);
            foreach (DataRow row in dt.Rows)
            {
                // Only slots 0 and 2 are filled; slot 1 stays null for callers that index by
                // position.
                string[] arr = new string[3];
                arr[0] = row["ID"].NullToString();
                arr[2] = row["NAME"].NullToString();
                list.Add(arr);
            }
            return list;
        }

        public override DataTable GetAtypeBankList(string DBName)
        {
            string cus = string.Format(sqlFactory.Instance.GetAtypeBankList);
            DataTable ds = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), cus);
            return ds;
        }

        public override DataTable GetGraspPayData(string Business_ID, string STypeID, string ATypeID, string UserID, int page, int pageSize, ref int total, string DBName, string EditionName)
        {
            string strWhere = "";
            if (!string.IsNullOrWhiteSpace(Business_ID))
            {
                strWhere += " AND A.Business_ID='" + SqlEscape(Business_ID) + "'";
            }
            if (!string.IsNullOrWhiteSpace(STypeID))
            {
                // The 0.005 threshold treats amounts within half a cent of zero as settled. If
                // both STypeID and ATypeID are given, SPayAble must be above 0.005 and below
                // -0.005 at once, so no rows match.
                strWhere += " AND A.STypeID='" + SqlEscape(STypeID) + "' AND isnull(SPayAble,0)>0.005";
            }
            if (!string.IsNullOrWhiteSpace(ATypeID))
            {
                strWhere += " AND A.ATypeID='" + SqlEscape(ATypeID) + "' AND isnull(SPayAble,0)<-0.005";
            }            
            if (!string.IsNullOrWhiteSpace(UserID))
            {
                strWhere += " AND A.UserID='" + SqlEscape(UserID) + "'";
            }
            string commstr = string.Format(sqlFactory.Instance.GetGraspPayDataCommSql, strWhere);
            // The cast requires the count query to return an int; a null or other numeric type
            // throws here.
            total = (int)SqlHelper.ExecuteScalar(PubConstant.GetConnectionString(DBName), commstr);

            string cus = _businessSQLCommon.GetGraspPayData;
            object[] doc = new object[9];
            doc[0] = strWhere;
            doc[1] = pageSize;//每页显示大小 
            // Rows to skip before the page starts: page 3 with pageSize 20 skips 40 rows. Page is
            // expected to be 1 or more.
            doc[2] = (page - 1) * pageSize;//当前页数-1*每页数量
            doc[3] = SqlEscape(EditionName);
            string selectSql = string.Format(cus, doc);
            DataTable dt = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), selectSql);
            return dt;
        }

        public override DataTable GetShareAccountData(string Business_ID, string BeginDate, string EndDate, string ShareUser, string BtypeID, string PayStatus, ref int total, ref DataTable dtSum, int page, int pageSize, string DBName)
        {
            string strWhere = "";
            if (!string.IsNullOrWhiteSpace(Business_ID))
            {
                strWhere += " AND isnull(A.Business_ID,0)='" + SqlEscape(Business_ID) + "'";
            }
            // The date filter is applied only when both ends are given. datediff by day ignores
            // the time part, so both the begin and end days are included.
            if (!string.IsNullOrWhiteSpace(BeginDate) && !string.IsNullOrWhiteSpace(EndDate))
            {
                strWhere += string.Format(" and datediff(d,'{0}',CSV_Date)>=0 and datediff(d,CSV_Date,'{1}')>=0", SqlEscape(BeginDate), SqlEscape(EndDate));
            }
            if (!string.IsNullOrWhiteSpace(ShareUser))
            {
                strWhere += " AND A.OperPersonID='" + SqlEscape(ShareUser) + "'";
            }
            if (!string.IsNullOrWhiteSpace(BtypeID))
            {
                strWhere += string.Format(" AND A.BtypeID = '{0}'", SqlEscape(BtypeID));
            }
            // A PayStatus other than "1", "2" or "3" adds no condition, so all statuses are
            // returned.
            if (!string.IsNullOrWhiteSpace(PayStatus))
            {
                if (PayStatus == "1")
                {
                    strWhere += " AND isnull(A.SPayAble,0)=0";
                }
                else if (PayStatus == "2")
                {
                    strWhere += " AND isnull(A.SPayAble,0)!=0";
                }
                else if (PayStatus == "3")
                {
                    strWhere += " AND isnull(A.SPayAble,0)=isnull(A.SCsvAble,0)";
                }
            }
            // The same filter drives the count, the sum and the page query, so total and dtSum
            // always describe the full filtered set, not just the returned page.
            string commstr = string.Format(sqlFactory.Instance.GetShareAccountData, strWhere);
            total = (int)SqlHelper.ExecuteScalar(PubConstant.GetConnectionString(DBName), commstr);
            string sum = string.Format(sqlFactory.Instance.GetShareAccountDataSum, strWhere);
            dtSum = SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), sum);
            string cus = string.Format(sqlFactory.Instance.GetShareAccountDataList, strWhere, pageSize, (page - 1) * pageSize);
            return SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), cus);
        }

        public override DataTable GetDetailDispatchPtypeList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchBilltype, ref int total, int page, int pageSize, string DBName)
        {
            DataTable[] dataTables = new DataTable[] { };
            string cus = string.Empty;
            string strWhere = string.Empty;
            DataTable ds = new DataTable();

            if (!string.IsNullOrWhiteSpace(userid))
            {
                strWhere += string.Format(" and pd.user_id = '{0}'", SqlEscape(userid));
            }

            if (!string.IsNullOrWhiteSpace(dispatchDate_begin) && !string.IsNullOrWhiteSpace(dispatchDate_end))
            {
                strWhere += string.Format(" and datediff(d,'{0}',pd.dispatch_date)>=0 and datediff(d,pd.dispatch_date,'{1}')>=0", SqlEscape(dispatchDate_begin), SqlEscape(dispatchDate_end));
            }

            if (!string.IsNullOrWhiteSpace(dispatchBilltype))
            {
                dispatchBilltype = SqlEscape(dispatchBilltype);
                strWhere += string.Format(" AND ISNULL(pd.Deleted, 0)= '{0}'", dispatchBilltype);
            }

            using (var db = GetDBHelper(DBName))
            {
                // Bounds are 1-based and inclusive row numbers, unlike the offset used in the
                // other methods: page 3 with pageSize 20 gives rows 41 to 60.
                cus = string.Format(sqlFactory.Instance.GetDispatchPtypeList, 
                    (page - 1) * pageSize + 1, 
                    page * pageSize,
                     strWhere);
                dataTables = db.ExecuteDataTable(cus, null, null, null, CommandType.Text);
                // The first table is expected to hold the total count in its first cell and the
                // second the page rows. When no tables come back, total keeps its incoming value
                // and an empty table is returned.
                if (dataTables.Count() > 0)
                {
                    total = Convert.ToInt32(dataTables[0].Rows[0][0]);
                    ds = dataTables[1];
                }
            }
            return ds;
        }

#if false // repeat of ERPA8Top_98_3.CustomerCards.cs (SqlEscape): the copy there is built
        /// <summary>
        /// Doubles single quotes so a value stays inside the quoted SQL literal it is placed in;
        /// null becomes an empty string. Every user value below goes through this before being
        /// concatenated.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
#endif
    }
}
