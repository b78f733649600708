/*
 * Hands a Billndex for a customer card, together with its database name, to the
 * DBUtility.PhoneInterface.Belrator_CusCard data layer and returns that layer's int result
 * unchanged.
 */
using System.Data.SqlClient;
using RALMEVEL.HashObject;
using Model.JsonClass;
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// Belrator_CusCard
	/// </summary>
	public class Belrator_CusCard : BaseInterfaceBLL
	{
		
		private readonly DBUtility.PhoneInterface.Belrator_CusCard dal=new DBUtility.PhoneInterface.Belrator_CusCard();
		public Belrator_CusCard()
		{}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public  int Add( string DbName ,Model.JsonClass.Billndex model)
		{
			return dal.Add(DbName,model);
		}
	}
}
