/*
 * Provides paged and lookup queries for ptype rows, departments, product images and unchecked myg
 * purchase lines, each run on a connection built from the connection string for DBName. The two
 * paged methods first get a total with a separate query. They then fetch one page as TOP n rows
 * whose ids are not among a leading TOP m of the same filtered, id-ordered set. Filter values are
 * bound as SqlParameters, except the where fragment that GetImagesZipFromBtype inserts as text.
 * The methods keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static Model.Web_Query;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetBelratorPtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            string wqTk = "";
            SqlParameter[] parameters = new SqlParameter[3];
            // Department is always bound, as '' when empty, so an empty department matches only
            // ptype rows whose com_id is ''.
            parameters[0] = new SqlParameter("@onedept", !StringPlus.IsNullOrEmpty(model.Department) ? model.Department : ""); //查询的部门
            // Ptype is wrapped in commas so charindex matches a whole list item. For example, 'A'
            // becomes ',A,', and a ptype1 of 'B,A' is searched as ',B,A,', which matches, while
            // 'AB' searched as ',AB,' does not.
            parameters[1] = new SqlParameter("@_Ptype", !StringPlus.IsNullOrEmpty(model.Ptype) ? string.Concat(",", model.Ptype.Trim(), ",") : ""); //查询的业态
            parameters[2] = new SqlParameter("@_PtypeList", !StringPlus.IsNullOrEmpty(model.Ptype) ? string.Concat(",", model.Ptype.Trim(), ",") : "");
            wqTk = wqTk + " and p.isvalid=1 and p.dtypeid =3 ";
            if (!StringPlus.IsNullOrEmpty(model.Ptype))
            {
                // This replaces the base filter rather than appending to it, so it repeats the
                // isvalid and dtypeid conditions.
                wqTk = " and p.isvalid=1 and p.dtypeid =3 and (charindex(@_Ptype,','+p.ptype1+',')>0 or charindex(@_PtypeList,','+p.ptype2+',')>0) ";
            }
            // The total is the number of joined rows returned, so a ptype with several
            // warequantity rows for its com_id is counted once for each.
            count = SQLHelper.ExecuteDataTable(new DbHelperSQL(DbConnectionStringFactory.GetConnectionString(DBName)).CreateConnection(), CommandType.Text, "select p.id FROM ptype p inner join warequantity w On w.ptypeid=p.id and w.com_id=p.com_id where p.com_id=@onedept " + wqTk, parameters).Rows.Count;
            DbHelperSQL helperSQL = new DbHelperSQL(DbConnectionStringFactory.GetConnectionString(DBName));
            string[] strArray = new string[9];
            strArray[0] = "select top ";
            // PageQuantity is the page size and Mini is how many leading rows are skipped. With
            // PageQuantity 20 and Mini 40, up to 20 joined rows are returned whose ids are not
            // among the first 40 rows' ids in id order.
            int sizeIndex = (int)model.PageQuantity;
            strArray[1] = sizeIndex.ToString();
            strArray[2] = " p.*,w.deptid FROM ptype p inner join warequantity w On w.ptypeid=p.id and w.com_id=p.com_id where p.com_id=@onedept ";
            strArray[3] = wqTk;
            strArray[4] = " and p.id not in (select top ";
            sizeIndex = (int)model.Mini;
            strArray[5] = sizeIndex.ToString();
            strArray[6] = " p.id FROM ptype p inner join warequantity w On w.ptypeid=p.id and w.com_id=p.com_id where p.com_id=@onedept ";
            strArray[7] = wqTk;
            strArray[8] = " order by p.id) order by p.id";
            return SQLHelper.ExecuteDataTable(helperSQL.CreateConnection(), CommandType.Text, string.Concat(strArray), parameters);
        }

        public override bool ImportCMPeriodPromotionData(string staDate, string endDate, string btypeids, string LoginId, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 得到部门下拉列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDepartmentSelect(string DBName)
        {
            // for xml path joins every deptid with a leading comma, stuff removes the first comma,
            // and isnull turns a result with no departments into ''. The table therefore has one
            // row and one column; departments D1 and D2 give 'D1,D2'.
            return SQLHelper.ExecuteDataTable(new DbHelperSQL(DbConnectionStringFactory.GetConnectionString(DBName)).CreateConnection(), CommandType.Text, "select isnull(stuff((select ',' + d.deptid from dept  d order by d.deptid for xml path('')),1,1,''),'')");
        }

        public override DataTable GetImagesZipFromBtype(string where, string DBName)
        {
            // where is inserted after the fixed conditions inside the CTE, so it must be empty or
            // begin with ' and'. Only rows numbered 1, 6, 11, 16 and so on pass row%5=1, and TOP 4
            // keeps at most four image paths.
            string sql = string.Format(@"WITH Ptypes AS(SELECT p.id,p.imgpath1, Row_Number() over(ORDER BY p.id) AS Row FROM Ptype p where p.isvalid=1 and p.imgpath1<>'' {0}) Select TOP 4 Ptypes.imgpath1 FROM Ptypes  where row%5=1", where);
            return SQLHelper.ExecuteDataTable(new DbHelperSQL(DbConnectionStringFactory.GetConnectionString(DBName)).CreateConnection(), CommandType.Text, sql);
        }

        public override DataTable GetBelratorWorkBenchUnfinishedBody(WorkBenchUnfinishedBody wufb, ref int count, int page, int pageSize, string DBName)
        {
            string wow = "";
            List<SqlParameter> parameterList = new List<SqlParameter>();
            // Each filter is added only when its value is non-empty and is bound as a parameter,
            // so one array serves both the count query and the page query.
            if (!StringPlus.IsNullOrEmpty(wufb.LaunchPepole))
            {
                wow = string.Concat(wow, " and pb.mkman=", "@LaunchPepole", " ");
                parameterList.Add(new SqlParameter("@LaunchPepole", wufb.LaunchPepole));
            }
            if (!StringPlus.IsNullOrEmpty(wufb.ApproverPepole))
            {
                wow = string.Concat(wow, " and pb.checkman=", "@ApproverPepole", " ");
                parameterList.Add(new SqlParameter("@ApproverPepole", wufb.ApproverPepole));
            }
            if (!StringPlus.IsNullOrEmpty(wufb.Supplier))
            {
                wow = string.Concat(wow, " and pb.ent_id=", "@Supplier", " ");
                parameterList.Add(new SqlParameter("@Supplier", wufb.Supplier));
            }
            if (!StringPlus.IsNullOrEmpty(wufb.UnapprovedSheet))
            {
                wow = string.Concat(wow, " and myg.pobill=", "@UnapprovedSheet", " ");
                parameterList.Add(new SqlParameter("@UnapprovedSheet", wufb.UnapprovedSheet));
            }
            SqlParameter[] parameters = parameterList.ToArray();
            // The count uses only the compact and pobill joins, the same as the inner id list. It
            // counts myg rows with checksign 0 that pass the filters.
            count = Convert.ToInt32(SQLHelper.ExecuteDataTable(new DbHelperSQL(DbConnectionStringFactory.GetConnectionString(DBName)).CreateConnection(), CommandType.Text, @"select count(myg.id) from myg left join compact com on com.compactid=myg.imgpath1 left join pobill pb on pb.pobillid=myg.pobill where myg.checksign=0 " + wow, parameters).Rows[0][0]);
            DbHelperSQL helperSQL = new DbHelperSQL(DbConnectionStringFactory.GetConnectionString(DBName));
            string[] strArray = new string[9];
            strArray[0] = "select top ";
            strArray[1] = pageSize.ToString();
            strArray[2] = " myg.id,myg.m_type,m.plu,m.ptypeid,m.barcode,m.ent_id,m.com_id,myg.cost,myg.price,myg.price0,myg.alc_qty,myg.m_price,myg.m__price,m.sprice,m.msprice,myg.dlvdate,mg.costbook,myg.id as mygid,myg.pobill,cpt.cname as keyid2name,pb.mkdate,ent.name,ent.ent_id,ent.fax1,ent.busadmin,ent.lkman,ent.phone1,ent.telphone,ent.addr from myg left join warearea wa on wa.stockid=myg.wareareaid left join compact com on com.compactid=myg.imgpath1 left join ptype mg on myg.ptypeid=mg.id and colstr(myg.barcode)=mg.barcode inner join ptype m on m.plu=mg.plu and m.barcode=mg.barcode  left join pobill pb on pb.pobillid=myg.pobill  left join ent on ent.ent_id=pb.ent_id left join chk2pt cpt on cpt.keyid=myg.keyid2 left join pomast pm on pm.pomastid=pb.pomast where myg.checksign=0 and myg.id not in (select top ";
            // page goes straight into the inner TOP, so it is the number of leading ids skipped,
            // not a page number. For example, page 40 with pageSize 20 returns the 41st to 60th
            // matching ids.
            strArray[3] = page.ToString();
            strArray[4] = " myg.id from myg left join compact com on com.compactid=myg.imgpath1 left join pobill pb on pb.pobillid=myg.pobill where myg.checksign=0 ";
            strArray[5] = wow;
            strArray[6] = " order by myg.id) ";
            // The filters are applied both in the skipped-id subquery and in the outer query, so
            // both work on the same filtered set.
            strArray[7] = wow;
            strArray[8] = " order by myg.id";
            return SQLHelper.ExecuteDataTable(helperSQL.CreateConnection(), CommandType.Text, string.Concat(strArray), parameters);
        }
    }
}
