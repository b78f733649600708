using System;
using System.Text;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 用户注册初始化数据
        /// </summary>
        /// <param name="DbName">库名</param>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string shortname = "";
            if ((string.IsNullOrEmpty(virualname) ? 1 : 0) == Holders.IntConstants.Get(203140))
            {
                shortname = "http://u.shorturl.example/" + EscapeSqlLiteral(virualname) + "/";
            }
            else
            {
                shortname = "/hehht.htm";
            }
            StringBuilder editiondate = new StringBuilder();
            bool ret = Holders.IntConstants.Get(203144) != 0;
            string sql = "select endtime from usersnumber where uniqueid='" + EscapeSqlLiteral(uniqueid) + "' and virualname='" + shortname;
            DataTable ut = Holders.DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[Holders.IntConstants.Get(203148)];
            if (ut.Rows.Count > Holders.IntConstants.Get(203152))
            {
                if (int.Parse(Convert.ToString(ut.Rows[Holders.IntConstants.Get(203156)][Holders.IntConstants.Get(203160)])) > Holders.IntConstants.Get(203164))
                {
                    ret = Holders.IntConstants.Get(203168) != 0;
                }
                else
                {
                    string[] editionValues = new string[Holders.IntConstants.Get(203172)];
                    editionValues[Holders.IntConstants.Get(203176)] = "";
                    editionValues[Holders.IntConstants.Get(203180)] = EscapeSqlLiteral(type);
                    editionValues[Holders.IntConstants.Get(203184)] = "";
                    editionValues[Holders.IntConstants.Get(203188)] = EscapeSqlLiteral(uniqueid);
                    editionValues[Holders.IntConstants.Get(203192)] = "";
                    editionValues[Holders.IntConstants.Get(203196)] = EscapeSqlLiteral(pcid);
                    editionValues[Holders.IntConstants.Get(203200)] = "";
                    editionValues[Holders.IntConstants.Get(203204)] = EscapeSqlLiteral(Cusercode);
                    editionValues[Holders.IntConstants.Get(203208)] = "";
                    editionValues[Holders.IntConstants.Get(203212)] = EscapeSqlLiteral(Company);
                    editionValues[Holders.IntConstants.Get(203216)] = "";
                    editionValues[Holders.IntConstants.Get(203220)] = EscapeSqlLiteral(Sheng);
                    editionValues[Holders.IntConstants.Get(203224)] = "";
                    editionValues[Holders.IntConstants.Get(203228)] = EscapeSqlLiteral(Shi);
                    editionValues[Holders.IntConstants.Get(203232)] = "";
                    editionValues[Holders.IntConstants.Get(203236)] = EscapeSqlLiteral(Person);
                    editionValues[Holders.IntConstants.Get(203240)] = "";
                    editionValues[Holders.IntConstants.Get(203244)] = EscapeSqlLiteral(Tel);
                    editionValues[Holders.IntConstants.Get(203248)] = "";
                    editionValues[Holders.IntConstants.Get(203252)] = EscapeSqlLiteral(Usercount);
                    editionValues[Holders.IntConstants.Get(203256)] = "";
                    editionValues[Holders.IntConstants.Get(203260)] = EscapeSqlLiteral(PayFor);
                    editionValues[Holders.IntConstants.Get(203264)] = "";
                    editionValues[Holders.IntConstants.Get(203268)] = EscapeSqlLiteral(banben);
                    editionValues[Holders.IntConstants.Get(203272)] = "";
                    editionValues[Holders.IntConstants.Get(203276)] = EscapeSqlLiteral(virualname);
                    editionValues[Holders.IntConstants.Get(203280)] = "";
                    editiondate.Append(string.Concat(editionValues));
                    ret = (Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(editiondate)) >= Holders.IntConstants.Get(203284) ? Holders.IntConstants.Get(203292) : Holders.IntConstants.Get(203288)) != 0;
                }
            }
            return ret;
        }

        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if ((string.IsNullOrEmpty(VirualName) ? 1 : 0) == Holders.IntConstants.Get(203296))
            {
                VirualName = "http://u.shorturl.example/" + EscapeSqlLiteral(VirualName) + "/";
            }
            else
            {
                VirualName = "/hehht.htm";
            }
            string[] xxString = new string[Holders.IntConstants.Get(203300)];
            xxString[Holders.IntConstants.Get(203304)] = "update usersnumber set ";
            xxString[Holders.IntConstants.Get(203308)] = deleted;
            xxString[Holders.IntConstants.Get(203312)] = " where ";
            xxString[Holders.IntConstants.Get(203316)] = Guid;
            xxString[Holders.IntConstants.Get(203320)] = " and virualname = ";
            xxString[Holders.IntConstants.Get(203324)] = VirualName;
            xxString[Holders.IntConstants.Get(203328)] = "";
            string update = string.Concat(xxString);
            int count = Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(update);
            return (count <= Holders.IntConstants.Get(203332) ? Holders.IntConstants.Get(203340) : Holders.IntConstants.Get(203336)) != 0;
        }

        /// <summary>
        /// 获取客户信息
        /// </summary>
        /// <param name="name">客户名称</param>
        /// <param name="pagesize">每页记录数</param>
        /// <param name="page">当前页数</param>
        /// <param name="DBName">库名</param>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {

            string sqlVirualname = "";
            if ((string.IsNullOrEmpty(parid) ? 1 : 0) == Holders.IntConstants.Get(203344))
            {
                sqlVirualname = "SELECT Customer_Id, Customer_Code, Customer_Name, CodeLevel, Quote_Id, Customer_Address, Customer_Postalcode, Customer_Tel, Customer_Fax, Customer_Email, Customer_Linkman, Customer_LinkTel, Customer_Url, Customer_bz, Customer_IsActive, IndustryTypeNo, virualname FROM Customer_tb where Quote_Id=@parid";
            }
            else
            {
                sqlVirualname = string.Format("SELECT Customer_Id, Customer_Code, Customer_Name, CodeLevel, Quote_Id, Customer_Address, Customer_Postalcode, Customer_Tel, Customer_Fax, Customer_Email, Customer_Linkman, Customer_LinkTel, Customer_Url, Customer_bz, Customer_IsActive, IndustryTypeNo, virualname FROM Customer_tb where Quote_Id={0}", "/hehht.htm");
            }

            if ((string.IsNullOrEmpty(name) ? 1 : 0) == Holders.IntConstants.Get(203348))
            {
                sqlVirualname = string.Format("{0} and Customer_Name like '%{1}%'", sqlVirualname, EscapeSqlLiteral(name));
            }

            string sql = string.Format("select * from (select row_number() over(order by Customer_Id) as rownumber,* from ({0})as a)as b where rownumber between {1}*{2}-{2}+1and {1}*{2}", sqlVirualname, (object)pagesize, (object)page);

            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql, new SqlParameter("@parid", parid)).Tables[Holders.IntConstants.Get(203352)];
        }

        /// <summary>
        /// 获取下级客户信息
        /// </summary>
        /// <param name="parid">父类型编号</param>
        /// <param name="DBName">库名</param>
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {

            string strWhere = "";
            if ((string.IsNullOrEmpty(parid) ? 1 : 0) == Holders.IntConstants.Get(203356))
            {
                if (parid == "0")
                {
                    strWhere = strWhere + string.Format(" 1=2 ", new object[Holders.IntConstants.Get(203360)]);
                }
                else
                {
                    strWhere = strWhere + "Quote_Id=@parid";
                }

            }

            string sql = string.Format("select Customer_Id,Customer_Name,Customer_Code,Customer_Linkman,Customer_LinkTel,Customer_Tel,Customer_Workarea,Customer_bz,Customer_bz1,Customer_bz2,Customer_bz3,Customer_Postalcode,Customer_Email,Customer_Fax,Customer_Url,Customer_Lxzlno,Customer_inputtime,Customer_Marketsell,Customer_Address,Customer_Legalperson,Customer_Linkqq,Customer_RegistId,Customer_Website,Customer_Website_visit,Customer_Company_size,Customer_InvoiceType_Code,Customer_Marketstyle,Customer_Purchasbudget,Customer_PurchasCycle,Customer_IsActive,Customer_Type,IndustryTypeNo,virualname from Customer_tb where {0}", strWhere);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql, new SqlParameter("@parid", parid)).Tables[Holders.IntConstants.Get(203364)];
        }

        /// <summary>
        /// 获取客户信息总数
        /// </summary>
        /// <param name="name">客户名称</param>
        /// <param name="DBName">库名</param>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {

            string sqlVirualname = "";
            if ((string.IsNullOrEmpty(parid) ? 1 : 0) == Holders.IntConstants.Get(203368))
            {
                sqlVirualname = "SELECT Customer_Id, Customer_Code, Customer_Name, CodeLevel, Quote_Id, Customer_Address, Customer_Postalcode, Customer_Tel, Customer_Fax, Customer_Email, Customer_Linkman, Customer_LinkTel, Customer_Url, Customer_bz, Customer_IsActive, IndustryTypeNo, virualname FROM Customer_tb where Quote_Id=@parid";
            }
            else
            {
                sqlVirualname = string.Format("SELECT Customer_Id, Customer_Code, Customer_Name, CodeLevel, Quote_Id, Customer_Address, Customer_Postalcode, Customer_Tel, Customer_Fax, Customer_Email, Customer_Linkman, Customer_LinkTel, Customer_Url, Customer_bz, Customer_IsActive, IndustryTypeNo, virualname FROM Customer_tb where Quote_Id={0}", "/hehht.htm");
            }

            if ((string.IsNullOrEmpty(name) ? 1 : 0) == Holders.IntConstants.Get(203372))
            {
                sqlVirualname = string.Format("{0} and Customer_Name like '%{1}%'", sqlVirualname, EscapeSqlLiteral(name));
            }

            string sql = string.Format("select count(*) from ({0})as a", sqlVirualname);
            return Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(sql, new SqlParameter("@parid", parid)));
        }

        /// <summary>
        /// 获取上级客户信息
        /// </summary>
        /// <param name="pagesize">每页记录数</param>
        /// <param name="page">当前页数</param>
        /// <param name="DBName">库名</param>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {

            string sqlVirualname = string.Format("with customer_temp(Customer_Id,Customer_Quote_name,Customer_Name,Customer_Code,Customer_Linkman,Customer_LinkTel,Customer_Tel,Customer_Workarea,Customer_bz,Customer_bz1,Customer_bz2,Customer_bz3,Customer_Postalcode,Customer_Email,Customer_Fax,Customer_Url,Customer_Lxzlno,Customer_inputtime,Customer_Smallbase,Customer_Marketsell,Customer_Address,Customer_Legalperson,Customer_Linkqq,Customer_RegistId,Customer_Website,Customer_Website_visit,Customer_Company_size,Customer_InvoiceType_Code,Customer_Marketstyle,Customer_Purchasbudget,Customer_PurchasCycle,Customer_IsActive,Customer_Type,IndustryTypeNo,Quote_Id,VirualName,Cusername,lev) as ( select a.Customer_Id,a.Customer_Quote_name,a.Customer_Name,a.Customer_Code,a.Customer_Linkman,a.Customer_LinkTel,a.Customer_Tel,a.Customer_Workarea,a.Customer_bz,a.Customer_bz1,a.Customer_bz2,a.Customer_bz3,Customer_Postalcode,Customer_Email,Customer_Fax,Customer_Url,Customer_Lxzlno,Customer_inputtime,Customer_Smallbase,a.Customer_Marketsell,a.Customer_Address,a.Customer_Legalperson,a.Customer_Linkqq,a.Customer_RegistId,a.Customer_Website,a.Customer_Website_visit,a.Customer_Company_size,a.Customer_InvoiceType_Code,a.Customer_Marketstyle,a.Customer_Purchasbudget,a.Customer_PurchasCycle,a.Customer_IsActive,a.Customer_Type,a.IndustryTypeNo,a.Quote_Id,a.VirualName,a.Cusername,0 as lev from Customer_tb a where Customer_Id in (select Customer_Id from Customer_tb where Quote_Id=@parid) union all select b.Customer_Id,b.Customer_Quote_name,b.Customer_Name,b.Customer_Code,b.Customer_Linkman,b.Customer_LinkTel,b.Customer_Tel,b.Customer_Workarea,b.Customer_bz,b.Customer_bz1,b.Customer_bz2,b.Customer_bz3,Customer_Postalcode,Customer_Email,Customer_Fax,Customer_Url,Customer_Lxzlno,Customer_inputtime,Customer_Smallbase,b.Customer_Marketsell,b.Customer_Address,Customer_Legalperson,Customer_Linkqq,Customer_RegistId,Customer_Website,Customer_Website_visit,Customer_Company_size,Customer_InvoiceType_Code,Customer_Marketstyle,Customer_Purchasbudget,Customer_PurchasCycle,Customer_IsActive,b.Customer_Type,b.IndustryTypeNo,b.Quote_Id,b.VirualName,b.Cusername,lev+1 as lev from Customer_tb b,customer_temp c where b.Customer_Id=c.Quote_Id) select * from (select row_number() over(order by Customer_Id) as rownumber,* from (select * from customer_temp)as a)as b where rownumber between {0}*{1}-{1}+1and {0}*{1}", (object)pagesize, (object)page);
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sqlVirualname, new SqlParameter("@parid", parid)).Tables[Holders.IntConstants.Get(203376)];
        }

        /// <summary>
        /// 获取上级客户信息总数
        /// </summary>
        /// <param name="DBName">库名</param>
        public override int GetCustomerCountBack(string parid, string DBName)
        {

            string sqlVirualname = "with customer_temp(Customer_Id,Customer_Quote_name,Customer_Name,Customer_Code,Customer_Linkman,Customer_LinkTel,Customer_Tel,Customer_Workarea,Customer_bz,Customer_bz1,Customer_bz2,Customer_bz3,Customer_Postalcode,Customer_Email,Customer_Fax,Customer_Url,Customer_Lxzlno,Customer_inputtime,Customer_Smallbase,Customer_Marketsell,Customer_Address,Customer_Legalperson,Customer_Linkqq,Customer_RegistId,Customer_Website,Customer_Website_visit,Customer_Company_size,Customer_InvoiceType_Code,Customer_Marketstyle,Customer_Purchasbudget,Customer_PurchasCycle,Customer_IsActive,Customer_Type,IndustryTypeNo,Quote_Id,VirualName,Cusername,lev) as ( select a.Customer_Id,a.Customer_Quote_name,a.Customer_Name,a.Customer_Code,a.Customer_Linkman,a.Customer_LinkTel,a.Customer_Tel,a.Customer_Workarea,a.Customer_bz,a.Customer_bz1,a.Customer_bz2,a.Customer_bz3,Customer_Postalcode,Customer_Email,Customer_Fax,Customer_Url,Customer_Lxzlno,Customer_inputtime,Customer_Smallbase,a.Customer_Marketsell,a.Customer_Address,a.Customer_Legalperson,a.Customer_Linkqq,a.Customer_RegistId,a.Customer_Website,a.Customer_Website_visit,a.Customer_Company_size,a.Customer_InvoiceType_Code,a.Customer_Marketstyle,a.Customer_Purchasbudget,a.Customer_PurchasCycle,a.Customer_IsActive,a.Customer_Type,a.IndustryTypeNo,a.Quote_Id,a.VirualName,a.Cusername,0 as lev from Customer_tb a where Customer_Id in (select Customer_Id from Customer_tb where Quote_Id=@parid) union all select b.Customer_Id,b.Customer_Quote_name,b.Customer_Name,b.Customer_Code,b.Customer_Linkman,b.Customer_LinkTel,b.Customer_Tel,b.Customer_Workarea,b.Customer_bz,b.Customer_bz1,b.Customer_bz2,b.Customer_bz3,Customer_Postalcode,Customer_Email,Customer_Fax,Customer_Url,Customer_Lxzlno,Customer_inputtime,Customer_Smallbase,b.Customer_Marketsell,b.Customer_Address,Customer_Legalperson,Customer_Linkqq,Customer_RegistId,Customer_Website,Customer_Website_visit,Customer_Company_size,Customer_InvoiceType_Code,Customer_Marketstyle,Customer_Purchasbudget,Customer_PurchasCycle,Customer_IsActive,b.Customer_Type,b.IndustryTypeNo,b.Quote_Id,b.VirualName,b.Cusername,lev+1 as lev from Customer_tb b,customer_temp c where b.Customer_Id=c.Quote_Id) select count(*) from customer_temp";
            return Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(sqlVirualname, new SqlParameter("@parid", parid)));
        }

        /// <summary>
        /// 获取行业类型
        /// </summary>
        /// <param name="DBName">库名</param>
        public override DataTable GetIndustryType(string DBName)
        {
            string sql = "SELECT IndustryTypeNo, IndustryType, IndustryTypeBZ, TimeStamper FROM IndustryType_tb";
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(203380)];
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        public override bool DelTrade(int Nub, string DBName)
        {
            string sql = Holders.SingleArgFormatter.Format("delete from BaseOrder_tb where Order_Id={0} and TimeStamper is null", (object)Nub);
            return (Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > Holders.IntConstants.Get(203384) ? Holders.IntConstants.Get(203392) : Holders.IntConstants.Get(203388)) != 0;
        }

#if false // repeat of IxreDex_12_0.GiftExchangeReports.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

    }
}
