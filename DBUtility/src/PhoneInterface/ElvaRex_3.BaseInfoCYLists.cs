/*
 * Turns caller arguments into SQL for a set of list queries. Each method looks up SQL fragments
 * from StringResources by id and joins them with the caller's filter text or other arguments. It
 * runs the text through DtHelper.GetWebSQLHelper(DbName).Query and returns the one table of the
 * resulting DataSet chosen by an IntConstants index. Several methods share one filter shape: a
 * branch decided only by whether strWhere is empty either prefixes the caller text with a fixed
 * fragment or replaces it with a fixed fallback. GetBType_Credit runs its query through
 * DbConnectionProvider and DataTableQueryRunner instead of DtHelper.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.Common;
using Model;
using Holders;


namespace DBUtility.PhoneInterface
{
	public partial class ElvaRex_3 : BasePhoneInterface
	{

    #region 获取计量单位表

    /// <summary>
    /// Builds the SQL from three optional pieces: selHt, ct2001 and strWhere. A piece left out
    /// contributes an empty string to the final concatenation, so any mix of arguments still gives
    /// well-formed concatenation.
    /// </summary>
    public DataTable GetPTypeUnitCYList(string DbName, string IxverixMaxNumber, int? index)
		{
            string strSql = string.Empty;
            string strWhere = string.Empty;
            string ct2001 = string.Empty;
            string selHt = string.Empty;
            string schbh = string.Empty;
            // selHt and schbh each wrap IxverixMaxNumber between a pair of fragments. They stay
            // empty unless this branch runs, and whether it runs depends only on whether
            // IxverixMaxNumber is empty.
            if ((string.IsNullOrEmpty(IxverixMaxNumber) ? 1 : 0) == IntConstants.Get(299204))
            {
                selHt = StringResources.GetString(4260052) + IxverixMaxNumber + StringResources.GetString(183790);
                schbh = StringResources.GetString(4260200) + IxverixMaxNumber + StringResources.GetString(214220);
            }
			// When index is null, ct2001 and strWhere stay empty, so the SQL is the two fixed
			// fragments plus selHt. schbh then never reaches the query, because it is only used
			// inside strWhere.
			if (index.HasValue)
            {
                ct2001 = StringResources.GetString(4266230);
                string[] strArray5 = new string[IntConstants.Get(299208)];
                strArray5[IntConstants.Get(299212)] = StringResources.GetString(4260361);
                // The value is index times a looked-up multiplier, rendered as decimal text. Index
                // 0 always yields "0", and index n yields n times the constant.
                int? nullable1 = new int?(index.Value * IntConstants.Get(299220));
                strArray5[IntConstants.Get(299216)] = nullable1.ToString();
                strArray5[IntConstants.Get(299224)] = StringResources.GetString(4260493);
                strArray5[IntConstants.Get(299228)] = schbh;
                strArray5[IntConstants.Get(299232)] = StringResources.GetString(4260769);
                // string.Concat joins elements by array position. The positions come from
                // IntConstants lookups, so the text order is set by those values, not by the order
                // of the assignments above.
                strWhere = string.Concat(strArray5);
            }
            string[] sqlParts = new string[IntConstants.Get(299236)];
            sqlParts[IntConstants.Get(299240)] = StringResources.GetString(4260925);
            sqlParts[IntConstants.Get(299244)] = ct2001;
            sqlParts[IntConstants.Get(299248)] = StringResources.GetString(4260940);
            sqlParts[IntConstants.Get(299252)] = selHt;
            sqlParts[IntConstants.Get(299256)] = strWhere;
            strSql = string.Concat(sqlParts);

            // Only one table of the returned DataSet, at a looked-up index, is handed back; any
            // other result sets are dropped.
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(299260)];
		}


		#endregion

		#region 获取产品条码表

		/// <summary>
		/// strWhere appears twice in sql4, so the same filter text constrains both parts of the
		/// query. When the prefix branch does not run, the raw value goes into both places, and a
		/// null concatenates as an empty string.
		/// </summary>
		public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(299264))
            {
                strWhere = StringResources.GetString(4277649) + strWhere;
            }
            string sql4 = StringResources.GetString(4277696) + strWhere + StringResources.GetString(4278446) + strWhere;
			return DtHelper.GetWebSQLHelper(DbName).Query(sql4).Tables[IntConstants.Get(299268)];
		}


		#endregion

		#region 获取客户表

		/// <summary>
		/// Both branches assign strWhere: one prefixes the caller text, the other discards it for
		/// fallback 6952723. Employee, stock and department lists use the same fallback.
		/// </summary>
		public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(299272))
            {
                strWhere = StringResources.GetString(4279282) + strWhere;
            }
            else
            {
                strWhere = StringResources.GetString(6952723);
            }
            string strSql = StringResources.GetString(6952758) + strWhere + StringResources.GetString(6956724);
			return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(299276)];
		}

		/// <summary>
		/// Here the filter goes into a placeholder of a format string rather than being appended.
		/// The DbContext is disposed when the using block ends, including when the query throws.
		/// </summary>
		public override DataTable GetBType_Credit(string DbName, string strWhere)
        {
            DataTable dataTable = new DataTable();
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(299280))
            {
                strWhere = StringResources.GetString(4279282) + strWhere;
            }
            else
            {
                strWhere = StringResources.GetString(4279337);
            }
            string strSql = string.Format(StringResources.GetString(6956763), strWhere);
            using (DbContext dbContext = DbConnectionProvider.Default.Create(DbName))
            {
                int? timeout = null;
                timeout = null;
                // The timeout and the two other optional arguments are passed as null. The command
                // type is cast from a looked-up constant.
                dataTable = DataTableQueryRunner.Query(dbContext, strSql, null, null, timeout, (CommandType)IntConstants.Get(299284));
            }
            return dataTable;
        }

        public DataTable GetBtype_CreditCYList(string DbName, string strWhere)
        {
            string sql4 = StringResources.GetString(6957127);
            return DtHelper.GetWebSQLHelper(DbName).Query(sql4).Tables[IntConstants.Get(299288)];
        }


		#endregion

		#region 员工表

		/// <summary>
		/// Uses the same prefix fragment 4284178 and fallback 6952723 as the stock and department
		/// lists, so a change to either resource affects all three.
		/// </summary>
		public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(299292))
            {
                strWhere = StringResources.GetString(4284178) + strWhere;
            }
            else
            {
                strWhere = StringResources.GetString(6952723);
            }
            string strSql = StringResources.GetString(6957226) + strWhere;
			return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(299296)];
		}


		#endregion

		#region 获取仓库

		public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(299300))
            {
                strWhere = StringResources.GetString(4284178) + strWhere;
            }
            else
            {
                strWhere = StringResources.GetString(6952723);
            }
            // Unlike the employee and department lists, a trailing fragment follows the filter, so
            // the filter sits in the middle of the statement.
            string strSql = StringResources.GetString(6958154) + strWhere + StringResources.GetString(4285849);
			return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(299304)];
		}


		#endregion

		#region 获取部门

		public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(299308))
            {
                strWhere = StringResources.GetString(4284178) + strWhere;
            }
            else
            {
                strWhere = StringResources.GetString(6952723);
            }
            string sql4 = StringResources.GetString(6958784) + strWhere;
			return DtHelper.GetWebSQLHelper(DbName).Query(sql4).Tables[IntConstants.Get(299312)];
		}


		#endregion

		#region 库存分布

		public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            string strSql = string.Empty;
            strSql = StringResources.GetString(4286532);
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(299316)];
        }


		#endregion

		#region 会员信息

		public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            // A null or empty filter is replaced by a default fragment. A non-empty filter is
            // appended unchanged, with no prefix fragment added.
            strWhere = string.IsNullOrEmpty(strWhere) ? StringResources.GetString(6959424) : strWhere;
            string strSql = StringResources.GetString(4288389) + strWhere;
			return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(299320)];
		}

		public DataTable GetBelrator_CommentCYList(string DbName, string strWhere)
        {
            string sql = StringResources.GetString(4289957);
            return DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(299324)];
        }


		#endregion

		#region 自定义库位

		/// <summary>
		/// Follows the same prefix-or-fallback shape as the other list methods, but with its own
		/// fragment pair, 4290203 and 4290250.
		/// </summary>
		public override DataTable GetCargoInfoCYList(string DbName, string strWhere)
        {
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(299328))
            {
                strWhere = StringResources.GetString(4290203) + strWhere;
            }
            else
            {
                strWhere = StringResources.GetString(4290250);
            }
            string strSql = StringResources.GetString(4290285) + strWhere;
			return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(299332)];
		}


		#endregion

		#region 获取单据业务类型信息

		public DataTable GetBillBusineTypeCYList(string DbName, string strWhere)
        {
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(299336))
            {
                strWhere = StringResources.GetString(4290957) + strWhere;
            }
            string sql4 = StringResources.GetString(4291000);
			return DtHelper.GetWebSQLHelper(DbName).Query(sql4).Tables[IntConstants.Get(299340)];
		}


		#endregion

		#region 获取品牌表

		/// <summary>
		/// There is no fallback branch here. When the prefix branch does not run, strWhere is
		/// appended exactly as received.
		/// </summary>
		public override DataTable GetBrandInfoCYList(string DbName, string strWhere)
        {
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(299344))
            {
                strWhere = StringResources.GetString(4291864) + strWhere;
            }
            string strSql = StringResources.GetString(4291911) + strWhere;
			return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(299348)];
		}

		#endregion
	}

}
