/*
 * Rebuilds a client's ordering-unit detail from a JSON list of units, and returns the data needed
 * to start registration. EditOrderingUnit turns the list into one UPDATE statement, runs it in its
 * own transaction on a connection it creates and disposes, and reports Status 0 or -1.
 * GetRegisterInitConfig reads the edition list and the unsigned process steps for the current
 * client. Both reply with a JSON object holding Status, Message and Value.
 */
using System.Data;
namespace EVTAVIA.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Http;
    using DBUtility;
    using System.Data.SqlClient;
    using static Model.WltKhtModel;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public partial class WltKhtWebController : BaseController
    {
        public string EditOrderingUnit(string UnitModel)
        {
            try
            {
                int result = -1;
                // An empty list makes list[0] throw below; the outer catch turns that into Status
                // -1.
                List<OrderingUnitModel> list = JsonConvert.DeserializeObject<List<OrderingUnitModel>>(UnitModel);
                string strdetail = string.Empty;
                SqlParameter[] parameters = new SqlParameter[] { 
                    new SqlParameter("@ClientInfoID", list[0].ClientInfoID)
                };
                // With one unit or none, strdetail stays empty and UnitDetail is set to ''. With
                // two or more, the text is an opening fragment for the '所有单元' row, then one
                // fragment per unit, then a closing fragment after the last unit.
                if (list.Count > 1)
                {
                    strdetail = string.Format(" + CONVERT(NVARCHAR(MAX),(select Top 1 UnitId,'&@#') from WltKh_WardRoomNumber where ClientInfoID=@ClientInfoID and BuildID=@BuildID and FloorName=@FloorName and UnitName='所有单元' and IsDel=0)");
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Single quotes in each unit name are doubled because the name is spliced
                        // into the SQL text. A null name becomes empty.
                        strdetail += " + CONVERT(NVARCHAR(MAX),(select Top 1 UnitId,'+'+'" + (list[i].UnitName ?? string.Empty).Replace("'", "''");
                        if (i == list.Count - 1)
                            strdetail += " + CONVERT(NVARCHAR(MAX),(select Top 1 UnitId,'#&' from WltKh_WardRoomNumber where ClientInfoID=@ClientInfoID and BuildID=@BuildID and FloorName=@FloorName and UnitName='所有单元' and IsDel=0))";
                    }
                }
                string sql = "update dbo.WltKh_OrderingUnit set UnitDetail = ''" + strdetail + " where ClientInfoID=@ClientInfoID";
                DbContext Baseconnection = DbContext.GetInstance(SQLKh.GetWebConfigConnectString(), CompayInfo);
                try
                {
                    Baseconnection.BeginTransaction();
                    // Status becomes 0 only if at least one row is updated. When zero rows change,
                    // the commit still runs and Status stays -1.
                    if (Baseconnection.Execute(sql.Trim(), new { list[0].ClientInfoID }, Baseconnection.Transaction) > 0)
                    {
                        result = 0;
                    }
                    Baseconnection.CommitTransaction();
                }
                catch
                {
                    // The rollback runs before the rethrow, so the outer catch reports a failure
                    // with nothing written.
                    if (Baseconnection.HasTransaction)
                        Baseconnection.RollbackTransaction();
                    throw;
                }
                finally
                {
                    if (Baseconnection != null)
                        Baseconnection.Dispose();
                }
                return JsonConvert.SerializeObject(new
                {
                    Status = result,
                    Message = "",
                    Value = ""
                });

            }
            catch (Exception ex)
            {
                return JsonConvert.SerializeObject(new
                {
                    Status = -1,
                    Message = ex.Message,
                    Value = "保存失败"
                });
            }
        }

        public string GetRegisterInitConfig()
        {
            List<GjpEdition> gjpEditionList = GetAllGjpEditionList(GetClientId());
            // Only steps whose IsSign is 0 or null are returned, in sort order. This method has no
            // catch, so a failure is thrown to the caller.
            DataTable dt = SqlHelperBase.ExecuteSelect(GetClientId().ToString(), CompanyDBUrl, "select * from WltKh_VolunteerProcess where (IsSign = 0 or IsSign is null) and ClientInfoId = @ClientInfoId order by sort");
            
            var result = new Dictionary<string, object>();
            result.Add("gjpEditionList", gjpEditionList);
            result.Add("dtProcess", dt);
            return JsonConvert.SerializeObject(new
            {
                Status = 0,
                Message = "",
                Value = result
            }); 

        }
    }
}
