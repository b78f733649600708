namespace EVTAVIA.Controllers
{
	using System.Web.Mvc;
	using Singletons;
	/// <summary>
	/// 控制器
	/// </summary>
	public partial class RALMEVELManageController : BaseController
	{

		/// <summary>
		/// 导出账单
		/// </summary>
		public string ExportPayAccountData1(string Business_ID, string Date, string TradeBillID, string Pay_Type, string Status, string BusinessName, string TypeName, string StatusName)
		{
			// Passes all eight filter and label arguments, in the same order, to the older export
			// method, which builds the bill export as a file result.
			FileResult file = ExportPayAccountData_old(Business_ID, Date, TradeBillID, Pay_Type, Status,BusinessName, TypeName, StatusName);
			// Returns the message text looked up by this fixed key in the string resources; the
			// export result above does not change which message is returned.
			return StringResources.GetErrorMessage(781609);
		}
	}
}
