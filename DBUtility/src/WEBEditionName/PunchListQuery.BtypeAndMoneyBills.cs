using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web;
namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override bool CheckMobileWhenUpdateBtype(string btypeid, string mobile, string DBName)
        {
            if (string.IsNullOrEmpty(mobile))
            {
                return false;
            }
            return DbHelperSQL.GetsingleByInt(DBName, "select count(1) from btype where deleted=0 and mobile=@0" + (string.IsNullOrEmpty(btypeid) ? "" : " and btypeid<>@1"), mobile, btypeid ?? "") > 0 ? true : false;
        }

        public override DataTable GetBtypeidToSelect(string DBName)
        {
            return DbHelperSQL.Query(DBName, @"select Btypeid from Btype where deleted=0 order by PriceListID,DisplayNumber,BtypeID").Tables[0];
        }

        public override DataTable GetBtypeFinishTableList(int page, int pagesize, ref DataTable count, string begindate, string enddate, string loginid, string lode, string DBName)
        {
            string where = "";
            string where1 = "";
            string where2 = "";
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                var me1 = new string[6];
                me1[0] = where;
                me1[1] = " and (BillDate>='";
                me1[2] = EscapeSqlText(begindate);
                me1[3] = "' and BillDate<'";
                me1[4] = EscapeSqlText(enddate);
                me1[5] = "')";
                where = string.Concat(me1);
                var me4 = new string[6];
                me4[0] = where1;
                me4[1] = " and (CheckBillDate>='";
                me4[2] = EscapeSqlText(begindate);
                me4[3] = "' and CheckBillDate<'";
                me4[4] = EscapeSqlText(enddate);
                me4[5] = "')";
                where1 = string.Concat(me4);
            }
            if ((!string.IsNullOrEmpty(loginid)))
            {
                where2 = where2 + " and LoginID='" + EscapeSqlText(loginid) + "'";
            }
            if ((!string.IsNullOrEmpty(lode)))
            {
                where2 = where2 + " and Lode='" + EscapeSqlText(lode) + "'";
            }

            count = DbHelperSQL.Query(DBName, "SELECT ISNULL(SUM(fullNum),0) as fullNum FROM (SELECT  (select COUNT(1) from Bill where Checked=1 and TypeID=51 " + where + where2 + ") AS fullNum FROM dbo.Bill WHERE   TypeID = 50  "
                + where1 + where2 + " group by BTypeID) AS temp ").Tables[0];
            return DbHelperSQL.QueryList(DBName, "SPWebProportocol", new string[] { "@order", "@PageSize", "@where", "@where1", "@where2", "@PageIndex" }, new object[] { "count(BillID) desc", pagesize, where, where1, where2, page });
        }

        public override DataTable GetStockAll(string DBName)
        {
            return DbHelperSQL.Query(DBName, @"select * from StockBase  where deleted=0 order by len(StockID),StockID").Tables[0];
        }

        public override DataTable GetEmployeeAll(string DBName)
        {
            return DbHelperSQL.Query(DBName, @"select * from EmployeeBase  where deleted=0 order by len(EmployeeID),EmployeeID").Tables[0];
        }

        public override DataTable GetMoneyBillTableList(string beginbilldate, string endbilldate, string beginusedate, string endusedate, string loginid,
                                string btypeid, string moneyname, string ExplainName, string billtypeid, string state, string atypeid, string accountid, int page, int pagesize,
                                ref int count, string DBName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(beginbilldate) && !string.IsNullOrEmpty(endbilldate))
            {
                var me1 = new string[6];
                me1[0] = where;
                me1[1] = " and (BillDate>='";
                me1[2] = EscapeSqlText(beginbilldate);
                me1[3] = "' and BillDate<'";
                me1[4] = EscapeSqlText(endbilldate);
                me1[5] = "')";
                where = string.Concat(me1);
            }
            if (!string.IsNullOrEmpty(beginusedate) && !string.IsNullOrEmpty(endusedate))
            {
                var me3 = new string[6];
                me3[0] = where;
                me3[1] = " and (UseDate>='";
                me3[2] = EscapeSqlText(beginusedate);
                me3[3] = "' and UseDate<'";
                me3[4] = EscapeSqlText(endusedate);
                me3[5] = "')";
                where = string.Concat(me3);
            }
            if ((!string.IsNullOrEmpty(loginid)))
            {
                where = where + "  and LoginID='" + EscapeSqlText(loginid) + "'";
            }
            if ((!string.IsNullOrEmpty(btypeid)))
            {
                where = where + "  and Btypeid='" + EscapeSqlText(btypeid) + "'";
            }
            if ((moneyname != null && moneyname != ""))
            {
                where = where + " and (TypeID=50 Or TypeID1=50) and (MoneyName>='" + EscapeSqlText(moneyname) + "' and MoneyName<'" + EscapeSqlText(moneyname) + "柚ｸ')";
            }
            if ((!string.IsNullOrEmpty(billtypeid)))
            {
                where = where + "  and TypeID1='" + EscapeSqlText(billtypeid) + "'";
            }
            if (!string.IsNullOrEmpty(state))
            {
                if ((state == "0"))
                {
                    where = where + " and Checked=0";
                }
                else
                {
                    if ((state == "1"))
                    {
                        where = where + " and Checked=1";
                    }
                }
            }
            if ((!string.IsNullOrEmpty(atypeid)))
            {
                where = where + " and atypeid='" + EscapeSqlText(atypeid) + "'";
            }
            if ((!string.IsNullOrEmpty(accountid)))
            {
                where = where + " and AccountID='" + EscapeSqlText(accountid) + "'";
            }


            count = int.Parse(DbHelperSQL.Query(DBName, "select count(*) from MWMoneyBillView where 1=1" + where).Tables[0].Rows[0][0].ToString());
            return DbHelperSQL.QueryList(DBName, "SPWebMoneyMaint", new string[] { "@order", "@PageSize", "@where", "@PageIndex" }, new object[] { "BillDate desc,TimeStamps desc", pagesize, where, page });
        }

        public override string GetTypeIDByUserCode(string usercode, string DBName)
        {
            return DbHelperSQL.GetsingleByString(DBName, "select TypeID from EmployeeBase where deleted=0  and  UniqueID=@0", usercode ?? "");
        }

        public override int GetTypeIDByUserCode(string busercode, string logincode, string fullname, string DBName)
        {
            return DbHelperSQL.GetsingleByInt(DBName, "select count(1) from BillAndSort where TypeID=150 and UniqueID=@0 and (FullName like @1+'%' or code like @2+'%')", busercode ?? "", fullname ?? "", logincode ?? "");
        }

        public override int GetNumByBUserCode(string busercode, string DBName)
        {
            return DbHelperSQL.GetsingleByInt(DBName, "select count(1) from EmployeeBase where Deleted=1 and UniqueID=@0", busercode ?? "");
        }

#if false // repeat of PunchListQuery.CallPlanning.cs (EscapeSqlText): the copy there is built
        private static string EscapeSqlText(string value)
        {
            return value.Replace("'", "''");
        }
#endif
    }
}
