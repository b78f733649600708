using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The plan insert of the web service's AddPlan. The row goes into the table that GetList reads
    /// (Plan), under the columns that the BLL reads those rows back into (Model.Plan's names).
    /// </summary>
    public partial class Plan
    {
        /// <summary>Adds one plan; the number of rows added.</summary>
        public int Add(string DbName, Model.Plan model)
        {
            string sql = "insert into [Plan] (CompanyOID,ModelID,PlanType,DeptNumberCode,PlanContent,EmpCodes,CreateTime,PlanColor,PlanHook,CreateUID,IsStop,IsShare)"
                + " values (@CompanyOID,@ModelID,@PlanType,@DeptNumberCode,@PlanContent,@EmpCodes,@CreateTime,@PlanColor,@PlanHook,@CreateUID,@IsStop,@IsShare)";
            SqlParameter[] parameters =
            {
                Text("@CompanyOID", model.CompanyOID),
                Text("@ModelID", model.ModelID),
                Text("@PlanType", model.PlanType),
                Text("@DeptNumberCode", model.DeptNumberCode),
                Text("@PlanContent", model.PlanContent),
                Text("@EmpCodes", model.EmpCodes),
                Text("@CreateTime", model.CreateTime),
                Text("@PlanColor", model.PlanColor),
                Text("@PlanHook", model.PlanHook),
                Text("@CreateUID", model.CreateUID),
                new SqlParameter("@IsStop", SqlDbType.Bit) { Value = model.IsStop },
                new SqlParameter("@IsShare", SqlDbType.Bit) { Value = model.IsShare },
            };
            return DbHelperSQL.ExecuteSql(Dao.GetConnectionString(DbName), sql, parameters);
        }

        private static SqlParameter Text(string name, string value)
        {
            return new SqlParameter(name, SqlDbType.NVarChar) { Value = (object)value ?? System.DBNull.Value };
        }
    }
}
