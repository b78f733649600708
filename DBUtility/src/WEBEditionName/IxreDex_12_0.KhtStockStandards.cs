/*
 * Serves employee, customer and stock-configuration data from a database chosen by DBName. Every
 * method opens a DbContext from the server management connection string in a using block, so the
 * context is disposed whether the method returns or throws. The list methods run fixed SQL text.
 * The stock methods assemble SQL through DBCode_two.GetDBCode and pair a count query with a page
 * query built from the same row range and exception fragment.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using static Model.Web_Query;
using System.Data.SQLite;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>  获取职员列表
        /// </summary>
        public override DataTable GetEtypeList(string DBName)
        {
            using (DbContext db = DBHelper.getDBContext(CommonRepository.getServerManagementConnString(), DBName))
            {
                // Returns the trimmed codes of employees whose iStatus is 0, under the column name
                // ID. GetBillCreatorList runs identical text.
                string cmdText = string.Format(@"select rtrim(cEmpCode) as ID from EmpInfo where iStatus=0");
                return db.Query<DataTable>(cmdText, null, commandType: CommandType.Text);
            }
        }

        /// <summary>  查开票员列表
        /// </summary>
        public override DataTable GetBillCreatorList(string DBName)
        {
            using (DbContext db = DBHelper.getDBContext(CommonRepository.getServerManagementConnString(), DBName))
            {
                string cmdText = string.Format(@"select rtrim(cEmpCode) as ID from EmpInfo where iStatus=0");
                return db.Query<DataTable>(cmdText, null, commandType: CommandType.Text);
            }
        }

        /// <summary>  查往来外部单位列表
        /// </summary>
        public override DataTable GetBtypeListPar(string DBName)
        {
            using (DbContext db = DBHelper.getDBContext(CommonRepository.getServerManagementConnString(), DBName))
            {
                // Lists every customer code, trimmed, as ID, with no filter.
                string cmdText = string.Format(@"select rtrim(cCusCode) as ID from Customer");
                return db.Query<DataTable>(cmdText, null, commandType: CommandType.Text);
            }
        }

        /// <summary>  获取客户台账数据
        /// </summary>
        /// <param name="Total">总数量</param>
        public override DataTable GetKhtPtypeStockStandard(GetKhtPtypeStockStandardModel data, ref int Total, string DBName)
        {
            using (DbContext db = DBHelper.getDBContext(CommonRepository.getServerManagementConnString(), DBName))
            {
                // Page is the page size and PageIndex a one-based page number. The range runs from
                // (PageIndex - 1) * Page + 1 to PageIndex * Page, so Page 20 and PageIndex 3 give
                // rows 41 to 60.
                var parame = ReturnParamater(data, data.Page, (data.PageIndex - 1) * data.Page + 1, data.PageIndex * data.Page);
                string strException = "";
                // The extra fragment is added only when IsException is exactly 1; any other value
                // leaves it empty. Both queries below receive the same fragment.
                if (data.IsException == 1)
                {
                    strException = DBCode_two.GetDBCode(200414);
                }
                var strSql = DBCode_two.GetDBCode(200415, parame, strException);
                // data doubles as the parameter object, so its properties supply the named
                // parameters for both queries.
                Total = db.ExecuteSingle<int>(strSql, data, commandType: CommandType.Text);
                //数据集
                var _Data = DBCode_two.GetDBCode(1216794, parame, strException);
                return db.Query<DataTable>(_Data, data, commandType: CommandType.Text);
            }
        }
        /// <summary>  查看客户及产品的库存查看吧配置
        /// </summary>
        /// <param name="Total">总纪律</param>
        public override DataTable GetKhtStockSelectList(GetKhtStockSelectListModel data, ref int Total, string DBName)
        {
            using (DbContext db = DBHelper.getDBContext(CommonRepository.getServerManagementConnString(), DBName))
            {
                var fields = string.Empty;
                // An empty ptype becomes the SQL text of an empty quoted string, so the list
                // template never gets a blank in that slot.
                if (string.IsNullOrEmpty(data.ptype)) fields = "''";
                else fields = data.ptype;
                var parame = ReturnParamater(data, data.Page, (data.PageIndex - 1) * data.Page + 1, data.PageIndex * data.Page);
                string strException = "";
                // Unlike GetKhtPtypeStockStandard, both branches here supply a fragment.
                if (data.IsException == 1)
                {
                    strException = DBCode_two.GetDBCode(3878878);
                }
                else
                {
                    strException = DBCode_two.GetDBCode(1324419);
                }
                var strSql = DBCode_two.GetDBCode(216330, parame, strException);
                // This count query binds no parameters, while the list query below binds data's
                // properties.
                Total = db.ExecuteSingle<int>(strSql, null, commandType: CommandType.Text);
                //数据集
                var strSqlList = DBCode_two.GetDBCode(2645481, fields, DBCode_two.GetDBCode(228595), strException, data, Convert.ToInt32(data.Page), Convert.ToInt32((data.PageIndex - 1) * data.Page + 1), Convert.ToInt32(data.PageIndex * data.Page));
                return db.Query<DataTable>(strSqlList, data, commandType: CommandType.Text);
            }
        }
        /// <summary>  保存库存情况配置
        /// </summary>
        public override bool SaveStockSituationDataPtype(SaveStockSituationDataPtypeModel data, string DBName)
        {
            using (DbContext db = DBHelper.getDBContext(CommonRepository.getServerManagementConnString(), DBName))
            {
                // datetime is the only bound parameter, set to the local time at the call.
                var parame = new
                {
                    datetime = DateTime.Now
                };
                var cmdText = DBCode_two.GetDBCode(1288806, data.datacommon);
                int result;
                //产品
                if (data.Type == "0") result = db.Execute(cmdText, parame, commandType: CommandType.Text);
                //商品
                else if (data.Type == "1") result = db.Execute(cmdText, parame, commandType: CommandType.Text);
                else
                {
                    var cmdText2 = DBCode_two.GetDBCode(608477, DBCode_two.GetDBCode(657987, cmdText, DBCode_two.GetDBCode(167595)));
                    result = db.Execute(cmdText2, parame, commandType: CommandType.Text);
                }
                // Returns true when the execute reports any nonzero row count.
                return result != 0;
            }
        }
    }
}
