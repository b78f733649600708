using System;
using System.Text;
using System.Data.SqlClient;

using System.Data;
using System.IO;

using System.Security.Cryptography;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云端的特殊服务 根据具体情况的重写虚方法或者新增一下独有的方法
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override DataTable GetDlySaleAndBakDlyOrder(string billtype, string vchcode, string DBName, string dispatchBillType)
        {
            string sqlStr = string.Empty;
            string columns3 = string.Empty;
            string columns2 = string.Empty;
            string dispatchBillTypeWhere = string.Empty;
            DataTable dt = Holders.DtHelper.GetWebSQLHelper(DBName).Query(Holders.StringResources.GetString(3864043) + EscapeSqlLiteral(billtype) + Holders.StringResources.GetString(18361)).Tables[Holders.IntConstants.Get(218376)];
            if (Convert.ToString(dt.Rows[Holders.IntConstants.Get(218380)][Holders.StringResources.GetString(321444)]) == Holders.StringResources.GetString(24345))
            {
                columns3 = Holders.StringResources.GetString(209543);
                columns2 = Holders.StringResources.GetString(209560);
                if (Convert.ToString(dt.Rows[Holders.IntConstants.Get(218384)][Holders.StringResources.GetString(1450076)]) == Holders.StringResources.GetString(22585))
                {
                    dispatchBillTypeWhere = Holders.StringResources.GetString(209654);
                }
                else
                {
                    dispatchBillTypeWhere = Holders.StringResources.GetString(209602);
                }
            }
            else
            {
                columns3 = Holders.StringResources.GetString(209687);
                columns2 = Holders.StringResources.GetString(209706);
                dispatchBillTypeWhere = "";
            }
            string[] sqlParts = new string[Holders.IntConstants.Get(218388)];
            sqlParts[Holders.IntConstants.Get(218392)] = Holders.StringResources.GetString(211959);
            sqlParts[Holders.IntConstants.Get(218396)] = Convert.ToString(dt.Rows[Holders.IntConstants.Get(218400)][Holders.StringResources.GetString(1450076)]);
            sqlParts[Holders.IntConstants.Get(218404)] = Holders.StringResources.GetString(211976);
            sqlParts[Holders.IntConstants.Get(218408)] = Convert.ToString(dt.Rows[Holders.IntConstants.Get(218412)][Holders.StringResources.GetString(321444)]);
            sqlParts[Holders.IntConstants.Get(218416)] = Holders.StringResources.GetString(3864269);
            sqlParts[Holders.IntConstants.Get(218420)] = columns3;
            sqlParts[Holders.IntConstants.Get(218424)] = Holders.StringResources.GetString(3865219);
            sqlParts[Holders.IntConstants.Get(218428)] = columns2;
            sqlParts[Holders.IntConstants.Get(218432)] = Holders.StringResources.GetString(3865581);
            sqlParts[Holders.IntConstants.Get(218436)] = EscapeSqlLiteral(vchcode);
            sqlParts[Holders.IntConstants.Get(218440)] = Holders.StringResources.GetString(214220);
            sqlParts[Holders.IntConstants.Get(218444)] = dispatchBillTypeWhere;
            sqlParts[Holders.IntConstants.Get(218448)] = Holders.StringResources.GetString(3866259);
            sqlStr = string.Concat(sqlParts);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sqlStr).Tables[Holders.IntConstants.Get(218452)];
        }

        /// <summary>
        /// 获得选择库存选项
        /// </summary>
        public override DataTable GetStockSelect(string STypeID, string DBName)
        {
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(Holders.StringResources.GetString(1562712)).Tables[Holders.IntConstants.Get(218456)];
        }

        public override DataTable GetStockSelectN(string DBName, string stypeId)
        {
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(Holders.StringResources.GetString(1562837)).Tables[Holders.IntConstants.Get(218460)];
        }

        public override int UpdateBtypeAddress(string address, string btypeid, string DBName)
        {
            DbHelperSQL helper = Holders.DtHelper.GetWebSQLHelper(DBName);
            string[] sqlParts = new string[Holders.IntConstants.Get(218632)];
            sqlParts[Holders.IntConstants.Get(218636)] = Holders.StringResources.GetString(230894);
            sqlParts[Holders.IntConstants.Get(218640)] = EscapeSqlLiteral(address);
            sqlParts[Holders.IntConstants.Get(218644)] = Holders.StringResources.GetString(230959);
            sqlParts[Holders.IntConstants.Get(218648)] = EscapeSqlLiteral(btypeid);
            sqlParts[Holders.IntConstants.Get(218652)] = Holders.StringResources.GetString(18361);
            return helper.ExecuteSql(string.Concat(sqlParts));
        }

        /// <summary>
        /// 按编码原则取资料
        /// </summary>
        public override DataTable GetTree(string DBName, string TypeT, string id)
        {
            string sqlWhere2 = string.Empty;
            string typeName = TypeT;
            if (typeName == Holders.StringResources.GetString(230992))
            {
                sqlWhere2 = Holders.StringResources.GetString(230997);
            }
            SqlParameter sqlplace2 = new SqlParameter(Holders.StringResources.GetString(231205), id);
            DbHelperSQL helper = Holders.DtHelper.GetWebSQLHelper(DBName);
            string execProName = sqlWhere2;
            SqlParameter[] parameters = new SqlParameter[Holders.IntConstants.Get(218656)];
            parameters[Holders.IntConstants.Get(218660)] = sqlplace2;
            return helper.Query(execProName, parameters).Tables[Holders.IntConstants.Get(218664)];
        }

        /// <summary>
        /// 获得日销量和今日时刻
        /// </summary>
        public override DataTable GetTodayBillTotalWithMap(string btypeid, string DBName)
        {
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(3869427), EscapeSqlLiteral(btypeid))).Tables[Holders.IntConstants.Get(218668)];
        }

        public override DataTable GetCustomerInfoWithMap(string btypeid, string DBName)
        {
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(Holders.StringResources.GetString(3872569) + EscapeSqlLiteral(btypeid) + Holders.StringResources.GetString(28787)).Tables[Holders.IntConstants.Get(218672)];
        }

#if false // repeat of PunchListQuery.UnfinishedAndCarLoadBills.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
