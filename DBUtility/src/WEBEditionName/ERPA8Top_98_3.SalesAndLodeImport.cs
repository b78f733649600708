/*
 * Provides sales-side data access: a filtered, paged product sale query, a line lookup by product
 * and unit, a bulk template import, a code-and-name lookup and a dispatcher for right-info lists.
 * The query methods build their WHERE and SELECT text from resource fragments, adding one fragment
 * for each non-empty input. The filter values themselves travel as Dapper or SqlParameter
 * parameters. The import instead splices quote-doubled values through SqlText. Multi-table results
 * are read by position, so the table order of each resource script is part of the contract.
 */
using Dapper;
using Holders;
using static Model.Web_Query;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the page rows. Total is filled from the second result table and dtSum from the
        /// third.
        /// </summary>
        public override DataTable GetPtypeSaleData(GetPtypeSaleDataModel data, ref int Total, ref DataTable dtSum, string DBName)
        {
            string Select = "";
            string Where = "";
            string GroupBy = "";
            // The date filter is added only when both dates are present. A single date adds
            // nothing, although both dates are still passed as parameters.
            if (!string.IsNullOrEmpty(data.BeginDate) && !string.IsNullOrEmpty(data.EndDate))
            {
                Where += SqlHelper.GetPublicSQL(StringResources.GetString(1232318));
                Select += SqlHelper.GetPublicSQL(StringResources.GetString(1233500));
            }
            if (!string.IsNullOrEmpty(data.BType))
            {
                Where += StringResources.GetString(1233648);
                Select += StringResources.GetString(1233711);
            }
            if (!string.IsNullOrEmpty(data.EType))
            {
                Where += StringResources.GetString(1233766);
                Select += StringResources.GetString(1233819);
            }
            if (!string.IsNullOrEmpty(data.PType))
            {
                // When EType is set, the PType filter uses different fragments. Without EType, the
                // same resource string is appended to both Where and Select.
                if (!string.IsNullOrEmpty(data.EType))
                {
                    Where += StringResources.GetString(1233868);
                    Select += StringResources.GetString(1233921);
                }
                else
                {
                    Where += StringResources.GetString(1233968);
                    Select += StringResources.GetString(1233968);
                }
            }
            if (!string.IsNullOrEmpty(data.KType))
            {
                Select += StringResources.GetString(1234031);
                Where += StringResources.GetString(1234090);
            }
            // GroupType is compared with a resource string. A match picks one grouping fragment,
            // and any other value, including null, picks the other.
            if (data.GroupType == StringResources.GetString(367197))
            {
                GroupBy += StringResources.GetString(1234153);
            }
            else
            {
                GroupBy += StringResources.GetString(1234190);
            }

            // For PageIndex 3 and PageSize 20, StartRow is 41 and EndRow is 60, so PageIndex
            // counts from 1. An empty Sort falls back to a resource default.
            object param = new
            {
                BeginDate = data.BeginDate,
                EndDate = data.EndDate,
                BType = data.BType,
                EType = data.EType,
                PType = data.PType,
                KType = data.KType,
                Sort = string.IsNullOrEmpty(data.Sort) ? StringResources.GetString(151408) : data.Sort,
                StartRow = (data.PageIndex - 1) * data.PageSize + 1,
                EndRow = data.PageIndex * data.PageSize
            };
            using (var db = DapperHelperFactory.GetDbContext(DBName))
            {
                // The resource statement is a format string whose slots 0, 1 and 2 receive Where,
                // Select and GroupBy in that order.
                string sql = string.Format(StringResources.GetString(1234231), Where, Select, GroupBy);
                var DataTables = db.ExecuteReturnMultipleTable(sql, param, CommandType: CommandType.Text);
                // Table 1 must have at least one row, and its first cell is converted to the
                // total. Fewer than three tables throws.
                Total = Convert.ToInt32(DataTables[1].Rows[0][0]);
                dtSum = DataTables[2];
                return DataTables[0];
            }
        }

        public override DataTable GetLineBtypeData(GetLineBtypeDataModel data, string DBName)
        {
            SqlParameter[] _P = new SqlParameter[2];
            _P[0] = new SqlParameter("@PType", data.PType);
            // @Pcolor wraps Unit on both sides with the same resource string even when Unit is
            // empty. The Where fragment that uses it is added only for a non-empty Unit.
            _P[1] = new SqlParameter("@Pcolor", StringResources.GetString(139251) + data.Unit + StringResources.GetString(139251));
            SqlParameter[] S = _P;
            string Where = "";
            if (!string.IsNullOrEmpty(data.Unit))
            {
                Where += StringResources.GetString(1245055);
            }
            string sql = SqlHelper.GetPublicSQL("ERPA8Top_98_3_P_Ptype_LineBtype", Where);
            return Reserialization(SqlHelper.GetDataTableDB(sql, IntConstants.Get(76228), S));
        }

        /// <summary>
        /// Builds one batch: a leading script, then one fragment per list item with five
        /// quote-doubled values, then the common closing script. The whole batch runs in a single
        /// call.
        /// </summary>
        public override string LodeTemplateImportExcel(LodeTemplateImportExcelModel data, string DBName)
        {
            using (var db = DapperHelperFactory.GetDbContext(DBName))
            {
                string sql = SqlHelper.GetPublicSQL(StringResources.GetString(1246651));
                // An empty list still runs the leading and closing scripts with nothing in
                // between.
                foreach (var item in data.list)
                {
                    sql += SqlHelper.GetPublicSQL(StringResources.GetString(1248779), SqlText(item.PreID), SqlText(item.PgroupName), SqlText(item.PTypeID), SqlText(item.PTypeName), SqlText(item.Standard));
                }
                sql += SqlHelper.GetPublicSQL("LodePtypeInfo_Common");
                var Tb = db.ExecuteReturnMultipleTable(sql, null, null, 1500, CommandType.Text);
                // The second table's first cell must unbox to int. A positive value returns the
                // first table's UserID values joined by a resource separator; zero or less returns
                // code 202.
                if ((int)Tb[1].Rows[0][0] > 0)
                {
                    return ErpViewDll.Web_JavaScriptSerializer.JavaScriptSerializerSingle.Serif(HandleMsg.GetReturnRet<Object>(IntConstants.Get(76328), StringResources.GetString(1256915), string.Join(StringResources.GetString(18350), Tb[0].AsEnumerable().Select(a => a.Field<object>("UserID")).ToList())));
                }
                else
                {
                    return ErpViewDll.Web_JavaScriptSerializer.JavaScriptSerializerSingle.Serif(HandleMsg.GetReturnRet<Object>(202, "", StringResources.GetString(1196282)));
                }
            }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string. A missing value therefore becomes an
        /// empty SQL literal rather than NULL.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public override string GetBtypeID_CodeAndName(string UserCode, string FullName, string DBName)
        {
            using (var db = DapperHelperFactory.GetDbContext(DBName))
            {
                object param = new
                {
                    UserCode = UserCode,
                    FullName = FullName
                };
                string Sql = StringResources.GetString(1256924);
                // Returns the single string the resource query yields for the given code and full
                // name. Both values are passed as parameters.
                return db.ExecuteSingle<string>("", Sql, param, CommandType: CommandType.Text);
            }
        }

        public override DataTable GetRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // RightType is matched case-sensitively against fixed codes, and a null RightType
            // throws. An unknown code returns an empty table and leaves Total unchanged.
            if (data.RightType.Equals("SXM"))
            {
                return GetRightInfoSelectList_SXM(data, ref Total, DBName);
            }
            else if (data.RightType.Equals("PIN"))
            {
                return GetRightInfoSelectList_PIN(data, ref Total, DBName);
            }
            else if (data.RightType.Equals("BYM"))
            {
                return GetRightInfoSelectList_BYM(data, ref Total, DBName);
            }
            else if (data.RightType.Equals("BCAT"))
            {
                return GetRightInfoSelectList_BCAT(data, ref Total, DBName);
            }
            else if (data.RightType.Equals("BCOD"))
            {
                return GetRightInfoSelectList_BCOD(data, ref Total, DBName);
            }
            else if (data.RightType.Equals("EMP"))
            {
                return GetRightInfoSelectList_EMP(data, ref Total, DBName);
            }
            else if (data.RightType.Equals("DET"))
            {
                return GetRightInfoSelectList_DET(data, ref Total, DBName);
            }
            return new DataTable();
        }
    }
}
