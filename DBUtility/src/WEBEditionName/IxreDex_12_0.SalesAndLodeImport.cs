/*
 * Runs sales, customer-line and import queries for this database edition, each against a context
 * built from the current connection string and the given database name. GetPtypeSaleData and
 * GetBtypeID_CodeAndName send caller values as Dapper parameters. LodeTemplateImportExcel writes
 * row values into a single SQL batch after doubling their single quotes, then reports the outcome
 * as a JSON string. GetRightInfoSelectList only routes by document type code to per-type sync list
 * methods of the same class.
 */
using Dapper;
using DBUtility;
using Holders;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using static Model.Web_Query;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web.Configuration;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// Builds one product sales page, its total count and a summary table from one batched
        /// query. Each optional filter adds fragments to text2 and text, and Unit picks text3. The
        /// three are then passed to the SQL template as format arguments 0, 1 and 2, in the order
        /// text2, text, text3.
        /// </summary>
        public override DataTable GetPtypeSaleData(GetPtypeSaleDataModel data, ref int Total, ref DataTable dtSum, string DBName)
        {
            string text = "";
            string text2 = "";
            string text3 = "";
            // flag is computed in two steps. When BtypeID is empty, the left side is a constant;
            // otherwise it is 1 if ProductID is empty and 0 if not. That value is then compared
            // with a second constant.
            bool flag = (string.IsNullOrEmpty(data.BtypeID) ? IntConstants.Get(215652) : (string.IsNullOrEmpty(data.ProductID) ? 1 : 0)) == IntConstants.Get(215648);
            if (flag)
            {
                // The argument array holds only null entries, so any placeholders in these
                // resource strings render as empty text.
                text2 += string.Format(StringResources.GetString(1232318), new object[IntConstants.Get(215656)]);
                text += string.Format(StringResources.GetString(1233500), new object[IntConstants.Get(215660)]);
            }
            bool flag9 = (string.IsNullOrEmpty(data.ProductName) ? 1 : 0) == IntConstants.Get(215664);
            if (flag9)
            {
                text2 += StringResources.GetString(1233648);
                text += StringResources.GetString(1233711);
            }
            bool flag10 = (string.IsNullOrEmpty(data.TEXT01) ? 1 : 0) == IntConstants.Get(215668);
            if (flag10)
            {
                text2 += StringResources.GetString(1233766);
                text += StringResources.GetString(1233819);
            }
            bool flag11 = (string.IsNullOrEmpty(data.TEXT02) ? 1 : 0) == IntConstants.Get(215672);
            if (flag11)
            {
                // When TEXT02 applies, the fragment depends on TEXT01's emptiness as well. The
                // else branch appends the same resource string to both clauses.
                bool flag12 = (string.IsNullOrEmpty(data.TEXT01) ? 1 : 0) == IntConstants.Get(215676);
                if (flag12)
                {
                    text2 += StringResources.GetString(1233868);
                    text += StringResources.GetString(1233921);
                }
                else
                {
                    text2 += StringResources.GetString(1233968);
                    text += StringResources.GetString(1233968);
                }
            }
            bool flag13 = (string.IsNullOrEmpty(data.TEXT03) ? 1 : 0) == IntConstants.Get(215680);
            if (flag13)
            {
                text += StringResources.GetString(1234031);
                text2 += StringResources.GetString(1234090);
            }
            // string.Equals compares ordinally and is case-sensitive, so a null or differently
            // cased Unit falls through to the else fragment.
            bool flag14 = string.Equals(data.Unit, StringResources.GetString(367197));
            if (flag14)
            {
                text3 += StringResources.GetString(3726910);
            }
            else
            {
                text3 += StringResources.GetString(1234190);
            }
            // Filter values go to the query as named Dapper parameters, so the text fragments only
            // refer to them by name. An empty DocType is replaced by a resource default. EndRow is
            // PageIndex × PageSize, so page 3 with 20 rows per page gives 60; StartRow is derived
            // from the same two values with constant offsets.
            object parameter = new
            {
                BtypeID = data.BtypeID,
                ProductID = data.ProductID,
                ProductName = data.ProductName,
                TEXT01 = data.TEXT01,
                TEXT02 = data.TEXT02,
                TEXT03 = data.TEXT03,
                DocType = string.IsNullOrEmpty(data.DocType) ? StringResources.GetString(151408) : data.DocType,
                StartRow = (data.PageIndex - IntConstants.Get(215684)) * data.PageSize + IntConstants.Get(215688),
                EndRow = data.PageIndex * data.PageSize
            };
            // The context is disposed in the finally block even when the query throws. The
            // DataTables it returns are disconnected, so they are still read after disposal.
            DbContext providerName = OperaDB.CreateEasyDB(OperaDB.ParsingConnectionString(OperaDB.CurrentConnectionString), DBName);
            string sql;
            DataTable[] array;
            try
            {
                sql = string.Format(StringResources.GetString(3726949), text2, text, text3);
                array = SqlMapperExtensions.ExecuteDataTables(providerName, sql, parameter, null, null, CommandType.Text);
            }
            finally
            {
                if (providerName != null)
                {
                    ((IDisposable)providerName).Dispose();
                }
            }
            // Total is converted from one cell of one result set, and dtSum and the returned rows
            // are taken from result sets chosen by constants. A batch with fewer result sets than
            // these indexes throws here.
            Total = Convert.ToInt32(array[IntConstants.Get(215696)].Rows[IntConstants.Get(215700)][IntConstants.Get(215704)]);
            dtSum = array[IntConstants.Get(215708)];
            return array[IntConstants.Get(215712)];
        }

        public override DataTable GetLineBtypeData(GetLineBtypeDataModel data, string DBName)
        {
            // Both values are bound as SqlParameters. The second wraps UserGUID between two copies
            // of the same resource string before binding.
            SqlParameter[] array = new SqlParameter[IntConstants.Get(215716)];
            array[IntConstants.Get(215720)] = new SqlParameter(StringResources.GetString(1245025), data.ProductTypeRight);
            array[IntConstants.Get(215724)] = new SqlParameter(StringResources.GetString(1245040), string.Concat(StringResources.GetString(139251), data.UserGUID, StringResources.GetString(139251)));
            string text = "";
            // Whether UserGUID is empty, compared with a constant, decides if an extra clause goes
            // into the query template.
            bool flag = (string.IsNullOrEmpty(data.UserGUID) ? 1 : 0) == IntConstants.Get(215728);
            if (flag)
            {
                text += StringResources.GetString(3737795);
            }
            string sql = string.Format(StringResources.GetString(3737856), text);
            return SqlMapperExtensions.ExecuteDataTable(OperaDB.CreateEasyDB(OperaDB.ParsingConnectionString(OperaDB.CurrentConnectionString), DBName), sql, array, CommandType.Text);
        }

        /// <summary>
        /// Imports template rows by building one SQL batch: a header, one formatted fragment per
        /// LodeResultList entry, and a closing part. The batch is executed once, and its results
        /// are turned into a JSON message.
        /// </summary>
        public override string LodeTemplateImportExcel(LodeTemplateImportExcelModel data, string DBName)
        {
            DbContext providerName = OperaDB.CreateEasyDB(OperaDB.ParsingConnectionString(OperaDB.CurrentConnectionString), DBName);
            string text;
            DataTable[] array;
            try
            {
                string text2 = string.Format(StringResources.GetString(1246651), new object[IntConstants.Get(215776)]);
                foreach (LodeResultModel current in data.LodeResultList)
                {
                    string text5 = text2;
                    string text6 = StringResources.GetString(1248779);
                    object[] array2 = new object[IntConstants.Get(215780)];
                    // Each field has its single quotes doubled before it is formatted into the
                    // text, so ab'c becomes ab''c and stays inside its SQL string literal.
                    array2[IntConstants.Get(215784)] = Convert.ToString(current.RelevanceIndex).Replace("'", "''");
                    array2[IntConstants.Get(215788)] = Convert.ToString(current.RelevanceType).Replace("'", "''");
                    array2[IntConstants.Get(215792)] = Convert.ToString(current.ClassCode).Replace("'", "''");
                    array2[IntConstants.Get(215796)] = Convert.ToString(current.BarCode).Replace("'", "''");
                    array2[IntConstants.Get(215800)] = Convert.ToString(current.TaskCode).Replace("'", "''");
                    text2 = text5 + string.Format(text6, array2);
                }
                string sql = text2 + string.Format(StringResources.GetString(3739463), new object[IntConstants.Get(215804)]);
                // No parameter object is passed, because every value is already in the text. A
                // nullable int constant goes along with CommandType.Text.
                array = SqlMapperExtensions.ExecuteDataTables(providerName, sql, null, null, new int?(IntConstants.Get(215808)), CommandType.Text);
                // One cell of a result set is compared with a constant threshold. Above it, values
                // of one column of another result set are joined with a separator into the
                // message; otherwise a fixed resource message is used with an empty second field.
                bool flag = (int)array[IntConstants.Get(215816)].Rows[IntConstants.Get(215820)][IntConstants.Get(215824)] > IntConstants.Get(215828);
                if (flag)
                {
                    text = JSONhelper.ToJsonForTable(ModelHandler<dynamic>.FillModel(IntConstants.Get(215832), StringResources.GetString(1256915), string.Join<object>(StringResources.GetString(18350), array[IntConstants.Get(215836)].AsEnumerable().Select((DataRow T) => T[StringResources.GetString(1450102)]).ToList<object>())));
                }
                else
                {
                    text = JSONhelper.ToJsonForTable(ModelHandler<dynamic>.FillModel(IntConstants.Get(215840), "", StringResources.GetString(1196282)));
                }
            }
            finally
            {
                if (providerName != null)
                {
                    ((IDisposable)providerName).Dispose();
                }
            }
            return text;
        }

        /// <summary>
        /// Returns one BtypeCode whose code contains UserCode anywhere and whose FullName matches
        /// exactly. Both values are bound as parameters, and the % wildcards are added inside the
        /// SQL.
        /// </summary>
        public override string GetBtypeID_CodeAndName(string UserCode, string FullName, string DBName)
        {
            DbContext providerName = OperaDB.CreateEasyDB(OperaDB.ParsingConnectionString(OperaDB.CurrentConnectionString), DBName);
            string result;
            try
            {
                object parameter = new
                {
                    UserCode = UserCode,
                    FullName = FullName
                };
                result = DapperExtensions.ExecuteSingle<string>(providerName, "", "SELECT BtypeCode FROM Jaldetro_D_Btype WHERE BtypeCode LIKE '%' + @UserCode + '%' AND FullName= @FullName ", parameter, null, null, CommandType.Text);
            }
            finally
            {
                if (providerName != null)
                {
                    ((IDisposable)providerName).Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Compares the exact document type code, ordinally, and calls the matching sync list
        /// method. Any other code, null included, returns an empty DataTable and leaves Total
        /// unchanged.
        /// </summary>
        public override DataTable GetRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            DataTable result;
            if (string.Equals(data.DocType, "800025"))
            {
                result = this.GetSyncList800025(data, ref Total, DBName);
            }
            else
            {
                if (string.Equals(data.DocType, "800110"))
                {
                    result = this.GetSyncList800110(data, ref Total, DBName);
                }
                else
                {
                    if (string.Equals(data.DocType, "900301"))
                    {
                        result = this.GetSyncList900301(data, ref Total, DBName);
                    }
                    else
                    {
                        if (string.Equals(data.DocType, "900302"))
                        {
                            result = this.GetSyncList900302(data, ref Total, DBName);
                        }
                        else
                        {
                            if (string.Equals(data.DocType, "5040"))
                            {
                                result = this.GetSyncList5040(data, ref Total, DBName);
                            }
                            else
                            {
                                if (string.Equals(data.DocType, "900303"))
                                {
                                    result = this.GetSyncList900303(data, ref Total, DBName);
                                }
                                else
                                {
                                    result = new DataTable();
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
