using System;
using System.Data;
using System.Text;
using Model;
using Model.JsonClass;
using DBUtility;
using Holders;
using System.Web.Security;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    ///  12.0
    /// </summary>
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        // <summary>
        // 应收款项列表
        // </summary>
        // <param name="model"></param>
        // <param name="beforedata">期初余额</param>
        // <returns></returns>
        public override DataTable GetReceivableList(GetReceivableListReportRootObject model, ref decimal beforedata)
        {
            DataTable groubdt = new DataTable();
            DataTable dt = this.GetBeforeData(model.DbName, model.endtime, model.starttime);
            var rows = dt.Rows;
            if (rows.Count > IntConstants.Get(322428))
            {
                string flagText = ObjectTextFormatter.Format(rows[IntConstants.Get(322432)][IntConstants.Get(322436)]);
                if (flagText == "")
                {
                    string balanceText = ObjectTextFormatter.Format(rows[IntConstants.Get(322440)][IntConstants.Get(322444)]);
                    beforedata = decimal.Parse(balanceText);
                }
            }
            string sqlFormat = StringResources.GetString(1417561) + beforedata.ToString() + StringResources.GetString(8158107);
            string sqlStr = string.Format(sqlFormat, EscapeSqlLiteral(model.starttime), EscapeSqlLiteral(model.BTypeId), EscapeSqlLiteral(model.endtime));
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DbName), sqlStr, groubdt);
        }
        // <summary>
        // 获取应付款表
        // </summary>
        // <param name="model"></param>
        // <param name="beforedata">期初余额</param>
        // <returns></returns>
        public override DataTable GetPayableList(GetReceivableListReportRootObject model, ref decimal beforedata)
        {
            DataTable groubdt = new DataTable();
            decimal iscomputebl = 0;
            iscomputebl = 0m;
            DataTable befordt = this.GetBeforeData(model.DbName, model.endtime);
            DataTable dt = this.GetBeforeData(model.DbName, model.endtime, model.starttime);
            var rows = dt.Rows;
            string flagText = rows.Count > IntConstants.Get(322448) ? ObjectTextFormatter.Format(rows[IntConstants.Get(322448)][IntConstants.Get(322452)]) : null;
            if (flagText == "")
            {
                string balanceText = ObjectTextFormatter.Format(rows[IntConstants.Get(322456)][IntConstants.Get(322460)]);
                iscomputebl = decimal.Parse(balanceText);
            }

            beforedata = iscomputebl;
            string sqlFormat = StringResources.GetString(1417561) + beforedata.ToString() + StringResources.GetString(8164855);
            string sqlStr = string.Format(sqlFormat, EscapeSqlLiteral(model.starttime), EscapeSqlLiteral(model.BTypeId), EscapeSqlLiteral(model.endtime));
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DbName), sqlStr, groubdt);
        }
        // <summary>
        // 获取销项发票数据
        // </summary>
        // <param name="ename"></param>
        // <param name="edate"></param>
        // <returns></returns>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            ename = EscapeSqlLiteral(ename);
            edate = EscapeSqlLiteral(edate);
            DataTable groubdt = new DataTable();

            string sqlStr = string.Empty;
            string beforeWhere = string.Empty;
            string afterWhere = string.Empty;
            if (!(ename.Trim() == ""))
            {
                beforeWhere = StringResources.GetString(4536271) + ename + StringResources.GetString(30185);
                afterWhere = StringResources.GetString(4536304) + ename + StringResources.GetString(28787);
            }
            string[] sqlParts = new string[IntConstants.Get(322464)];
            sqlParts[IntConstants.Get(322468)] = StringResources.GetString(8171413);
            sqlParts[IntConstants.Get(322472)] = edate;
            sqlParts[IntConstants.Get(322476)] = StringResources.GetString(28787);
            sqlParts[IntConstants.Get(322480)] = beforeWhere;
            sqlParts[IntConstants.Get(322484)] = StringResources.GetString(8172049);
            sqlParts[IntConstants.Get(322488)] = edate;
            sqlParts[IntConstants.Get(322492)] = StringResources.GetString(28787);
            sqlParts[IntConstants.Get(322496)] = afterWhere;
            sqlParts[IntConstants.Get(322500)] = StringResources.GetString(8172345);
            sqlStr = string.Concat(sqlParts);

            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(sqlStr), groubdt);
        }

        // <summary>
        // 获取未开发票数据
        // </summary>
        // <param name="ename"></param>
        // <param name="edate"></param>
        // <returns></returns>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            ename = EscapeSqlLiteral(ename);
            edate = EscapeSqlLiteral(edate);
            DataTable groubdt = new DataTable();
            string sqlStr = string.Empty;

            string beforeWhere = string.Empty;
            string afterWhere = string.Empty;

            string[] sqlStrTempParts = new string[IntConstants.Get(322504)];
            sqlStrTempParts[IntConstants.Get(322508)] = StringResources.GetString(4537809);
            sqlStrTempParts[IntConstants.Get(322512)] = edate;
            sqlStrTempParts[IntConstants.Get(322516)] = StringResources.GetString(8172811);
            sqlStrTempParts[IntConstants.Get(322520)] = ename;
            sqlStrTempParts[IntConstants.Get(322524)] = StringResources.GetString(8172852);
            string sqlStrTemp = string.Concat(sqlStrTempParts);

            if (!(ename.Trim() == ""))
            {
                beforeWhere = StringResources.GetString(4537735) + ename + StringResources.GetString(28787);
                afterWhere = StringResources.GetString(4536304) + ename + StringResources.GetString(28787);
            }

            DataTable dtTemp = new DataTable();
            dtTemp = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(sqlStrTemp), dtTemp);

            var rows = dtTemp.Rows;
            if (rows.Count > IntConstants.Get(322528))
            {
                string flagText = ObjectTextFormatter.Format(rows[IntConstants.Get(322532)][IntConstants.Get(322536)]);
                if (flagText == "")
                {
                    string[] strarrForUniversalSaleWithSplit = new string[IntConstants.Get(322540)];
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322544)] = StringResources.GetString(8172889);
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322548)] = beforeWhere;
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322552)] = StringResources.GetString(4539211);
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322556)] = edate;
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322560)] = StringResources.GetString(4538479);
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322564)] = edate;
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322568)] = StringResources.GetString(30185);
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322572)] = afterWhere;
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322576)] = StringResources.GetString(8173365);
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322580)] = edate;
                    strarrForUniversalSaleWithSplit[IntConstants.Get(322584)] = StringResources.GetString(8173743);
                    sqlStr = string.Concat(strarrForUniversalSaleWithSplit);
                }
                else
                {
                    string[] fallbackParts = new string[IntConstants.Get(322588)];
                    fallbackParts[IntConstants.Get(322592)] = StringResources.GetString(8172889);
                    fallbackParts[IntConstants.Get(322596)] = beforeWhere;
                    fallbackParts[IntConstants.Get(322600)] = StringResources.GetString(4539211);
                    fallbackParts[IntConstants.Get(322604)] = edate;
                    fallbackParts[IntConstants.Get(322608)] = StringResources.GetString(8173909);
                    sqlStr = string.Concat(fallbackParts);
                }
            }
            else
            {
                string[] defaultParts = new string[IntConstants.Get(322612)];
                defaultParts[IntConstants.Get(322616)] = StringResources.GetString(8174247);
                defaultParts[IntConstants.Get(322620)] = beforeWhere;
                defaultParts[IntConstants.Get(322624)] = StringResources.GetString(4539211);
                defaultParts[IntConstants.Get(322628)] = edate;
                defaultParts[IntConstants.Get(322632)] = StringResources.GetString(8174723);
                sqlStr = string.Concat(defaultParts);
            }

            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(sqlStr), groubdt);
        }

#if false // repeat of EscapeSqlLiteral in IxreDex_12_0.StatsBoardSaleData.cs
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
