using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
#if false // repeat of insertVipCard in IxreDex_12_0.cs
        public Dictionary<string, Object> insertVipCard;
#endif
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                var para = Getdictionary(insertVipCard);
                Dictionary<string, object> ret = GetRetDic();
                System.Data.DataTable dt1 = GetEmptyTable();
                System.Data.DataTable dt2;
                Add2Dic(para, "SZT_HYGL_BASICINFO", "M");
                Add2Dic(para, "MODIFIER", "");
                Add2Dic(para, "MODIFYDATE", back.Birthday);

                Add2Dic(para, "NAME", back.Consumer);
                Add2Dic(para, "SHOPCODE", back.Employee);
                Add2Dic(para, "FINGERPRINTER", Convert.ToInt32(back.Fingerprinter));
                Add2Dic(para, "MANAGERNO", "0");
                Add2Dic(para, "TELNO1", back.TelNo);
                Add2Dic(para, "J_ID", back.j_id);
                Add2Dic(para, "J_ITEMNO", back.j_itemno);
                Add2Dic(para, "TELNO2", back.SecondTelNo);
                Add2Dic(para, "PASSPORT", back.ID);
                Add2Dic(para, "ADDRESS", back.Address);
                Add2Dic(para, "COMMENTS", back.Reimark);
                Add2Dic(para, "CARDPASSWORD", "0");
                Add2Dic(para, "SALESUM", "0");
                Add2Dic(para, "INTEGRAL", "");
                Add2Dic(para, "SHOP", "0");
                Add2Dic(para, "CLIENT", "0");
                try
                {
                    dt1 = DbOperHandler.Functions.GetDataTable(DbOperHandler.Procedures.ExecuteProcedure(BLL.CommonHandler.GetDic(BLL.BaseDb.GetDbConStr(DbName)), "P_INSERTVIPBRO", dt1, para));
                }
                catch { }
                string IDCardNumber = "";
                if (dt1.Rows.Count > 0)
                {
                    IDCardNumber = dt1.Rows[0][0].ToString().Trim();
                }
                else
                {
                    string[] aa = new string[5];
                    aa[0] = "select BatchCardNo from sztsetnouse where isuse in ('False','N') and IDCardType = '";
                    aa[1] = SqlText(back.Birthday);
                    aa[2] = "' and Paystate = '";
                    aa[3] = SqlText(back.TelNo);
                    aa[4] = "'";
                    string sql = String.Concat(aa);
                    dt2 = BLL.BaseDb.GetListTableBySql(BLL.CommonHandler.GetDic(BLL.BaseDb.GetDbConStr(DbName)), sql, "m1");
                    if (dt2.Rows.Count > 0)
                    {
                        IDCardNumber = dt2.Rows[0][0].ToString();
                    }
                    else
                    {
                        IDCardNumber = "";
                    }
                }
                if (IDCardNumber.Trim() == "")
                {
                    return "没有批次卡号";
                }
                dt1.Dispose();
                return IDCardNumber;
            }
            catch {
                return "出现错误，请联系管理员";
            }
        }

        

        public override DataTable GetBusinessTripData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid, ref int count, int pageSize, int pageIndex)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string sqlx = "";
            string Employeeid = string.Empty;
            bool IsAllType = false;
            if (!string.IsNullOrEmpty(loginid))
            {
                IsAllType = GetYYType(this, DbName, loginid);
                if (IsAllType == false)
                {
                    Employeeid = "  with test as (select shopcode from MemberOrder where UPPER(username)=UPPER('" + SqlText(loginid) + "'))";
                }
            }
            if (Employeeid.Length > 0)
                sb.Append(Employeeid);
            if (BtypeId != "")
            {
                sqlx += (" and inc.FLAG = '" + SqlText(BtypeId) + "'");
            }
            if (!string.IsNullOrEmpty(EtypeId))
            {
                sqlx += (" and inc.Field5= '" + SqlText(EtypeId) + "'");
            }
            System.Text.StringBuilder Totalten =
                 sb.Append(
                 " select * from(select inc.ISETTLEMENT, inc.CARDCODE as USERCODE," +
                 " inc.INTEGRAL as INTEGRAL , inc.TOTAL as TOTAL,inc.COMMENTS as REMARK" +
                 " , inc.FACTORY, CASE inc.FLAG WHEN '99' THEN '车险' WHEN '00' THEN '销售' WHEN '01' THEN '挂失补卡' WHEN  '02' THEN '积分调整' WHEN '03' THEN '挂失换卡' WHEN '04' THEN '医院挂号'  WHEN '11' THEN '水电燃气'  ELSE '开卡' END AS BTYPENAME,");
            if (IsAllType == false)
            {
                System.Text.StringBuilder setcode =
                  sb.Append("  and set.SHOPCODE in (select * from test) ");
            }
            System.Text.StringBuilder Totaltwelve =
            sb.Append(" inc.HAPPENDATE as CREATEDATE , set.CLIENT as CLIENTCODE ,set.SHOP as SHOPCODE ,set.Factory as FACTORYCODE" +
             ", set.CUSCODE as CUSCODE, set.CLERK as EMPLOYEE , inc.CREATER as CREATER, inc.FLAG as BTYPEID, emp.NAME as CASHIER " +
                " , row_number() over(order by set.Creater desc) as rowNumber from " +
             " incomehistory as inc with(nolock)  inner join sztsettlement as set with(nolock)  on inc.ISETTLEMENT  = set.ISETTLEMENT left join sztemployee as emp ");
            System.Text.StringBuilder Totaltwer =
            sb.Append(" on set.CLERK = emp.CODE where ");
            System.Text.StringBuilder query = sb;
            string[] arr = new string[5];
            arr[0] = "  inc.HAPPENDATE >= '";
            arr[1] = SqlText(BeginTime);
            arr[2] = "' and inc.HAPPENDATE <= '";
            arr[3] = SqlText(EndTime);
            arr[4] = "'";
            System.Text.StringBuilder querycmd =
              query.Append(String.Concat(arr));
            System.Text.StringBuilder Totalfour =
              sb.Append(" " + sqlx);
            System.Text.StringBuilder Totaleleven =
              sb.Append(
              "' and  ((inc.HAPPENDATE >= @DATE1 and inc.HAPPENDATE <= @DATE2) or inc.HAPPENDATE is null)) as test)");

            if (IsAllType == true)
            {
                System.Text.StringBuilder end3 =
              sb.Append(" where D.PACKAGEID = PF.PACKAGEID AND  D.FACTORYCODE *= F.FACTORYCODE AND( PF.FACTORYCODE *= F.FACTORYCODE ) AND( PF.CLIENTIND *= F.CLIENTIND )  ORDER BY PE.FACTIME DESC");
            }
            var para = GetRetDic();
            Add2Dic(para, "IsPage", true);
            Add2Dic(para, "pageIndex", pageIndex);
            Add2Dic(para, "pageSize", pageSize);
            return BLL.BaseDb.GetListTableByParams(BLL.CommonHandler.GetDic(BLL.BaseDb.GetDbConStr(DbName)), sb.ToString(), dt, para);
        }

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
