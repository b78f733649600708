using System;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;
using Holders;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override bool AddTrade(string tradeName, string DBName)
        {
            string _SQL = string.Format(@"select ID from TradeType where TradeName='{0}'", EscapeSql(tradeName));
            DataTable _Ds = DbHelperSQL.Query(_SQL, DBName);
            if (_Ds != null && _Ds.Rows.Count > 0)
            {
                if (_Ds.Rows[0][StringResources.GetString(733834)].ToString() == StringResources.GetString(22588))
                {
                    string _Sb = string.Format(StringResources.GetString(733849), _Ds.Rows[0]["ID"]);
                    return DbHelperSQL.ExecuteSql(_Sb, DBName) > 0;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                string _StrSql = string.Format(@"insert into TradeType(TradeName)values('{0}')", EscapeSql(tradeName));
                return DbHelperSQL.ExecuteSql(_StrSql, DBName) > 0;
            }
        }

        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string _Wheresql = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                _Wheresql = _Wheresql + string.Format(" and HisSales like '%{0}%'", EscapeSql(loginId));
            }

            if (!string.IsNullOrEmpty(cusname))
            {
                _Wheresql = _Wheresql + string.Format(" and CustomerNO like '%{0}%'", EscapeSql(cusname));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                _Wheresql = _Wheresql + string.Format(" and TradeNUB like '%{0}%'", EscapeSql(nub));
            }
            string _SQL = string.Format(StringResources.GetString(734204), page + 1, page + pageSize, _Wheresql);
            string _Str = StringResources.GetString(735660) + _Wheresql;

            DataTable _Ds = DbHelperSQL.Query(_Str, DBName);
            count = Convert.ToInt32(_Ds.Rows[0][0].ToString());
            return DbHelperSQL.Query(_SQL, DBName);
        }

        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            string _Wheresql = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                _Wheresql = _Wheresql + string.Format(" and HisSales like '%{0}%'", EscapeSql(loginId));
            }

            if (!string.IsNullOrEmpty(cusname))
            {
                _Wheresql = _Wheresql + string.Format(" and CustomerNO like '%{0}%'", EscapeSql(cusname));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                _Wheresql = _Wheresql + string.Format(" and TradeNUB like '%{0}%'", EscapeSql(nub));
            }
            string _SQL = string.Format(@"select pls.快照日期,so.合同号 as 单号,so.客户名称,so.产品名称,so.内部单号 as 货号,so.数量,so.单位,so.单价,so.金额,'' as 业务名称,so.订单员,'' as 跟单员,'' as 订单状态,'' as 钻石等级,'' as 是否退返,so.交货期 as 订船期,'' as 备货期,'' as 未定,指定日期,'' as 出货日期,'' as 已出货数,'' as 未出货数,'' as 已列装未出数,'' as 自购金额,
                            '' as 出货率,'' as 完成状态,'' as 确认否 from tb_ProductionLog pls inner join View_SaleOrderBackUpStockHistory so on pls.RemarkDate=so.状态确认日期
                            where 1=1  {0}", _Wheresql);
            return DbHelperSQL.Query(_SQL, DBName);
        }

        public override DataTable GetCusName(string DBName)
        {
            string _SQL = @"select '' as userName union all select LoginId as UserName from MdUserEntire";
            DataTable _Ds = DbHelperSQL.Query(_SQL, DBName);
            return _Ds;
        }

        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string _Wheresql = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                _Wheresql = _Wheresql + string.Format(" and HisSales like '%{0}%'", EscapeSql(loginId));
            }

            if (!string.IsNullOrEmpty(cusname))
            {
                _Wheresql = _Wheresql + string.Format(" and CustomerNO like '%{0}%'", EscapeSql(cusname));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                _Wheresql = _Wheresql + string.Format(" and TradeNUB like '%{0}%'", EscapeSql(nub));
            }
            string _SQL = StringResources.GetString(738526) + _Wheresql;
            DataTable _Ds = DbHelperSQL.Query(_SQL, DBName);
            count = Convert.ToInt32(_Ds.Rows[0][0].ToString());
            string _Str = string.Format(StringResources.GetString(738842), pageSize, page, _Wheresql);
            return DbHelperSQL.Query(_Str, DBName);
        }

        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            string _Wheresql = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                _Wheresql = _Wheresql + StringResources.GetString(4017756) + EscapeSql(btypeid) + StringResources.GetString(28787);
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                _Wheresql = _Wheresql + StringResources.GetString(740085) + EscapeSql(loginid) + StringResources.GetString(28787);
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                _Wheresql = _Wheresql + StringResources.GetString(740124) + EscapeSql(begindate) + StringResources.GetString(28787);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                _Wheresql = _Wheresql + StringResources.GetString(740187) + EscapeSql(enddate) + StringResources.GetString(28787);
            }
            string _SQL = string.Format(StringResources.GetString(4017795), pageSize, page, _Wheresql);
            string _Str = StringResources.GetString(4018891) + _Wheresql;
            DataTable _Ds = DbHelperSQL.Query(_Str, DBName);
            count = Convert.ToInt32(_Ds.Rows[0][0].ToString());
            return DbHelperSQL.Query(_SQL, DBName);
        }

#if false // repeat of PunchListQuery.WorkshopAndCarLoad.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
