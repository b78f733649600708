using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.WEBEditionName
{
   internal partial class ElvaRex_3:BaseWEBEditionName
    {
        #region 保存促销单的单价规则(传入参数 单据号，价格)
        /// <summary>
        /// 保存促销单的单价规则(传入参数 单据号，价格)
        /// </summary>
        /// <param name="billNumberID">单据号</param>
        /// <param name="price">特价</param>
        /// <returns>受影响行数</returns>
        public int InsertPromotionPtype(string billNumberID, string ptypeid, string price, string DBName, string UnitID)
        {
            string[] paraNames = { "@RuleType", "@STime", "@BarCode", "@UnitID" };
            string[] paraVaules = { "2", "", ptypeid, UnitID };

            string sql = "select * from u_PriceRule where RuleType=@RuleType and STime=@STime and BarCode=@BarCode and UnitID=@UnitID";
            DataTable dt = GetDataTableBySql(RManagerHelper.CombinSql(ARPBilllQueryDAL.CreateARPSql(DBName, sql), paraNames), paraNames, paraVaules, "sdfasd");
            string lastEditTime = string.Empty;
            string createTime = string.Empty;
            if (Utility.ToInt(dt.Rows.Count) > 0)
            {
                lastEditTime = dt.Rows[0]["LastEditTime"].ToString();
                createTime = dt.Rows[0]["CreateTime"].ToString();
            }
            string[] paraNames1 = { "@BillNumber", "@RuleType", "@LPrice", "@HPrice", "@Price", "@BarCode", "@STime", "@ETime", "@SDate", "@EDate", "@CreateTime", "@LastEditTime" };
            string[] paraValues1 = { billNumberID, "2", price, "", "", ptypeid, "", "", DateTime.Now.ToShortDateString(), "", createTime, lastEditTime };
            string sql1 = "insert into u_PriceRule(BillNumber,RuleType,LPrice,HPrice,Price,BarCode,STime,ETime,SDate,EDate,CreateTime,LastEditTime) values(@BillNumber,@RuleType,@LPrice,@HPrice,@Price,@BarCode,@STime,@ETime,@SDate,@EDate,@CreateTime,@LastEditTime);";

            return Utility.ToInt(ARPBilllQueryDAL.UpdateData(ARPBilllQueryDAL.CreateARPSql(DBName, sql1), paraNames1, paraValues1));
        }
        #endregion

        #region 创建促销表单号
        /// <summary>
        /// 创建促销表单单号
        /// </summary>
        /// <returns></returns>
        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            string result = "";
            sql = _dalService.CreatePromoBtype();
            result = Utility.ToString(ARPBilllQueryDAL.ExecDataReader(_dalService.CreateARPSql(DBName, sql.ToString())));
            if (Utility.CompareStr(result, "成功"))
            {
                return true;
            }
            else
            {
                sql = TemplateSQL.GetTBCreateSql();
                sql.AppendLine(TemplateSQL.GetFormStatusCreateSql());
                sql.AppendLine(TemplateSQL.GetPrimmitySql());
                sql.AppendLine(TemplateSQL.GetSecornSql());
                sql.AppendLine(TemplateSQL.GetOtherDataSql());
                sql.AppendLine(TemplateSQL.GetIndexSql());
                sql.AppendLine(TemplateSQL.GetFields());
                sql.AppendLine(TemplateSQL.GetProccedr());
                sql.AppendLine(TemplateSQL.GetFunction());
                sql.AppendLine(TemplateSQL.GetGet_PriceList());
                int count = Utility.ToInt(ARPBilllQueryDAL.UpdateData(_dalService.CreateARPSql(DBName, sql.ToString()), null));
                return Utility.ToInt(count) != 0;
            }
        }
        #endregion

        #region 获取促销规则
        /// <summary>
        /// 获取促销规则
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="btypeid"></param>
        /// <param name="strDateLD"></param>
        /// <param name="endDateLD"></param>
        /// <param name="strDateCX"></param>
        /// <param name="endDateCX"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="counts"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoRule(string ptypeId, string btypeid, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string name, int pageSize, int page, ref int counts, string DBName)
        {
            string strWhere = string.Empty;
            if (Convert.ToInt32(Utility.IsNotEmpty(ptypeId)) == 1)
            {
                strWhere += string.Format(" and ptypeId = '{0}'", EscapeSql(ptypeId));
            }
            if (Convert.ToInt32(Utility.IsNotEmpty(strDateLD)) == 1)
            {
                strWhere += string.Format(" and STime = '{0}'", EscapeSql(strDateLD));
            }
            if (Convert.ToInt32(Utility.IsNotEmpty(endDateLD)) == 1)
            {
                strWhere += string.Format(" and ETime = '{0}'", EscapeSql(endDateLD));
            }
            if (Convert.ToInt32(Utility.IsNotEmpty(strDateCX)) == 1)
            {
                strWhere += string.Format(" and SDate = '{0}'", EscapeSql(strDateCX));
            }
            if (Convert.ToInt32(Utility.IsNotEmpty(endDateCX)) == 1)
            {
                strWhere += string.Format(" and EDate = '{0}'", EscapeSql(endDateCX));
            }
            if (Convert.ToInt32(Utility.IsNotEmpty(name)) == 1)
            {
                strWhere += string.Format(" and BillNumber like '{0}'", "%" + EscapeSql(name) + "%");
            }
            string sql = Utility.Format(_dalService.GetPromoRulePage(), strWhere, page + 1, pageSize + page);
            string sql2 = Utility.Format(_dalService.GetPromoRuleCount(), strWhere);
            counts = Utility.ToInt(ARPBilllQueryDAL.ExecDataReader(_dalService.CreateARPSql(DBName, sql2)));
            return ARPBilllQueryDAL.GetDataTableBySql(_dalService.CreateARPSql(DBName, sql));
        }
        #endregion

        #region 获取最大编码
        /// <summary>
        /// 获取最大编码
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            string sql = Utility.Format(_dalService.GetPromoBMaxcode(), EscapeSql(type));
            return ARPBilllQueryDAL.GetDataTableBySql(_dalService.CreateARPSql(DBName, sql));
        }
        #endregion

        #region 建立促销方案明细
        /// <summary>
        /// 建立促销方案明细
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            bool result = CreatePromoBtype(DBName);
            if (Convert.ToInt32(Utility.IsNotEmpty(btypeid)) == 1)
            {
                bool result1 = BuildPromoSql(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            string sql = Utility.Format(_dalService.BuildPromoTableNI(), (page + 1), (pagesize + page), EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID));
            string sql2 = Utility.Format(_dalService.BuildPromoTableNICount(), EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID));
            count = Utility.ToInt(ARPBilllQueryDAL.ExecDataReader(_dalService.CreateARPSql(DBName, sql2)));

            return ARPBilllQueryDAL.GetDataTableBySql(_dalService.CreateARPSql(DBName, sql));
        }
        #endregion

        /// <summary>
        /// 创建促销库存表、规则表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatPromoStock(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            string result = "";
            sql = _dalService.CreatPromoStock();
            result = Utility.ToString(ARPBilllQueryDAL.ExecDataReader(_dalService.CreateARPSql(DBName, sql.ToString())));
            if (Utility.CompareStr(result, "成功"))
            {
                return true;
            }
            else
            {
                sql = TemplateSQL.GetTbPromotionStockCreateSql();
                sql.AppendLine(TemplateSQL.GetFormStatusCreateSql());
                sql.AppendLine(TemplateSQL.GetPrimmitySql());
                sql.AppendLine(TemplateSQL.GetSecornSql());
                sql.AppendLine(TemplateSQL.GetOtherDataSql());
                sql.AppendLine(TemplateSQL.GetIndexSql());//添加索引
                sql.AppendLine(TemplateSQL.GetFields());
                sql.AppendLine(TemplateSQL.GetProccedr());
                sql.AppendLine(TemplateSQL.GetGet_PriceList());
                int count = Utility.ToInt(ARPBilllQueryDAL.UpdateData(_dalService.CreateARPSql(DBName, sql.ToString()), null));
                return Utility.ToInt(count) != 0;
            }
        }

        #region 建立促销方案明细
        /// <summary>
        /// 建立促销方案明细
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            bool result = CreatPromoStock(DBName);
            if (Convert.ToInt32(Utility.IsNotEmpty(btypeid)) == 1)
            {
                bool result1 = BuildPromoStockSql(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            string sql = Utility.Format(_dalService.BuildPromoStockTableNI(), (page + 1), (pagesize + page), EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID));
            string sql2 = Utility.Format(_dalService.BuildPromoStockTableNICount(), EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID));
            count = Utility.ToInt(ARPBilllQueryDAL.ExecDataReader(_dalService.CreateARPSql(DBName, sql2)));

            return ARPBilllQueryDAL.GetDataTableBySql(_dalService.CreateARPSql(DBName, sql));
        }
        #endregion

#if false // repeat of ElvaRex_3.SaleReportPriceList.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
