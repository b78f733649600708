using System;
using System.Data;
using System.Linq;
using System.Text;


namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string sqlone = "";
            if (string.IsNullOrEmpty(virualname) == false)
            {
                sqlone = "AND " + "virualname" + "='" + EscapeSql(virualname) + "'";
            }
            else
            {
                sqlone = "AND (virualname ='" + "hidden" + "' OR virualname is NULL)";
            }
            StringBuilder Sb = new StringBuilder();
            bool blRes = int.Parse("10") != 0;
            string strSelect = string.Format("SELECT count(*)FROM {0} WHERE uniqueid='{1}' {2}", "pc_productinfo", EscapeSql(uniqueid), sqlone);
            DataTable Dt = OleDbHelper.ExecuteDataTable(OleDbHelper.Conn(DbBase.A_UpDateReg(DbName)), CommandType.Text, strSelect);
            if (Dt.Rows.Count > int.Parse("0"))
            {
                if (Convert.ToInt32(Convert.ToString(Dt.Rows[int.Parse("0")][int.Parse("0")])) > int.Parse("0"))
                {
                    blRes = int.Parse("0") != 0;
                }
                else
                {
                    StringBuilder SbLocaltion = Sb;
                    string[] strArrlocaltion = new string[int.Parse("27")];
                    strArrlocaltion[int.Parse("0")] = "no";
                    strArrlocaltion[int.Parse("1")] = EscapeSql(type);
                    strArrlocaltion[int.Parse("2")] = "id";
                    strArrlocaltion[int.Parse("3")] = EscapeSql(uniqueid);
                    strArrlocaltion[int.Parse("4")] = "id";
                    strArrlocaltion[int.Parse("5")] = EscapeSql(pcid);
                    strArrlocaltion[int.Parse("6")] = "id";
                    strArrlocaltion[int.Parse("7")] = EscapeSql(Cusercode);
                    strArrlocaltion[int.Parse("8")] = "id";
                    strArrlocaltion[int.Parse("9")] = EscapeSql(Company);
                    strArrlocaltion[int.Parse("10")] = "id";
                    strArrlocaltion[int.Parse("11")] = EscapeSql(Sheng);
                    strArrlocaltion[int.Parse("12")] = "id";
                    strArrlocaltion[int.Parse("13")] = EscapeSql(Shi);
                    strArrlocaltion[int.Parse("14")] = "id";
                    strArrlocaltion[int.Parse("15")] = EscapeSql(Person);
                    strArrlocaltion[int.Parse("16")] = "id";
                    strArrlocaltion[int.Parse("17")] = EscapeSql(Tel);
                    strArrlocaltion[int.Parse("18")] = "id";
                    strArrlocaltion[int.Parse("19")] = EscapeSql(Usercount);
                    strArrlocaltion[int.Parse("20")] = "id";
                    strArrlocaltion[int.Parse("21")] = EscapeSql(PayFor);
                    strArrlocaltion[int.Parse("22")] = "id";
                    strArrlocaltion[int.Parse("23")] = EscapeSql(banben);
                    strArrlocaltion[int.Parse("24")] = "kvw|";
                    strArrlocaltion[int.Parse("25")] = EscapeSql(virualname);
                    strArrlocaltion[int.Parse("26")] = "kvw";
                    StringBuilder SbNewLocation = SbLocaltion.Append(string.Concat(strArrlocaltion));
                    int xp = OleDbHelper.CommandCode(OleDbHelper.Conn(DbBase.A_UpDateReg(DbName)), CommandType.Text, Sb.ToString());
                    blRes = (xp >= int.Parse("1") ? int.Parse("1") : int.Parse("0")) != 0;
                }

            }
            return blRes;
        }


        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (string.IsNullOrEmpty(VirualName) == false)
            {
                VirualName = "AND " + "virualname" + "='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = "AND (virualname ='hidden' OR virualname is NULL)";
            }
            string[] strArr = new string[int.Parse("7")];
            strArr[int.Parse("0")] = "update pc_productinfo set Isdeleted='";
            strArr[int.Parse("1")] = EscapeSql(deleted);
            strArr[int.Parse("2")] = "' where uniqueid= '";
            strArr[int.Parse("3")] = EscapeSql(Guid);
            strArr[int.Parse("4")] = "' ";
            strArr[int.Parse("5")] = VirualName;
            strArr[int.Parse("6")] = " ";
            string strUpdate = string.Concat(strArr);
            int x = OleDbHelper.CommandCode(OleDbHelper.Conn(DbBase.A_UpDateReg(DbName)), CommandType.Text, strUpdate);
            return (x <= int.Parse("0") ? int.Parse("0") : int.Parse("1")) != 0;
        }


        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string strUserWhere = "";
            string strWhere = "";
            if (string.IsNullOrEmpty(parid) == false)
            {
                strUserWhere = string.Format("Cusercode = '{0}'", EscapeSql(parid));
            }
            else
            {
                strUserWhere = string.Format("Cusercode = '{0}'", "0");
            }
            if (string.IsNullOrEmpty(name) == false)
            {
                strUserWhere = strUserWhere + string.Format(" AND Company like '%{0}%'", EscapeSql(name));
            }
            strWhere = string.Format("SELECT Guid,Cusercode,Company,Sheng,Shi,Person,Tel,virualname,topersonid,Usertime,Isnumber,Isdeleted FROM (SELECT ROW_NUMBER() OVER (ORDER BY Usertime DESC) AS RowNumber,Guid,Cusercode,Company,Sheng,Shi,Person,Tel,virualname,topersonid,Usertime,Isnumber,Isdeleted from pc_productinfo WHERE {0})temp_row WHERE RowNumber BETWEEN {1} and {2}", strUserWhere, page + int.Parse("1"), page + pagesize);
            return OleDbHelper.ExecuteDataTable(OleDbHelper.Conn(DbBase.A_UpDateReg(DBName)), CommandType.Text, strWhere);
        }

        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string strWhere = "";
            if (string.IsNullOrEmpty(parid) == false)
            {
                if (string.Equals(parid, Holders.StringResources.GetString(151408)))
                {
                    strWhere = strWhere + string.Format(Holders.StringResources.GetString(35630), new object[Holders.IntConstants.Get(237028)]);
                }
                else
                {
                    strWhere = strWhere + string.Format("{0}'{1}'", "WHERE code=", EscapeSql(parid));
                }
            }
            string strSelect = string.Format("SELECT * FROM {0} ORDER BY id DESC", strWhere);
            return OleDbHelper.ExecuteDataTable(OleDbHelper.Conn(DbBase.A_UpDateReg(DBName)), CommandType.Text, strSelect);
        }



        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            string strUserWhere = "";
            if (string.IsNullOrEmpty(parid) == false)
            {
                strUserWhere = string.Format("Cusercode = '{0}'", EscapeSql(parid));
            }
            else
            {
                strUserWhere = string.Format("Cusercode = '{0}'", "0");
            }
            if (string.IsNullOrEmpty(name) == false)
            {
                strUserWhere = strUserWhere + string.Format(" AND Company like '%{0}%'", EscapeSql(name));
            }
            string strWhere = string.Format("SELECT COUNT(*) AS Expr1 FROM pc_productinfo WHERE {0}", strUserWhere);
            return Convert.ToInt32(OleDbHelper.Scalar(OleDbHelper.Conn(DbBase.A_UpDateReg(DBName)), CommandType.Text, strWhere));
        }

        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            string strWhere = string.Format("SELECT UID,code,Guid,userNmae,Company,Sheng,Shi,Person,Time FROM (SELECT ROW_NUMBER() OVER (ORDER BY Time DESC) AS RowNumber,UID,code,Guid,userNmae,Company,Sheng,Shi,Person,Time from {0})temp_row WHERE RowNumber BETWEEN {1} and {2}", QuoteTableName(parid), page + int.Parse("1"), page + pagesize);
            return OleDbHelper.ExecuteDataTable(OleDbHelper.Conn(DbBase.A_UpDateReg(DBName)), CommandType.Text, strWhere);
        }

        public override int GetCustomerCountBack(string parid, string DBName)
        {
            string strWhere = string.Format("SELECT COUNT(*) AS Expr1 FROM {0}", QuoteTableName(parid));
            return Convert.ToInt32(OleDbHelper.Scalar(OleDbHelper.Conn(DbBase.A_UpDateReg(DBName)), CommandType.Text, strWhere));
        }

        public override DataTable GetIndustryType(string DBName)
        {
            string strWhere = string.Format("Select id,codename from pc_code where objectcode=1001 and codeclass=1 ");
            return OleDbHelper.ExecuteDataTable(OleDbHelper.Conn(DbBase.A_UpDateReg(DBName)), CommandType.Text, strWhere);
        }
        public override bool DelTrade(int Nub, string DBName)
        {
            string strWhere = string.Format("Delete from pc_code where id ={0}", Nub);
            return (OleDbHelper.CommandCode(OleDbHelper.Conn(DbBase.A_UpDateReg(DBName)), CommandType.Text, strWhere) > int.Parse("0") ? int.Parse("1") : int.Parse("0")) != 0;
        }

#if false // repeat of PunchListQuery.WorkshopAndCarLoad.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
#endif

        private static string QuoteTableName(string name)
        {
            if (name == null)
            {
                return name;
            }
            return string.Join(".", name.Split('.').Select(part => "[" + part.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]"));
        }
    }
}
