/*
 * Supplies ID/Name lookup lists, a bill report header table and a money-item SQL expression for a
 * client database. The lookup methods prefix a non-blank caller filter with AND and append it to a
 * fixed SELECT. They return the first table from OperateDataDAL.QueryBack, run on the connection
 * string picked by ClientCurrentInfo.LoginType and the database name. The bill report comes from
 * the stored procedure usp_GetBillReport through a DbContext.
 */
using Model.JsonClass;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3: BasePhoneInterface
    {
        /// <summary>
        /// strWhere is not used; every comment row is returned.
        /// </summary>
        public System.Data.DataTable GetBelrator_CommentCYList(string DbName, string strWhere)
        {
            string sql = "SELECT ObjID AS ID , Comment AS Name FROM dbo.Belrator_Comment";
            return OperateDataDAL.QueryBack(DBConnectionRepository.GetConnStr(ClientCurrentInfo.LoginType, DbName), sql).Tables[0];
        }

        public override DataTable GetCargoInfoCYList(string DbName, string strWhere)
        {
            // A blank filter becomes empty. TOP 200 caps the list, and only rows with Deny 0 and
            // DelMark 0 or null are kept.
            if (string.IsNullOrWhiteSpace(strWhere) == false)
            {
                strWhere = "AND " + strWhere;
            }
            else
            {
                strWhere = "";
            }
            string sql = @"SELECT TOP 200 id as ID , FullName AS Name  FROM CargoInfo Where  Deny = 0 AND (DelMark = 0 or DelMark is null)  " + strWhere;
            return OperateDataDAL.QueryBack(DBConnectionRepository.GetConnStr(ClientCurrentInfo.LoginType, DbName), sql).Tables[0];
        }
        public DataTable GetBillBusineTypeCYList(string DbName, string strWhere)
        {
            // Here a blank strWhere is appended unchanged rather than cleared. Null Hide and null
            // DelMark count as 0.
            if (string.IsNullOrWhiteSpace(strWhere) == false)
            {
                strWhere = "AND " + strWhere;
            }
            string sql = "SELECT id as ID ,Name AS Name FROM BillBusineType WHERE (DelMark = 0 or DelMark is null) AND ISNULL(Hide,0) = 0 " + strWhere;
            return OperateDataDAL.QueryBack(DBConnectionRepository.GetConnStr(ClientCurrentInfo.LoginType, DbName), sql).Tables[0];
        }
        public override DataTable GetBrandInfoCYList(string DbName, string strWhere)
        {
            if (string.IsNullOrWhiteSpace(strWhere) == false)
            {
                strWhere = "AND " + strWhere;
            }
            string sql = @"SELECT TOP 200 BrandInfo.id as ID,BrandInfo.Name AS Name FROM  BrandInfo WHERE  (BrandInfo.Deny = 0 OR BrandInfo.Deny is null) " + strWhere;
            return OperateDataDAL.QueryBack(DBConnectionRepository.GetConnStr(ClientCurrentInfo.LoginType, DbName), sql).Tables[0];
        }
        public override DataTable GetBillReportOfBillHead(GetBillReportOfBillHeadObject model)
        {
            var connsrr = DBConnectionRepository.GetConnStr(ClientCurrentInfo.LoginType, model.DbName);
            DataTable dt = new DataTable();
            DataTable[] ds = new DataTable[] { };
            #region 获取SP
            string cmdText = "usp_GetBillReport";

            object[] param = new[]
            {
                 new SqlParameter("@DBName", model.DbName),
                 new SqlParameter("@billType", model.BillType)
                };
            // The first result set becomes the header table; if there is none, the empty table
            // created above is returned.
            using (DbContext context = new DbContext(connsrr, model.DbName))
            {
                int? outint;
                ds = context.SqlQuery(cmdText, param, null, out outint, CommandType.StoredProcedure);
                if (ds.Count() > 0)
                {
                    dt = ds[0];
                }
            }
            #endregion
            // Remarks holds a nested DataTable. When the column is added here, only the first row
            // receives an empty table.
            if (dt.Columns.Contains("Remarks") == false)
            {
                DataColumn col = dt.Columns.Add("Remarks", typeof(DataTable));
                if (dt.Rows.Count > 0)
                {
                    dt.Rows[0]["Remarks"] = new DataTable();
                }
            }
            string[] remarksBillType = new string[] { BillEnum.TrialStartSO, BillEnum.TrialReturnSO, BillEnum.SaleSO, BillEnum.SaleChargeSO, BillEnum.SaleFCRO };
            // For these five sale and trial bill types, the second result set replaces the first
            // row's Remarks, but only when both tables have rows.
            if (remarksBillType.Contains(model.BillType))
            {
                if (dt.Rows.Count > 0 && ds.Length > 1 && ds[1].Rows.Count > 0)
                {
                    dt.Rows[0]["Remarks"] = ds[1];
                }
            }
            return dt;
        }
        public string GetSaleItemIDAndName(string billType, string DBName)
        {
            string Balances = "";
            // Picks the ID column: PlanSO uses SuppID, PlanRO uses CustID, SaleDO keeps the
            // default cDeptID, and any other type uses cSOCode.
            string column = BillCode.cDeptID;//单据拿哪个部门ID
            if (WhetherEqualBillType(billType, BillEnum.SaleDO))
            {
                column = BillCode.cDeptID;
            }
            else if (WhetherEqualBillType(billType, BillEnum.PlanSO))
            {
                column = BillCode.SuppID;
            }
            else if (WhetherEqualBillType(billType, BillEnum.PlanRO))
            {
                column = BillCode.CustID;
            }
            else
            {
                column = BillCode.cSOCode;
            }

            // Single quotes are doubled. A null billType concatenates as empty, so it matches
            // BillType=''.
            string safeBillType = billType == null ? null : billType.Replace("'", "''");
            string sql = "SELECT cSOCode,[ParamaterDesc] FROM BillParameter WHERE BillType='" + safeBillType + "'";
            DataTable init = OperateDataDAL.QueryBack(DBConnectionRepository.GetConnStr(ClientCurrentInfo.LoginType, DBName), sql).Tables[0];
            // ParamaterDesc is used only when it is non-empty and not the text NULL in any letter
            // case; it is spliced in as a table name. Otherwise an empty string is returned. For
            // table T and column C, the first piece reads ISNULL((SELECT cMoneyItemID FROM T WHERE
            // ID=C),'').
            if (init.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(init.Rows[0]["ParamaterDesc"].ToString()) == false)
                {
                    if (init.Rows[0]["ParamaterDesc"].ToString().ToUpper() != "NULL")
                    {
                        object value = init.Rows[0]["ParamaterDesc"];
                        string tableName = value == null ? null : value.ToString();
                        Balances = string.Concat(new string[] { Balances, "ISNULL((SELECT cMoneyItemID FROM ", tableName, " WHERE ID=", column, "),'')" });
                        Balances = string.Concat(new string[] { Balances, " + '-'+", tableName, " WHERE ID=", column, "),'')" });
                    }
                }
            }
            return Balances;
        }

    }
}
