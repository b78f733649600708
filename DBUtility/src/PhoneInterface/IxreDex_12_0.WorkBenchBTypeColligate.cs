/*
 * Builds the summary dictionary for the B-type workbench request. It first looks up an
 * authorization value for m.userId, then loads the workbench data for m.queryDate and filters it
 * with that value through DataSetTool.SelectDataRow. Next it copies selected columns of the first
 * row of the first table into the dictionary as strings. Finally it stores the whole first table
 * under one more key.
 */
using System.Collections.Generic;
using System.Text;
using DBUtility;
using Model.JsonClass;
using System.Data;
using System.Data.SqlClient;
using DBUtility.PhoneInterface;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        // 获取B型工作奖励汇总数据接口
        // 所需参数：
        // m.queryDate
        public override Dictionary<string, object> GetWorkBenchBTypeColligateData(GetWorkBenchBTypeColligateDataObject m)
        {
            // This empty DataSet is replaced by the SelectDataRow result before it is ever read.
            DataSet workBenchDataSet = new DataSet();
            Dictionary<string, object> rows = new Dictionary<string, object>();

            #region 工作台数据

            // 权限人组(此权限人有查看其它用户数据的权限)
            string authorizationCode = string.Empty;
            // The returned authorization value is passed below as the filter argument of
            // SelectDataRow, so it decides which rows reach the result.
            authorizationCode = SqlMD5Util.GetUserAuthData(StringResources.GetString(8578974), m.userId);

            // 获取可查看的登陆人数据
            workBenchDataSet = DataSetTool.SelectDataRow(new WorkBenchDataDal().ListSelectTheData(m.queryDate),
            authorizationCode.ToString());

            #endregion

            // 工作台数据
            Dictionary<string, object> wbData = rows;
            // wbData and rows are the same dictionary, so this key is also returned. When
            // Tables[0] has no rows, each copied value is an empty string.
            wbData["CountAccountingUnits"] = workBenchDataSet.Tables[0].Rows.Count > 0
                ? workBenchDataSet.Tables[0].Rows[0]["CountAccountingUnits"].ToString()
                : ""; // 核算单元

            // Each resource-supplied name serves as both the dictionary key and the column name.
            // If Tables[0] lacks that column, indexing the row throws.
            rows[StringResources.GetString(5002421)] = workBenchDataSet.Tables[0].Rows.Count > 0
                ? workBenchDataSet.Tables[0].Rows[0][StringResources.GetString(5002421)].ToString()
                : "";

            rows["StandarJisuanDate"] = workBenchDataSet.Tables[0].Rows.Count > 0
                ? workBenchDataSet.Tables[0].Rows[0]["StandarJisuanDate"].ToString()
                : "";

            rows[StringResources.GetString(5002471)] = workBenchDataSet.Tables[0].Rows.Count > 0
                ? workBenchDataSet.Tables[0].Rows[0][StringResources.GetString(5002471)].ToString()
                : "";

            rows[StringResources.GetString(4596872)] = workBenchDataSet.Tables[0].Rows.Count > 0
                ? workBenchDataSet.Tables[0].Rows[0][StringResources.GetString(4596872)].ToString()
                : "";

            rows[StringResources.GetString(5002496)] = workBenchDataSet.Tables[0].Rows.Count > 0
                ? workBenchDataSet.Tables[0].Rows[0][StringResources.GetString(5002496)].ToString()
                : "";

            rows[StringResources.GetString(5002511)] = workBenchDataSet.Tables[0].Rows.Count > 0
                ? workBenchDataSet.Tables[0].Rows[0][StringResources.GetString(5002511)].ToString()
                : "";

            rows[StringResources.GetString(5002524)] = workBenchDataSet.Tables[0].Rows.Count > 0
                ? workBenchDataSet.Tables[0].Rows[0][StringResources.GetString(5002524)].ToString()
                : "";

            rows[StringResources.GetString(5002547)] = workBenchDataSet.Tables[0].Rows.Count > 0
                ? workBenchDataSet.Tables[0].Rows[0][StringResources.GetString(5002547)].ToString()
                : "";

            // This entry holds the DataTable itself, with all its rows, rather than a string.
            rows[StringResources.GetString(5002564)] = workBenchDataSet.Tables[0];

            return rows;
        }
    }
}
