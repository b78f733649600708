/*
 * Runs the phone interface's dispatch-team user lookup against the database named by the model's
 * DBName and RGID, and wraps the outcome in a HashObject success or failure result.
 */
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// GetDispatchTeamUserDAL
	/// </summary>
	public class GetDispatchTeamUserDAL
	{
		public GetDispatchTeamUserDAL()
		{
		}

		public HashObject GetDispatchTeamUserInfo(DispatchTeamUser model)
		{
			//获取连接
			BasePhoneInterface PhoneInterface = BasePhoneInterface.GetInstance(new DBUtility.Users.User(model.DBName) { RGID = model.RGID }.Connection.ConnectionString());
			// Only the lookup sits inside this try; building the connection above runs outside it.
			try
			{
				// The user list is passed as the payload of the standard success result.
				return HashObject.Method.SupplyMethodSuccess(FrameConst.ReturnSign_NormalOut, ERPV3ReturnHint.DB_00001, "", "", PhoneInterface.GetDispatchTeamUserInfo(model));
			}
			catch (System.Exception Ex)
			{
				ExceptionManage.Publish(Ex);
				// Any lookup exception is published first, then a failure result with a null
				// payload is returned.
				return HashObject.Method.SupplyMethodFailed(FrameConst.ReturnSign_NormalOut, ERPV3ReturnHint.DB_00002, "", ERPV3ReturnHint.DB_00001, null);
			}

		}


	}
}
