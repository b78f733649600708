using System;
using System.Linq;
using System.Text;
using static Model.Web_Query;
using System.Data;
using System.Data.Common;
using Holders;
namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override DataTable GetDispatchRate(int start, int length, ref int count, Query_DispathBillSet db, string DBName)
        {
            string WhereDate = "";
            string WhereDate2 = "";
            string RuleWhere = "";
            if (!string.IsNullOrEmpty(db.StartTime) && !string.IsNullOrEmpty(db.EndTime))
            {
                string[] TempArray = Msg.fsstring(6);
                TempArray[IndexNum.Firstindex] = WhereDate;
                TempArray[IndexNum.Secendindex] = Msg.returnstr(UseString.str51);
                TempArray[IndexNum.Thirdindex] = EscapeSqlLiteral(db.StartTime);
                TempArray[IndexNum.Fourthindex] = Msg.returnstr(UseString.str52);
                TempArray[IndexNum.TheFiveindex] = EscapeSqlLiteral(db.EndTime);
                TempArray[IndexNum.Sixindex] = Msg.returnstr(UseString.str53);
                WhereDate = string.Concat(TempArray);
                string[] TempArray1 = Msg.fsstring(10);
                TempArray1[IndexNum.Firstindex] = WhereDate2;
                TempArray1[IndexNum.Secendindex] = Msg.returnstr(UseString.str54);
                TempArray1[IndexNum.Thirdindex] = EscapeSqlLiteral(db.StartTime);
                TempArray1[IndexNum.Fourthindex] = Msg.returnstr(UseString.str52);
                TempArray1[IndexNum.TheFiveindex] = EscapeSqlLiteral(db.EndTime);
                TempArray1[IndexNum.Sixindex] = Msg.returnstr(UseString.str55);
                TempArray1[IndexNum.Sevenindex] = EscapeSqlLiteral(db.StartTime);
                TempArray1[7] = StringResources.GetString(221000);
                TempArray1[8] = EscapeSqlLiteral(db.EndTime);
                TempArray1[9] = Msg.returnstr(UseString.str56);
                WhereDate2 = string.Concat(TempArray1);
                string[] TempArray2 = Msg.fsstring(6);
                TempArray2[IndexNum.Firstindex] = RuleWhere;
                TempArray2[IndexNum.Secendindex] = StringResources.GetString(292946);
                TempArray2[IndexNum.Thirdindex] = EscapeSqlLiteral(db.StartTime);
                TempArray2[IndexNum.Fourthindex] = StringResources.GetString(221000);
                TempArray2[IndexNum.TheFiveindex] = EscapeSqlLiteral(db.EndTime);
                TempArray2[IndexNum.Sixindex] = StringResources.GetString(280160);
                RuleWhere = string.Concat(TempArray2);

            }
            if (!string.IsNullOrEmpty(db.BillNo))
            {
                WhereDate = string.Concat(WhereDate, Msg.returnstr(UseString.str57), EscapeSqlLiteral(db.BillNo), StringResources.GetString(222094));
                WhereDate2 = string.Concat(WhereDate2, Msg.returnstr(UseString.str57), EscapeSqlLiteral(db.BillNo), StringResources.GetString(222094));
            }
            string orderstr = "";
           orderstr= StringHelper.Format(Msg.returnstr(UseString.str58), RuleWhere);
            count = DBConn.SqlSelectDT(StringHelper.Format(SqlHelp.PathString(), DBName, StringHelper.Format(Msg.returnstr(UseString.str59), WhereDate))).Rows.Count;
            string strbigsql = Msg.returnstr(UseString.str60);
            object[] arrbigsql = Msg.fsobj(6);
            arrbigsql[IndexNum.Firstindex] = length;
            arrbigsql[IndexNum.Secendindex] = WhereDate;
            arrbigsql[IndexNum.Thirdindex] = (start - 1) * length;
            arrbigsql[IndexNum.Fourthindex] = orderstr;
            arrbigsql[IndexNum.TheFiveindex] = WhereDate2;
            arrbigsql[IndexNum.Sixindex] = RuleWhere;
            string sqlstr = StringHelper.Format(strbigsql, arrbigsql);
            return DBConn.SqlSelectDT(StringHelper.Format(SqlHelp.PathString(), DBName, sqlstr));
        }

#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
