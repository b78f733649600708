using System.Data.SqlClient;
using RALMEVEL.HashObject;
using Model.JsonClass;
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// Belrator_BillIndex_list
	/// </summary>
	public partial class Belrator_BillIndex_List : BaseInterfaceBLL
	{

		/// <summary>
		/// The order-line data layer, kept apart from the order-header layer in Belrator_BillIndex.
		/// </summary>
		private readonly DBUtility.PhoneInterface.Belrator_BillIndex_List dal = new DBUtility.PhoneInterface.Belrator_BillIndex_List();
		public Belrator_BillIndex_List()
		{ }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DbName, string BillNumberID)
		{
			return dal.Exists(DbName, BillNumberID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string EDITIONNAME, string DbName, Model.Belrator_BillIndex_List model)
		{
			// Unlike the header Add, the edition name comes first here; keep this argument order
			// when calling.
			return dal.Add(EDITIONNAME, DbName, model);
		}

		/// <summary>
		/// 订单删除
		/// </summary>
		public bool Delete(string DbName, string BillNumberID)
		{
			// Deletes by BillNumberID only, so every line of that bill goes in one call.
			return dal.Delete(DbName, BillNumberID);
		}
	}
}
