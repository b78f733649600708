/*
 * Implements paged queries over attached-database connections for pay bills, share-account rows,
 * product categories and member-centre products. Each method turns its optional filters into a
 * WHERE fragment, with single quotes doubled, and appends it after "1=1". Most methods then run a
 * count with ExecuteScalar and write it to the ref total before running the page query. The count
 * and the page are separate queries, so rows that change between them can make the total disagree
 * with the page.
 */
using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override DataTable GetGraspPayData(string Business_ID, string STypeID, string ATypeID, string UserID, int page, int pageSize, ref int total, string DBName, string EditionName)
        {
			string ConditionString = "";
			if (!string.IsNullOrEmpty(Business_ID))
			{
				// The LIKE pattern is finished inside SQL for each row, so it matches a JSON pair
				// naming this bill's own CurrentEmpID. For example, Business_ID "B1" with
				// CurrentEmpID 5 gives %"B1":"5"%.
				ConditionString = ConditionString + "     And RalmevelPayBill.EmpsJson like '%\"" + Business_ID.Replace("'", "''") + "\":\"' + convert(varchar(50),CurrentEmpID) + '\"%" + "'     ";
			}
			if (!string.IsNullOrEmpty(STypeID))
			{
				// Prefers the smallest non-empty StaTypeID among the bill customer's parent
				// customers, found through RalmevelCustomer_BType. It falls back to the customer's
				// own StaTypeID only when no parent has one.
				ConditionString = ConditionString + "     And IsNull((     SELECT min(StaTypeID)     FROM RalmevelCustomer     WHERE BTypeID IN (SELECT ParID FROM RalmevelCustomer_BType WHERE SelfID = RalmevelPayBill.BTypeID)     AND NOT StaTypeID IS null AND StaTypeID <> '')  ,(SELECT StaTypeID FROM RalmevelCustomer WHERE BTypeID = RalmevelPayBill.BTypeID)     ) = '" + STypeID.Replace("'", "''") + "'     ";
			}
			if (!string.IsNullOrEmpty(ATypeID))
			{
				// A customer with no StaTypeID is treated as '', so it never matches a non-empty
				// ATypeID.
				ConditionString = ConditionString + "     And IsNull((SELECT StaTypeID FROM RalmevelCustomer WHERE BTypeID = RalmevelPayBill.BTypeID),'') = '" + ATypeID.Replace("'", "''") + "'     ";
			}
			if (!string.IsNullOrEmpty(UserID))
			{
                ConditionString = ConditionString + "     And RalmevelPayBill.WXUserId='" + UserID.Replace("'", "''") + "'     ";
			}

            string strCount = string.Format("Select Count(1) From {1}WxBill RalmevelPayBill Where 1=1 {0}", ConditionString, EditionName);
            total = (int)SqlSplicingAttachDB.ExecuteScalar(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), strCount);

            string strQuery = "" + //分页时的查询语句
                    "select RalmevelPayBill.* " +
                " From {3}WxBill RalmevelPayBill " +
                " where 1=1 {0} " +
                " Order By RalmevelPayBill.CreateDate DESC " +
                " OFFSET {2} ROW  " +
                " FETCH next {1} ROWS ONLY";

            // page is 1-based. For example, page 3 with pageSize 20 skips 40 rows and returns rows
            // 41 to 60. page 0 gives a negative OFFSET, which SQL Server rejects.
            string sqlP = string.Format(strQuery, ConditionString, pageSize, ((page - 1) * pageSize), EditionName);
            DataTable dt = DbHelperSQL.Query(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), sqlP).Tables[0];
            return dt;
        }
        public override DataTable GetShareAccountData(string Business_ID, string BeginDate, string EndDate, string ShareUser, string BtypeID, string PayStatus, ref int total, ref DataTable dtSum, int page, int pageSize, string DBName)
        {
			string ConditionString = "";
			if (!string.IsNullOrEmpty(Business_ID))
			{
				// Unlike GetGraspPayData, this method trims Business_ID before building the
				// pattern.
				ConditionString = ConditionString + "     And RalmevelPayBill.EmpsJson like '%\"" + Business_ID.Trim().Replace("'", "''") + "\":\"' + convert(varchar(50),CurrentEmpID) + '\"%" + "'     ";
			}
			// The date filter applies only when both dates are given. Style 120 turns CreateDate
			// into a "yyyy-mm-dd" string, and the bounds are compared as inclusive strings. For
			// that comparison to match by date, the inputs must use the same format.
			if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
			{
				string[] param = {
					ConditionString,
					"     and CONVERT(varchar(10),RalmevelPayBillSub.CreateDate,120) between '",
					BeginDate.Replace("'", "''"),
					"' and '",
					EndDate.Replace("'", "''"),
					"'     "
				};
				ConditionString = string.Concat(param);
			}
			if (!string.IsNullOrEmpty(ShareUser))
			{
				ConditionString = ConditionString + "     And RalmevelPayBill.WXUserId = '" + ShareUser.Replace("'", "''") + "'     ";
			}
			if (!string.IsNullOrEmpty(BtypeID))
			{
				// BtypeID is a comma-separated list. ToQuotedInList turns it into quoted SQL
				// literals.
				ConditionString = ConditionString + "     And RalmevelPayBill.BTypeID in (" + ToQuotedInList(BtypeID) + ")     ";
			}
			if (!string.IsNullOrEmpty(PayStatus))
			{
				// "90" keeps only paid status 90, "80" keeps every status other than 90, and "0"
				// keeps status 0. Any other non-empty value adds no filter.
				if (PayStatus == "90")
				{
					ConditionString = ConditionString + "     and RalmevelPayBill.PayStatus = 90 ";
				}
				else if (PayStatus == "80")
				{
					ConditionString = ConditionString + "     and RalmevelPayBill.PayStatus <> 90 ";
				}
				else if (PayStatus == "0")
				{
					ConditionString = ConditionString + "     and RalmevelPayBill.PayStatus = 0 ";
				}
			}
			string sql = string.Format("     Select count(1) From RalmevelPayBillSub Left Join RalmevelPayBill On RalmevelPayBill.IgtCode = RalmevelPayBillSub.IgtCode Where 1 =1 {0}", ConditionString);
			total = (int)SqlSplicingAttachDB.ExecuteScalar(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), sql);
			// dtSum is not paged and leaves out rows whose BillMinus is 0, so it spans every
			// matching row on all pages.
			string strc = string.Format("          SELECT * FROM ( Select RalmevelPayBillSub.BillTotal,RalmevelPayBillSub.BillMinus,RalmevelPayBillSub.ShareProfits From RalmevelPayBillSub Left Join RalmevelPayBill On RalmevelPayBill.IgtCode = RalmevelPayBillSub.IgtCode Where 1 =1 {0}) RalmevelPayBillSub where BillMinus <> 0     ", ConditionString);
			dtSum = DbHelperSQL.Query(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), strc).Tables[0];
			// A share row with no matching YX_BtypeShashare entry reports its Sharerule as
			// '0.00%'.
			string sqlQ = string.Format("    SELECT    RalmevelPayBillSub.SubID,     RalmevelPayBillSub.IgtCode,    RalmevelPayBillSub.BillCode,    RalmevelPayBillSub.BillTotal,    RalmevelPayBillSub.BillMinus,    RalmevelPayBillSub.Shamount,    isnull(YX_BtypeShashare.bakSharerule,'0.00%') as Sharerule,   RalmevelPayBillSub.ShareProfits,    RalmevelPayBillSub.ShareID,     RalmevelPayBillSub.WXUserId,    RalmevelPayBillSub.PlatformPayDate as PayDate,    RalmevelPayBillSub.CreateDate    from RalmevelPayBillSub    left join YX_BtypeShashare on YX_BtypeShashare.BtypeId=RalmevelPayBillSub.ShareID     left join RalmevelPayBill On RalmevelPayBill.IgtCode = RalmevelPayBillSub.IgtCode         Where 1 =1  {0}  Order by RalmevelPayBillSub.CreateDate DESC  OFFSET {2} ROW  FETCH next {1} ROWS ONLY", ConditionString, pageSize, ((page - 1) * pageSize));
			return DbHelperSQL.Query(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), sqlQ).Tables[0];
        }

		/// <summary>
		/// Each item is trimmed. An item already wrapped in single quotes is unwrapped and its
		/// doubled quotes are undone, and then every item is escaped and quoted again. For example,
		/// "a, 'b', c'd" becomes 'a','b','c''d', and an empty item becomes ''. list must not be
		/// null.
		/// </summary>
		private static string ToQuotedInList(string list)
		{
			return string.Join(",", list.Split(',')
				.Select(s => s.Trim())
				.Select(s => s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'") ? s.Substring(1, s.Length - 2).Replace("''", "'") : s)
				.Select(s => "'" + s.Replace("'", "''") + "'"));
		}
		#region 获取微会员中心的商品类别信息 +public override DataTable GetKHTPtype(Model.RalmevelKhtModel.GetKHTPtypeModel model, ref int Total, string DBName)
		/// <summary>
		/// +获取微会员中心的商品类别信息
		/// </summary>
		/// <returns></returns>
		public override DataTable GetKHTPtype(Model.RalmevelKhtModel.GetKHTPtypeModel model, ref int Total, string DBName)
		{
			string Sql = "";
			string SSql = "";
			// A missing FType defaults to "1". The default is written back into the caller's
			// model.
			if (string.IsNullOrEmpty(model.FType))
				model.FType = "1";

			SSql = string.Format("Select Count(1) From (Select * From RalmevelPtype Where IsDelete=0	And FType='{0}') Wplan", model.FType.Replace("'", "''"));

			// model.Page is 1-based, and model.Limit is both the page size and the step, in the
			// same way as GetGraspPayData.
			Sql = string.Format("Select * From RalmevelPtype Where IsDelete=0	And FType='{0}' Order By ParID,PTypeID OFFSET {2} ROW FETCH next {1} ROWS ONLY", model.FType.Replace("'", "''"), model.Limit, (model.Page - 1) * model.Limit);

            Total = (int)SqlSplicingAttachDB.ExecuteScalar(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), SSql);

			return DbHelperSQL.Query(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), Sql).Tables[0];
		}
		#endregion

		#region 获取微会员中心商品信息
		/// <summary>
		/// 获取微会员中心商品信息
		/// </summary>
		/// <param name="model"></param>
		/// <param name="Total"></param>
		/// <param name="DBName"></param>
		/// <returns></returns>
		public override DataTable GetKHTUserPtype(Model.RalmevelKhtModel.GetKHTUserPtypeModel model, ref int Total, string DBName)
		{
			// The view's total row count decides whether any further query runs. An empty view
			// returns an empty table with Total set to 0.
			string sQuerySql = string.Format("Select Count(1) from YX_VWWLTPLATWEIXIN");
			int RowCount = (int)SqlSplicingAttachDB.ExecuteScalar(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), sQuerySql);
			DataTable dt = new DataTable();

			if (RowCount > 0)
			{
				string sCondition = "";
				if (!string.IsNullOrEmpty(model.KeyWord))
				{
					sCondition = sCondition + "  and KeyWord like '%" + model.KeyWord.Replace("'", "''") + "%'";
				}
				else
				{
					// Without a keyword, the filter compares FType with the view's total row
					// count, written as text.
					sCondition = sCondition + "  and FType <> '" + RowCount.ToString() + "'";
				}
				// ParID <> '' drops rows whose ParID is empty or NULL.
				string sCount = string.Format("Select Count(1) from ( Select * from YX_VWWLTPLATWEIXIN where 1=1 and ParID <> '' {0} )  aa", sCondition);
				Total = (int)SqlSplicingAttachDB.ExecuteScalar(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), sCount);
				// The result is not paged, so every matching row is returned, ordered by PTypeID.
				// Total holds the same filtered count.
				string sSql = string.Format("  select  PTypeID , FullName, Class, ParID, From_ID, Bar_Code from ( Select * from YX_VWWLTPLATWEIXIN where 1=1 and ParID <> '' {0} )  aa  order By PTypeID ", sCondition);

				dt = DbHelperSQL.Query(DbHelperSQL.GetAttachConn(PubFun.AttachDBString(), DBName), sSql).Tables[0];
			}
			else
			{
				Total = 0;
			}
			return dt;
		}
		#endregion

		#region 获取订货单位信息(C端,或搜索填写框)+OrderingUnit            
		/// <summary>
		/// 获取订货单位信息(C端,或搜索填写框)
		/// </summary>
		/// <returns></returns>          
		public override DataTable GetOrderingUnit(string DBName, string PTypeID)
		{
			//创建返回值dt
			DataTable dt = new DataTable();
			// Always returns an empty table with no columns, whatever DBName and PTypeID are.
			return dt;
		}
		#endregion
	}
}
