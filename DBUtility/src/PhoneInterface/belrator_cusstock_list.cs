using System.Data.SqlClient;
using DBUtility;//Please add references
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:belrator_cusstock_list
	/// </summary>
	public partial class belrator_cusstock_list
	{
		/// <summary>
		/// Empty constructor; the class holds no state.
		/// </summary>
		public belrator_cusstock_list()
		{}
	}
}
