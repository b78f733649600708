/*
 * Groups ERP lookups and updates for the phone interface. Each method opens a pooled helper by
 * database name. GetOrderCallBodyList joins order bodies to organizations and adds a department
 * limit, caller filter text and, for one login value, an employee filter. NewUserCode keeps
 * drawing numbers until the U_ form is absent from ItemDetail. The UpdateTag setters,
 * UpdateIsService and GetCheckPhoneBType each run a single statement. GetStockDetailReport first
 * reads a summed opening quantity into BeforeData and then returns the movement rows.
 */
using System.Data;
using Model;
using System.Data.SqlClient;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{

    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetOrderCallBodyList(GetOrderCallBodyList json)
        {
            DataTable Result = new DataTable();
            string where = "";
            var fparam1 = json.JsonParams.Params;
            var vwhere = JsonParamsCommon.GetMyDataLimitSql(json.JsonParams.LoginID, json.JsonParams.DbName);
            // limit sits right after the join and before where 1=1 in two of the three branches.
            var limit = FilterByDepartment(json.JsonParams.DbName, "Interid", "30352", "35534", "a.Emp=@C");
            var sql = @"SELECT a.InterID, a.BillDate, b.Name as SName,b.Contact, a.BillNO, a.ReceiveDate, a.StatusCode, a.StatusName, a.Explanation, a.FetchAddress
                        FROM Web_OrderBody AS a 
                        INNER JOIN t_Organization AS b ON a.SKey = b.FItemID";
            // LoginID is compared with fixed strings. OrderDeptQuery appends fparam1 straight
            // after the join with no where 1=1, so that text must carry its own clause keyword.
            // Any other LoginID also adds empWhere, which is filled only when LoginID is "2".
            if (json.JsonParams.LoginID == "OrderAllQuery")
            {
                where = sql + limit + " where 1=1 " + fparam1;
            }
            else if (json.JsonParams.LoginID == "OrderDeptQuery")
            {
                where = sql + fparam1;
            }
            else
            {
                string empWhere = "";
                if (json.JsonParams.LoginID == "2")
                {
                    empWhere = FilterByEmp(json.JsonParams.LoginID, json.JsonParams.DbName);
                }
                where = sql + limit + " where 1=1 " + fparam1 + empWhere;
            }
            // A new empty table is handed to GetDataTable together with the finished SQL.
            return DBHelperSQLNewERPFromPool(json.JsonParams.DbName).GetDataTable(where, Result);
        }

        /// <summary>
        /// 生成用户编码
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public string NewUserCode(string DbName)
        {
            string UserCode = "";
            string MawbCode = "";
            bool State = true;
            // The loop always draws at least one number. It repeats while ItemDetail has a Number
            // equal to U_ plus the candidate, and it ends only when NewSupplierNo yields one that
            // is unused.
            do
            {
                MawbCode = NewSupplierNo(DbName);
                UserCode = "U_" + MawbCode;
                string Sql = "select Count(1) from ItemDetail where Number=@Number";
                string[] var = new string[1] { UserCode };
                if (DBHelperSQLNewERPFromPool(DbName).GetScalarToInt(Sql, CreateParameter(var, "@Number")) > 0)
                {
                    State = false;
                }
                else
                {
                    State = true;
                }
            } while (State == false);
            // Returns the bare number; the U_ prefix was used only for the existence check.
            return MawbCode;
        }
        public void UpdatePtypeUpdateTag(string DbName, string typeid)
        {
            // int.Parse throws on a non-numeric typeid before any SQL runs, so only an integer
            // reaches the statement text.
            var sql = "UPDATE t_Item SET UpdateTag=1 WHERE FItemID=" + int.Parse(typeid);
            int x = DBHelperSQLNewERPFromPool(DbName).ExecuteSql(sql);

        }
        /// <summary>
        /// Same as UpdatePtypeUpdateTag, but on t_Organization.
        /// </summary>
        public void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
            var sql = "UPDATE t_Organization SET UpdateTag=1 WHERE FItemID=" + int.Parse(typeid);
            int x = DBHelperSQLNewERPFromPool(DbName).ExecuteSql(sql);

        }
        /// <summary>
        /// Only reads IsService for parid and returns it as text, updating nothing. It returns "0"
        /// when no row matches and an empty string for a NULL value.
        /// </summary>
        public string UpdateIsService(string DbName, string parid)
        {
            var result = "0";
            var sql = "select IsService from t_Item where FItemID=@FItemID";
            var dt = DBHelperSQLNewERPFromPool(DbName).Query(sql, new SqlParameter[] { new SqlParameter("@FItemID", parid) }).Tables[0];

            if (dt.Rows.Count > 0)
            {
                result = dt.Rows[0]["IsService"].ToString();
            }
            return result;
        }


        /// <summary>
        /// 核查供应商信息
        /// </summary>
        public override DataTable GetCheckPhoneBType(GetCheckPhoneBTypeObject back)
        {
            // Null becomes empty and single quotes are doubled before contact is inserted.
            var contact = (back.JsonParams.Contact ?? "").Replace("'", "''");
            // The seven parts alternate table names and contact and end with an empty string. They
            // are joined with no separators into the text passed to GetDataTable.
            var var = new string[7];
            var[0] = "t_Organization";
            var[1] = contact;
            var[2] = "t_Department";
            var[3] = contact;
            var[4] = "t_Employee";
            var[5] = contact;
            var[6] = "";
            string wherecase = string.Concat(var);

            return DBHelperSQLNewERPFromPool(back.JsonParams.DbName).GetDataTable(wherecase, new DataTable());
        }
        /// <summary>
        /// 得到商品库存流水的表格数据
        /// </summary>
        /// <param name="BeforeData">期初数据</param>
        /// <returns>库存流水</returns>
        public override DataTable GetStockDetailReport(GetStockDetailReportRootObject m, ref string BeforeData)
        {
            string sql = string.Empty;
            string Where = string.Empty;

            string BeforeDateSql = string.Empty;
            string DateSql = string.Empty;

            // Only StartDate feeds the date condition text.
            DateSql += GetDateWhere("a.Date", m.StartDate);
            // One parameter array is shared by both queries. Every value from @P3 to @P7 gets "
            // 00:00:00" appended, including the three filter values.
            SqlParameter[] parameters = {
                        CreateParameter("@P1", m.PType),
                        CreateParameter("@P2", m.CType),
                        CreateParameter("@P3",m.StartDate+" 00:00:00"),
                        CreateParameter("@P4",m.EndDate +" 00:00:00"),
                        CreateParameter("@P5",m.CargoWherepara+" 00:00:00"),
                        CreateParameter("@P6",m.CargoWheresql+" 00:00:00"),
                        CreateParameter("@P7",m.PWherepara+" 00:00:00")
                  };
            // SetDataLimit gets a fixed list of bill table names and the a.Emp column, and its
            // output closes the detail query's WHERE.
            BeforeDateSql += SetDataLimit(m.JsonParams.DbName, "'Sa_Sale','Sa_SaleInvoice','Sa_RetailInvoice','Sa_Retail','Sa_OutStock','PM_Surplus','PM_XpriceAdjust','PM_CostAdjust','PM_CostChange','Pm_Deposit','Pm_DiffPrice','ST_TransForm'", "a.Emp", m.JsonParams.LoginID);
            string mode = m.DateMode;
            // DateMode picks the source table for the detail query. Any unlisted value, null
            // included, falls back to Sa_OutStock.
            switch (mode)
            {
                case "Sa_Sale":
                    Where = " Sa_Sale AS a WHERE 1=1 ";
                    break;
                case "Sa_SaleInvoice":
                    Where = " Sa_SaleInvoice AS a WHERE 1=1 ";
                    break;
                case "PM_Surplus":
                    Where = " PM_Surplus AS a WHERE 1=1 ";
                    break;
                case "ST_TransForm":
                    Where = " ST_TransForm AS a WHERE 1=1 ";
                    break;
                default:
                    Where = " Sa_OutStock AS a WHERE 1=1 ";
                    break;
            }
            // Formatting with a one-element null array replaces {0} with an empty string, so the
            // table read is t_Inventory. The sum covers rows matching @P2 and @P1, and ISNULL
            // makes it 0 when none match.
            sql = string.Format(" SELECT ISNULL(SUM(CargoNum), 0) AS CargoNum FROM t_Inventory{0} AS a WHERE ItemID = @P2 AND a.CargoID=@P1", new object[1]);
            //期初数据汇总
            BeforeData = DBHelperSQLNewERPFromPool(m.JsonParams.DbName).Query(sql, parameters).Tables[0].Rows[0][0].ToString();
            // The detail query appends DateSql and BeforeDateSql after WHERE 1=1, so each must
            // start with a connective such as AND or be empty.
            sql = @"SELECT  a.InterID, a. Number ,a . CheckDate AS Date, a. Contact, CONVERT ( VARCHAR ( 8000) , a.Explanation )  Explanation, a. GUID
        FROM " + Where + DateSql + BeforeDateSql;
            return DBHelperSQLNewERPFromPool(m.JsonParams.DbName).Query(sql, parameters).Tables[0];
        }
    }


}
