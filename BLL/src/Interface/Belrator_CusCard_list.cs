/*
 * Passes one BillList line for a customer card, with its database name, to
 * DBUtility.PhoneInterface.Belrator_CusCard_list and returns the data layer's int result
 * unchanged, catching nothing.
 */
using System.Data.SqlClient;
using RALMEVEL.HashObject;
using Model.JsonClass;
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// Belrator_CusCard_list
	/// </summary>
	public class Belrator_CusCard_list : BaseInterfaceBLL
	{
		
		private readonly DBUtility.PhoneInterface.Belrator_CusCard_list dal=new DBUtility.PhoneInterface.Belrator_CusCard_list();
		public Belrator_CusCard_list()
		{}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public  int Add(string DbName,Model.JsonClass.BillList model)
		{
			return dal.Add(DbName,model);
		}
	}
}
