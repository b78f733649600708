using System.Data.SqlClient;
using RALMEVEL.HashObject;
using Model.JsonClass;
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// belrator_cusstock_list
	/// </summary>
	public class belrator_cusstock_list:BaseInterfaceBLL
	{
		
		private readonly DBUtility.PhoneInterface.belrator_cusstock_list dal=new DBUtility.PhoneInterface.belrator_cusstock_list();
		public belrator_cusstock_list()
		{}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string DbName, BillList model)
		{
			// Adds one stock-report line; the header must come from belrator_cusstock.Add.
			return dal.Add(DbName, model);
		}
	}
}
