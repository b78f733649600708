/*
 * Reads goods lists, VIP card codes and approval data for the phone interface. Each method uses
 * its DbName argument as a key into appSettings to get the connection string, not as a database
 * name. The two goods queries are built by string concatenation with single quotes doubled, and
 * they filter by a date prefix and an optional name substring. The approval methods instead call
 * dbo.IsAndit_PhoneManage and dbo.IsNoApproved by name with SqlParameters. Results come back as
 * DataTables from SqlHelper, except GetAuditBillQty, which returns null.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Model.JsonClass;
using System.Configuration;
using Model;


namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0 : BasePhoneInterface
    {
        public override DataTable GetAltaro(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string Sql = "";
            //(经营代码)
            string CYSqlWhere = "";
            string CYSqlWhereForTxt = "";//txt发货
            string CYSqlWhereForTryOutTxt = "";//txt退货
            // A null date becomes empty. The date is used as a LIKE prefix ('date%'), so an empty
            // date matches every non-null riqi value.
            string safeDate = (edate ?? "").Replace("'", "''");
            // The same name is matched as a substring against dwh on goods, chushouhao on
            // shipments and rukuhao on returns.
            if (!string.IsNullOrEmpty(Untils.ObjToStr(ename)))
            {
                string safeName = (ename ?? "").Replace("'", "''");
                CYSqlWhere = " and dwh like '%" + safeName + "%' ";
                CYSqlWhereForTxt = " and a.chushouhao like '%" + safeName + "%' ";
                CYSqlWhereForTryOutTxt = " and a.rukuhao like '%" + safeName + "%' ";
            }
            string[] strSqlArray = new string[5];
            // This probe reads the newest shipment row for the date and the name filter. Its
            // result decides which of the three goods queries runs.
            strSqlArray[0] = " select top 1 a.chushouhao from txt_fahuo a with(nolock) where a.riqi like '";
            strSqlArray[1] = safeDate;
            strSqlArray[2] = "%' ";
            strSqlArray[3] = CYSqlWhereForTxt;
            strSqlArray[4] = " order by a.riqi desc";
            string strsqlparm = string.Concat(strSqlArray);

            DataTable dtParm = SqlHelper.Query(ConfigurationManager.AppSettings[DbName], strsqlparm).Tables[0];
            if (dtParm.Rows.Count > 0)
            {
                // A non-empty shipment number selects goods shipped on the date, minus codes
                // returned on the date, limited to upddate on or before the date as a string
                // comparison. The shipment subquery carries no name filter; the returns subquery
                // is filtered on rukuhao.
                if (dtParm.Rows[0][0].ToString() != "")
                {
                    string[] strArray = new string[11];
                    // char(9) puts a tab character before matCode, and isnull turns a NULL
                    // NEW_CODE into an empty string.
                    strArray[0] = " select code,name,sizeName,char(9)+convert(varchar(20),matCode) as matCode,price,PiHao,sn,ENGLISH_NAME,COLOR_NAME,Tax_Rate,isnull(NEW_CODE,'') as NEW_CODE,retailprice from Commodity with(nolock) where flag=1 and isnull(deleted,0) != 1 ";
                    strArray[1] = CYSqlWhere;
                    strArray[2] = " and code in (select a.code from txt_fahuo a with(nolock) where a.riqi like '";
                    strArray[3] = safeDate;
                    strArray[4] = "%') and code not in (select a.code from txt_tuihuo a with(nolock) where a.riqi like '";
                    strArray[5] = safeDate;
                    strArray[6] = "%' ";
                    strArray[7] = CYSqlWhereForTryOutTxt;
                    strArray[8] = ") and isnull(upddate,'') <= '";
                    strArray[9] = safeDate;
                    strArray[10] = "' ";
                    Sql = string.Concat(strArray);
                }
                else
                {
                    // A shipment row exists but its number is empty: this lists goods whose
                    // upddate starts with the date.
                    string[] strArray = new string[5];
                    strArray[0] = " select code,name,sizeName,char(9)+convert(varchar(20),matCode) as matCode,price,PiHao,sn,ENGLISH_NAME,COLOR_NAME,Tax_Rate,isnull(NEW_CODE,'') as NEW_CODE,retailprice from Commodity with(nolock) where flag=1 and isnull(deleted,0) != 1 ";
                    strArray[1] = CYSqlWhere;
                    strArray[2] = " and isnull(upddate,'') like '";
                    strArray[3] = safeDate;
                    strArray[4] = "%' ";
                    Sql = string.Concat(strArray);
                }
            }
            else
            {
                // No shipment row at all: this uses a shorter column list and drops the flag=1
                // condition. It is the only branch with an ORDER BY.
                string[] strArray = new string[5];
                strArray[0] = " select code,name,sizeName,char(9)+convert(varchar(20),matCode) as matCode,price,PiHao,sn,retailprice from Commodity with(nolock) where isnull(deleted,0) != 1 ";
                strArray[1] = CYSqlWhere;
                strArray[2] = " and isnull(upddate,'') like '";
                strArray[3] = safeDate;
                strArray[4] = "%' order by code";
                Sql = string.Concat(strArray);
            }

            // The fresh dt is handed to SqlHelper together with the connection and the built SQL.
            return SqlHelper.ExecuteDataTable(ConfigurationManager.AppSettings[DbName], Sql.ToString(), dt);
        }
        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = "";
            // ccode!='' also drops NULL codes, since a comparison with NULL is never true, and
            // DISTINCT collapses repeated name and code pairs.
            sql = @"select DISTINCT cname,ccode from dbo.cntvip where ccode!=''";

            return SqlHelper.ExecuteDataTable(ConfigurationManager.AppSettings[DbName], sql.ToString(), dt);
        }
        public override DataTable GetRalvetix(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string Sql = "";
            //(经营代码)
            string CYSqlWhere = "";
            string CYSqlWhereForTxt = "";
            string safeDate = (edate ?? "").Replace("'", "''");
            if (!string.IsNullOrEmpty(Untils.ObjToStr(ename)))
            {
                string safeName = (ename ?? "").Replace("'", "''");
                CYSqlWhere = " and dwh like '%" + safeName + "%' ";
                CYSqlWhereForTxt = " and a.rukuhao like '%" + safeName + "%' ";
            }
            string[] strArray = new string[9];
            // gcate is kept when its length is 10, loses its last character when it is non-empty,
            // and is '全部' when empty; for example 'ABC,' becomes 'ABC'. zkl is a discount percent,
            // computed only when gcateforret is set. With price 200 and vip_ct_price 150 it is
            // (1-0.75)*100 = 25.00. Without a positive vip_ct_price it uses Sold_Price_ret, and a
            // zero price gives 100.00.
            strArray[0] = @" select 
                           code,name,sizeName,
                           char(9)+convert(varchar(20),matCode) as matCode,
                           case when len(gcate)=10 then gcate
                                 when gcate!='' then left(gcate,len(gcate)-1)
                                 else '全部' end as gcate,
                            price,
                            PiHao,
                            sn,
                            ENGLISH_NAME,
                            COLOR_NAME,
                            Tax_Rate,
                            detcolor, 
                            gcateforret,
                            vip_ct_price,
                             isnull((case when gcateforret!='' then cast((case when isnull(vip_ct_price,0)>0 then 1-round(vip_ct_price/price,8)  else  1-round(case when price=0  then 0  else isnull(Sold_Price_ret,0)/price end,8)  end)*100 as decimal(18,2))   else 0 end),0) as zkl,
                                isnull(NEW_CODE,'') as NEW_CODE,   

                               isnull(ChiMaYS,'') as PRINTNOTE,'' as Spec, '' as Yalayuan,'' as Colour, '' as gcateAll,isnull(deleted,0) as deleted,
                               '' as wxProductname, '' as xj_jingjia,retailprice, 
                               '' as OuterColour,'' as InnerColour,'' as ShelfLife,'' as proddesc,'' as sln_custom   , 
                               '' as xl_xl,'' as xl_sl_code,'0' isGift   from goodsinfo100 with(nolock) where riqi like '";
            strArray[1] = safeDate;
            strArray[2] = "%' ";
            strArray[3] = CYSqlWhere;
            // Codes returned on the same date are excluded, and the name filter is applied to the
            // return's rukuhao.
            strArray[4] = " and code not in (select a.code from txt_tuihuo a with(nolock) where a.riqi like '";
            strArray[5] = safeDate;
            strArray[6] = "%' ";
            strArray[7] = CYSqlWhereForTxt;
            strArray[8] = ")";
            Sql = string.Concat(strArray);
            return SqlHelper.ExecuteDataTable(ConfigurationManager.AppSettings[DbName], Sql.ToString(), dt);
        }

        public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            DataTable dtt = new DataTable();
            // @STypeID is filled from OperatorId, not from STypeID_.
            IDataParameter[] IsAnditsParms = new SqlParameter[] 
            {
                    new SqlParameter("@STypeID", OperatorId), //当前操作员
                    new SqlParameter("@BillNumberId", BillNumberId), //单号
                    new SqlParameter("@BillIndexType", BillIndexType)//想审核的单据类型
            };
            dtt = SqlHelper.ExecuteDataTable(ConfigurationManager.AppSettings[DbName], "dbo.IsAndit_PhoneManage", IsAnditsParms, dtt);
            return dtt;
        }
        public override DataTable IsNoApproved(GetApprovedRootObject model)
        {
            DataTable dt = new DataTable();
            DataTable dtResult = new DataTable();
            // The checks run in sequence on the mutated model. None of the mapped values equals a
            // later key, so each input is translated once: "1" becomes "0|1", "0" becomes
            // "188||2|1", "4" to "6" become 205, 208 and 207, and any other value passes through
            // unchanged.
            if (model.types == "1") { model.types = "0|1"; }

            if (model.types == "0") { model.types = "188||2|1"; }
            if (model.types == "2") { model.types = "2"; }
            if (model.types == "3") { model.types = "3"; }
            if (model.types == "4") { model.types = "205"; }
            if (model.types == "5") { model.types = "208"; }
            if (model.types == "6") { model.types = "207"; }


            // @date3 is given date2 as well.
            IDataParameter[] IsNoApProved = new SqlParameter[]
            {
                new SqlParameter("@STypeID",model.Operator),
                new SqlParameter("@ETypeID",model.ETypeID),
                new SqlParameter("@date1",model.date1),
                new SqlParameter("@date2",model.date2),
                new SqlParameter("@typeid",model.types),
                new SqlParameter("@BillNumber",model.BillNumber),
                new SqlParameter("@date3",model.date2)
            };
            // The connection key comes from the model's DbName_ field.
            return SqlHelper.ExecuteDataTable(ConfigurationManager.AppSettings[model.DbName_], "dbo.IsNoApproved", IsNoApProved, dt);
        }

        public override DataTable GetAuditBillQty(GetAuditBillQty model)
        {
            // Callers get null here, not an empty table as most other methods return.
            return null;
        }
    }
}
