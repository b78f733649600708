/*
 * Builds a filtered, paged query for promotion gift records. Each of seven optional string filters
 * may add a quote-escaped fragment to one shared text. That text goes into both a page query and a
 * count query, which run against the helper for DBName. The total is written to counts before the
 * page table is returned.
 */
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
	public partial class IxreDex_12_0 : BaseWEBEditionName
	{
		public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string saleitemid, string promoName, int pageSize, int page, ref int counts, string DBName)
		{
			string text = string.Empty;
			// Each test yields 1 for a null or empty argument and 0 otherwise. The fragment is
			// appended only when that value equals the constant looked up for it, and the same
			// pattern repeats for all seven filters.
			if ((string.IsNullOrEmpty(ptypeId) ? 1 : 0) == IntConstants.Get(210276))
			{
				text = text + SingleArgFormatter.Format(StringResources.GetString(771533), EscapeSqlText(ptypeId));
			}
			if ((string.IsNullOrEmpty(strDateLD) ? 1 : 0) == IntConstants.Get(210280))
			{
				text = text + SingleArgFormatter.Format(StringResources.GetString(820780), EscapeSqlText(strDateLD));
			}
			if ((string.IsNullOrEmpty(endDateLD) ? 1 : 0) == IntConstants.Get(210284))
			{
				text = text + SingleArgFormatter.Format(StringResources.GetString(820869), EscapeSqlText(endDateLD));
			}
			if ((string.IsNullOrEmpty(strDateCX) ? 1 : 0) == IntConstants.Get(210288))
			{
				text = text + SingleArgFormatter.Format(StringResources.GetString(771746), EscapeSqlText(strDateCX));
			}
			if ((string.IsNullOrEmpty(endDateCX) ? 1 : 0) == IntConstants.Get(210292))
			{
				text = text + SingleArgFormatter.Format(StringResources.GetString(771799), EscapeSqlText(endDateCX));
			}
			if ((string.IsNullOrEmpty(saleitemid) ? 1 : 0) == IntConstants.Get(210296))
			{
				text = text + SingleArgFormatter.Format(StringResources.GetString(820958), EscapeSqlText(saleitemid));
			}
			if ((string.IsNullOrEmpty(promoName) ? 1 : 0) == IntConstants.Get(210300))
			{
				text = text + SingleArgFormatter.Format(StringResources.GetString(821011), EscapeSqlText(promoName));
			}
			string arg = string.Format(StringResources.GetString(3415274), text, (object)page, (object)pageSize);
			string arg2 = string.Format(StringResources.GetString(830322), text);
			// The scalar is unboxed with a direct cast, so it must come back as a boxed int or an
			// InvalidCastException is thrown.
			counts = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(arg2);
			DataTable result = DtHelper.GetWebSQLHelper(DBName).Query(arg).Tables[IntConstants.Get(210304)];
			return result;
		}

		private static string EscapeSqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
